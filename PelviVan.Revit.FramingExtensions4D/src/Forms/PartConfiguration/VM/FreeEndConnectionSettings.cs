/*
 * Extends PartSettings with five nested PartSettings for the start/end and free-end sheathing
 * connections, each created by its initializer. InitDisplayAttributes gives each of them a
 * localized display name. It is not called from this class, so the names stay unset until some
 * caller runs it.
 */
using Ac.Mui;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The start/end and free end connections.
/// </summary>
public class FreeEndConnectionSettings : PartSettings
{
    public PartSettings StartEndConnectionSheatingSettings { get; set; } = new PartSettings();
    public PartSettings StartEndConnectionInnerSheatingSettings { get; set; } = new PartSettings();
    public PartSettings StartEndConnectionOuterSheatingSettings { get; set; } = new PartSettings();
    public PartSettings FreeEndConnectionSheatingSettings { get; set; } = new PartSettings();
    public PartSettings FreeEndEndConnectionSheatingSettings { get; set; } = new PartSettings();

    /// <summary>
    /// Sets DisplayName only on the objects present at call time; an object assigned later through
    /// a setter keeps whatever name it had until this runs again.
    /// </summary>
    public void InitDisplayAttributes()
    {
        StartEndConnectionSheatingSettings.DisplayName = Localization.GetString("globalCaptionStartEndConnection");
        StartEndConnectionInnerSheatingSettings.DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
        StartEndConnectionOuterSheatingSettings.DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
        FreeEndConnectionSheatingSettings.DisplayName = Localization.GetString("globalCaptionFreeEndStart");
        FreeEndEndConnectionSheatingSettings.DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
    }
}

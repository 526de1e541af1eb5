/*
 * Holds one nested PartSettings for the T connection, which gets a localized caption only when
 * InitDisplayAttributes runs.
 */
using Ac.Mui;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The T connection.
/// </summary>
public class TConnectionSettings : PartSettings
{
    public PartSettings Settings { get; set; } = new PartSettings();

    public void InitDisplayAttributes()
    {
        Settings.DisplayName = Localization.GetString("globalCaptionTConnection");
    }
}

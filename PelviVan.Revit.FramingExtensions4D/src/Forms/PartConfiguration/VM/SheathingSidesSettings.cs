using Ac.Mui;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// Settings with a part for the inner and one for the outer sheathing.
/// </summary>
public class SheathingSidesSettings : PartSettings
{
    public PartSettings InnerSheathing { get; set; } = new PartSettings();
    public PartSettings OuterSheathing { get; set; } = new PartSettings();

    public void InitDisplayAttributes()
    {
        InnerSheathing.DisplayName = Localization.GetString("globalCaptionInnerSheating");
        OuterSheathing.DisplayName = Localization.GetString("globalCaptionOuterSheating");
    }
}

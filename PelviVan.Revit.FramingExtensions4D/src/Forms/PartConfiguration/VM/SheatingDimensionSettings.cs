using Ac.Mui;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// The sheathing dimensions, per sheathing side.
/// </summary>
public class SheatingDimensionSettings : SheathingSidesSettings
{
    /// <summary>
    /// The dimensions have no V captions; the flag changes nothing here.
    /// </summary>
    public void InitDisplayAttributes(bool isVConnection)
    {
        DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
        InitDisplayAttributes();
    }
}

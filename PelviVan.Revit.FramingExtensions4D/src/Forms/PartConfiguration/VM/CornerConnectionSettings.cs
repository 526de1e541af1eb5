using Ac.Mui;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

/// <summary>
/// An L or V corner connection: the corners of the parts, and each corner per sheathing side.
/// </summary>
public class CornerConnectionSettings : PartSettings
{
    public PartSettings OuterCorner { get; set; } = new PartSettings();
    public PartSettings InnerCorner { get; set; } = new PartSettings();
    public PartSettings OuterCornerInnerSheatingSettings { get; set; } = new PartSettings();
    public PartSettings OuterCornerOuterSheatingSettings { get; set; } = new PartSettings();
    public PartSettings InnerCornerOuterSheatingSettings { get; set; } = new PartSettings();
    public PartSettings InnerCornerInnerSheatingSettings { get; set; } = new PartSettings();

    /// <summary>
    /// Captions each part under the V connection when isVConnection is true, else under the L one.
    /// </summary>
    public void InitDisplayAttributes(bool isVConnection)
    {
        DisplayName = Localization.GetString(isVConnection ? "globalCaptionVConnectionTree" : "globalCaptionLConnection");
        OuterCorner.DisplayName = $"{DisplayName}: {Localization.GetString("globalCaptionOuterCorner")}";
        InnerCorner.DisplayName = $"{DisplayName}: {Localization.GetString("globalCaptionInnerInnerCorner")}";
        OuterCornerInnerSheatingSettings.DisplayName = $"{DisplayName}: {Localization.GetString("globalCaptionOuterInnerSheating")}";
        OuterCornerOuterSheatingSettings.DisplayName = $"{DisplayName}: {Localization.GetString("globalCaptionOuterOutterSheating")}";
        InnerCornerOuterSheatingSettings.DisplayName = $"{DisplayName}: {Localization.GetString("globalCaptionInnerOuterSheating")}";
        InnerCornerInnerSheatingSettings.DisplayName = $"{DisplayName}: {Localization.GetString("globalCaptionInnerInnerSheating")}";
    }
}

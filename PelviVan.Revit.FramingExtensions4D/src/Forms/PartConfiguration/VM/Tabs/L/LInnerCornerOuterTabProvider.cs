/*
 * Sets up the tab for the outer sheathing at an L inner corner, using a localized caption, its own
 * image folder and the base name LConnectionTree_Tab4. The inner-sheathing tab of the same corner
 * uses Tab2. SetDefaultImages runs once both path and name are assigned.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

/// <summary>
/// Tab for the outer sheathing at an L inner corner.
/// </summary>
public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public LInnerCornerOuterTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Outer-Sheating\";
        BaseImageName = "LConnectionTree_Tab4";
        SetDefaultImages();
    }
}

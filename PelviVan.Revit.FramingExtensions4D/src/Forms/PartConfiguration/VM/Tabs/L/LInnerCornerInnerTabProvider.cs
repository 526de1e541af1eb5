/*
 * Sets up the tab for the inner sheathing at an L inner corner. Its TAG is the same one the other
 * connection tabs use, so the tag alone cannot tell this tab apart from them. The caption, image
 * folder and base name are its own, and SetDefaultImages runs only after they are set.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

/// <summary>
/// Tab for the inner sheathing at an L inner corner.
/// </summary>
public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
{
    public LInnerCornerInnerTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Inner-Sheating\";
        BaseImageName = "LConnectionTree_Tab2";
        SetDefaultImages();
    }
}

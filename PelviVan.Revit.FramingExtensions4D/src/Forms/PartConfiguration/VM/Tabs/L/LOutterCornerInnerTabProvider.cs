/*
 * Sets up the tab for the inner sheathing at an L outer corner, with the base name
 * LConnectionTree_Tab1 in the Outer-Corner-Inner-Sheating folder. It shares its TAG with the other
 * connection tabs. SetDefaultImages is called last so that the path and name are already set.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

/// <summary>
/// Tab for the inner sheathing at an L outer corner.
/// </summary>
public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
{
    public LOutterCornerInnerTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Inner-Sheating\";
        BaseImageName = "LConnectionTree_Tab1";
        SetDefaultImages();
    }
}

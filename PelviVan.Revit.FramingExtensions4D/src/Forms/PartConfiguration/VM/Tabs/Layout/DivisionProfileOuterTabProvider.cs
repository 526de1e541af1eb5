/*
 * Defines the outer sheathing tab of the division profile settings. It uses the outer-sheathing
 * caption and Sheathing_LayoutTree_Tab2 from the layout folder, then calls SetDefaultImages.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.UI;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
{
    public DivisionProfileOuterTabProvider()
    {
        // Shared with the inner division profile tab, which uses Tab1 instead of Tab2.
        TAG = "DivisionProfileTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}

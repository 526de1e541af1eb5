/*
 * Defines the outer sheathing tab of the additional opening offset settings. It uses the
 * outer-sheathing caption and Sheathing_LayoutTree_Tab2 from the layout folder, then calls
 * SetDefaultImages.
 */
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
{
    public AdditionalOpeningOffsetOutterTabProvider()
    {
        // Shared with the inner variant, which differs only in caption and image.
        TAG = "AdditionalOpeningOffsetTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
        BaseImageName = "Sheathing_LayoutTree_Tab2";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}

/*
 * Defines the pads tab. It sets a tag, a localized caption with a default, and the PadsNailing_Tab
 * image in the CNC folder. It then calls SetDefaultImages.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class PadsNailingConfigTab : MouseMoveChangeImageTabBase
{
    public PadsNailingConfigTab()
    {
        TAG = "PadsNailingConfigTab";
        // The image folder is assigned before the caption here; only the order of these relative
        // to SetDefaultImages matters.
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionPadsConfigTab", "Pads");
        BaseImageName = "PadsNailing_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}

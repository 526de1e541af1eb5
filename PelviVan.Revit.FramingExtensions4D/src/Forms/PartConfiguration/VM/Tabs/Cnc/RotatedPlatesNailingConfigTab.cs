/*
 * Defines the rotated plates tab. It sets a tag, a localized caption with a default, and the
 * RotatedPlatesNailing_Tab image in the CNC folder. Once all of these are set, SetDefaultImages is
 * called.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
{
    public RotatedPlatesNailingConfigTab()
    {
        TAG = "RotatedPlatesNailingConfigTab";
        // Assigned before the caption; only their order relative to SetDefaultImages matters.
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionRotatedPlatesConfigTab", "Rotated Plates");
        BaseImageName = "RotatedPlatesNailing_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}

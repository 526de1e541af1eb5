/*
 * Defines the siding trimming tab. It sets a tag, a localized caption with a default, and the
 * SidingTrimming_Tab image in the CNC folder. SetDefaultImages is then called.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class SidingTrimmingConfigTab : MouseMoveChangeImageTabBase
{
    public SidingTrimmingConfigTab()
    {
        TAG = "SidingTrimmingConfigTab";
        // The second argument is the default text passed alongside the localization key.
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSidingTrimming", "Siding Trimming");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        BaseImageName = "SidingTrimming_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}

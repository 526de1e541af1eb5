/*
 * Defines a tab with the same tag, caption, image folder and base name as ElementIdNameConfigTab.
 * The two differ only in the settings type RefreshTabImages accepts, here an AdvancedConfigVM.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
{
    public ElementNamingConfigTab()
    {
        // This tag string matches the one in ElementIdNameConfigTab, so code that looks tabs up by
        // TAG cannot tell the two apart.
        TAG = "ElementIdNameConfigTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}

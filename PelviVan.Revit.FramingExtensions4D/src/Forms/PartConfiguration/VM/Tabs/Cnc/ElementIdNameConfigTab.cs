/*
 * Defines the element identification tab, with a fixed tag, a localized caption and the CNC mark
 * image. It then calls SetDefaultImages from the base class. RefreshTabImages takes a
 * SheathingConfigurationVM.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
{
    public ElementIdNameConfigTab()
    {
        TAG = "ElementIdNameConfigTab";
        // The second argument is the text passed alongside the key for use when the key yields no
        // entry.
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        BaseImageName = "CNC_Mark_Tab";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}

/*
 * Defines the membrane nailing tab. It sets a fixed tag, a localized caption with an English
 * default, and the MembraneNailing_Tab image in the CNC folder. SetDefaultImages then runs, and no
 * group-box caption is set.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
{
    public MembraneNailingConfigTab()
    {
        TAG = "MembraneNailingConfigTab";
        // The second argument is the default text passed alongside the localization key.
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        BaseImageName = "MembraneNailing_Tab";
        SetDefaultImages();
    }
    
    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}

/*
 * Defines the exterior sheathing nailing tab. The caller supplies the localization keys and
 * default texts for both its caption and its group-box caption. The image folder and base name are
 * fixed, after which SetDefaultImages is called.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// Each key is passed to FramingLocalizationUtils.GetString together with its default, so one
    /// class can serve several captions.
    /// </summary>
    public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {
        TAG = "ExteriorSheatingNailingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        // Same base image name as CncNailingTab and InteriorSheatingNailingTab.
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}

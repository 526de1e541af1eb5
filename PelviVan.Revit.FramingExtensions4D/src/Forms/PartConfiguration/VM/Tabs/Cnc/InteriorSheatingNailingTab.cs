/*
 * Defines the interior sheathing nailing tab. The caller supplies the localization keys and
 * default texts for both its caption and its group-box caption. The image folder and base name are
 * fixed, after which SetDefaultImages is called.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// Takes the same parameters as ExteriorSheatingNailingTab; the two differ only in TAG.
    /// </summary>
    public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
    {
        TAG = "InteriorSheatingNailingTab";
        DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
        GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        // Same base image name as CncNailingTab and ExteriorSheatingNailingTab, so all three tabs
        // get matching images.
        BaseImageName = "CNC_Nailing_Tab1";
        SetDefaultImages();
    }

    public void RefreshTabImages(AdvancedConfigVM settings)
    {
    }
}

/*
 * Defines the CNC nailing tab. Its caption and group-box caption both come from one localization
 * key. It names an image folder and base name, then calls SetDefaultImages from the base class.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class CncNailingTab : MouseMoveChangeImageTabBase
{
    public CncNailingTab()
    {
        TAG = "CncNailingTab";
        DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
        GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
        BaseImageName = "CNC_Nailing_Tab1";
        // Called only after the image folder and base name are assigned, the same order kept by
        // the other image tabs here and by TreeConfigTabBuilder.Build.
        SetDefaultImages();
    }
}

/*
 * Defines the L-connection tab for outer corners with outer sheathing. Its caption comes from
 * Localization with no default text, and its image is LConnectionTree_Tab3 in its own folder.
 * SetDefaultImages is then called.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;

public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
{
    public LOuterCornerOuterTabProvider()
    {
        // Same tag as the F connection tabs.
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Outer-Sheating\";
        BaseImageName = "LConnectionTree_Tab3";
        SetDefaultImages();
    }

    public void RefreshTabImages(SheathingConfigurationVM settings)
    {
    }
}

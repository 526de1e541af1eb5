/*
 * Sets up the tab for the free start connection of sheathing. It gives the tab a localized
 * caption, a pack URI folder of images inside this assembly and a base image name.
 * SetDefaultImages comes last, after the path and name it uses are in place.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F;

/// <summary>
/// Tab for the free start connection of sheathing.
/// </summary>
public class FreeEndStartTabProvider : MouseMoveChangeImageTabBase
{
    public FreeEndStartTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionFreeEndStart");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-Outer-Inner\";
        BaseImageName = "EndConnectionTree_Tab3";
        SetDefaultImages();
    }
}

/*
 * Sets up the sheathing dimensions tab. Unlike the connection tabs, its TAG equals its base image
 * name, so the tag belongs to this tab alone. The caption and images are assigned as for the
 * others, with SetDefaultImages last.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

/// <summary>
/// Tab for the sheathing dimensions.
/// </summary>
public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
{
    public SheatingDimensionsTabProvider()
    {
        TAG = "SheathingDimensionsTree_Tab1";
        DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheatingDimensions\";
        BaseImageName = "SheathingDimensionsTree_Tab1";
        SetDefaultImages();
    }
}

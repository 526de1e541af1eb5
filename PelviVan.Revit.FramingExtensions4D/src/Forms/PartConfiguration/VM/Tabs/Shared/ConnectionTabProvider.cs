/*
 * Despite its general name, fixes both the caption and the image folder to the T connection.
 * ConfigurationTreeTests finds it as the single tab of the sheathing tree's T node, holding
 * TConnectionSettings.Settings as its data.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;

/// <summary>
/// Tab for the sheathing at a T connection.
/// </summary>
public class ConnectionTabProvider : MouseMoveChangeImageTabBase
{
    public ConnectionTabProvider()
    {
        TAG = "PartConnectionSettingsTab";
        DisplayName = Localization.GetString("globalCaptionTConnection");
        BaseImagePath = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";
        BaseImageName = "TConnectionTree_Tab1";
        SetDefaultImages();
    }
}

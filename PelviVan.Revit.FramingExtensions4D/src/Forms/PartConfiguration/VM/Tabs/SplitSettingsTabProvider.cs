using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

/// <summary>
/// Tab for how the parts are split. It derives from the plain tab base, so it has no images.
/// </summary>
public class SplitSettingsTabProvider : TreeViewTabProviderBase
{
    public SplitSettingsTabProvider()
    {
        TAG = "SplitSettingsTab";
        DisplayName = Localization.GetString("globalCaptionSplitSettings");
    }
}

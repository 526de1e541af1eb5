using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace PelviVan.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A plain tab: its tag, caption, group box caption and the settings it edits.
/// </summary>
public class TreeViewTabProviderBase : ITreeViewTabProvider
{
    public string TAG { get; set; }
    public string DisplayName { get; set; }
    public string GroupBoxDisplayName { get; set; }
    public object Data { get; set; }
    public bool IsVisible { get; set; } = true;
}

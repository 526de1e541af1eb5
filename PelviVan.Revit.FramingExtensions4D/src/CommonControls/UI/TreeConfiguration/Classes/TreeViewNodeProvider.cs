using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using PelviVan.Wpf.Extensions.ObservableCollections;

namespace PelviVan.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A node of the configuration tree: its caption, image, tabs and the settings it shows.
/// </summary>
public class TreeViewNodeProvider
{
    public TreeViewNodeProvider(string caption, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
    {
        Caption = caption;
        TabsProvider = tabsProvider;
        TAG = tag;
    }

    public string Caption { get; set; }
    public string TAG { get; set; }
    public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
    public ObservableCollectionEx<ITreeViewTabProvider> VerticalListViewItems { get; } = new ObservableCollectionEx<ITreeViewTabProvider>();
    public string ImageResourceName { get; set; }
    public object Data { get; set; }
    public object VisibilitySettings { get; set; }
    public bool IsVisible { get; set; } = true;

    /// <summary>
    /// Fills the node's vertical list with its tabs, in their order.
    /// </summary>
    public void SetVerticalListViewItems()
    {
        VerticalListViewItems.Clear();
        TabsProvider.ForEachExt(VerticalListViewItems.Add);
    }
}

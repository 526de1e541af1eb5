using PelviVan.Wpf.Extensions.ObservableCollections;

namespace PelviVan.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// The view-model of a configuration tree window: the configuration and the tree's nodes.
/// </summary>
public class TreeWindowVM
{
    public TreeWindowVM(object configuration)
    {
        Configuration = configuration;
    }

    public object Configuration { get; }
    public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
}

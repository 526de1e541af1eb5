using System.Windows;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;

namespace PelviVan.CommonControls.UI.TreeConfiguration;

/// <summary>
/// Shows the tabs of one tree node; the add and remove buttons act on the selected tab.
/// </summary>
public partial class TreeConfigMainWindow : Window
{
    private object _nodeData;

    public TreeConfigMainWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The node whose tabs the window shows.
    /// </summary>
    public object NodeData
    {
        get => _nodeData;
        set
        {
            _nodeData = value;
            tc.ItemsSource = (value as TreeViewNodeProvider)?.TabsProvider;
        }
    }

    private void AddTab_Click(object sender, RoutedEventArgs e)
    {
        (tc.SelectedItem as TreeViewTabProviderWithAddRemove)?.AddTab();
    }

    private void RemoveTab_Click(object sender, RoutedEventArgs e)
    {
        (tc.SelectedItem as TreeViewTabProviderWithAddRemove)?.RemoveTab();
    }
}

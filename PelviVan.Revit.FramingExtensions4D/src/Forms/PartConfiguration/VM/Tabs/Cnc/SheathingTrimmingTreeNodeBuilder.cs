/*
 * Builds the sheathing trimming tree node, with one add/remove tab for each item of a
 * SheathingTrimmingConfiguration. It also adds and removes those tabs while the window is open.
 * The chained setters store the visibility settings, the image folder, the configuration and a
 * shared AddRemoveConfigurationTabBuilder; the configuration and tab builder must be set before
 * Provide. Provide creates the node and, through CreateTab, a tab for each item, with AddTab and
 * RemoveTab wired in as weak callbacks. Those two keep _config.ConfigItems and the node's tab list
 * in step and rebind the window's tab control afterwards.
 */
using System;
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using PelviVan.Wpf.Extensions.EventsHandlers.WeakAction;
using PelviVan.Wpf.Extensions.ObservableCollections;
using PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class SheathingTrimmingTreeNodeBuilder
{
    /// <summary>
    /// The window whose NodeData and tab control tc are read and updated by AddTab and RemoveTab.
    /// </summary>
    private readonly TreeConfigMainWindow _mainView;
    private SheathingTrimmingConfiguration _config;
    /// <summary>
    /// Reused by every CreateTab call, which sets all its relevant values again each time so each
    /// tab gets its own item as data.
    /// </summary>
    private AddRemoveConfigurationTabBuilder _tabBuilder;
    /// <summary>
    /// Joined to the file name with no separator added, so the value must end with one.
    /// </summary>
    private string _treeImagesBasePath;
    
    private AdvancedExportSettingsVisibility _visibilitySettings;

    private SheathingTrimmingTreeNodeBuilder(TreeConfigMainWindow mainView)
    {
        _mainView = mainView;
    }

    public static SheathingTrimmingTreeNodeBuilder ForTreeConfigMainWindow(TreeConfigMainWindow mainView)
    {
        return new SheathingTrimmingTreeNodeBuilder(mainView);
    }

    public SheathingTrimmingTreeNodeBuilder UsingVisibilitySettings(AdvancedExportSettingsVisibility settings)
    {
        _visibilitySettings = settings;
        return this;
    }

    public SheathingTrimmingTreeNodeBuilder SetTabImageBasePath(string treeImagesBasePath)
    {
        _treeImagesBasePath = treeImagesBasePath;
        return this;
    }
    
    public SheathingTrimmingTreeNodeBuilder ForConfiguration(SheathingTrimmingConfiguration configuration)
    {
        _config = configuration;
        return this;
    }

    public SheathingTrimmingTreeNodeBuilder UsingTabBuilder(AddRemoveConfigurationTabBuilder tabBuilder)
    {
        _tabBuilder = tabBuilder;
        return this;
    }

    /// <summary>
    /// Call only after ForConfiguration and UsingTabBuilder; a null configuration or tab builder
    /// throws here.
    /// </summary>
    public TreeViewNodeProvider Provide()
    {
        var data = new TreeViewNodeProvider
        (
            Localization.GetString("globalCaptionSheetingTrimmingConfig", "Sheathing Trimming"),
            new ObservableCollectionEx<ITreeViewTabProvider>(),
            "SheetingTrimmingConfig"
        )
        {
            VisibilitySettings = _visibilitySettings,
            ImageResourceName = $"{_treeImagesBasePath}OpeningTrimmingTree.png"
        };

        data.Data = data;
        // One tab per config item, in list order; an empty list gives a node with no tabs.
        foreach (var item in _config.ConfigItems)
        {
            data.TabsProvider.Add(CreateTab(item));
        }
        return data;
    }

    /// <summary>
    /// The tab's Data is the config item itself; AddTab and RemoveTab rely on this to find the item
    /// behind the tab they receive.
    /// </summary>
    private ITreeViewTabProvider CreateTab(SheetingTrimmingConfig configItem)
    {
        return _tabBuilder
            .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(AddTab, true))
            .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(RemoveTab, true))
            .SetTagName("SheetingTrimmingConfigTab")
            .SetDisplayName(FramingLocalizationUtils.GetString("globalCaptionSheetingTrimming", "Sheathing Trimming"))
            .SetTabInnerImage(@"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SheathingTrimming_Tab_2D.png")
            .SetDataContext(configItem)
            .Build();
    }

    public void AddTab(TreeViewTabProviderWithAddRemove tabsProvider)
    {
        // Any exception is caught and ignored, so a failed add shows nothing to the user.
        try
        {
            // A request made while the list holds 10 items is ignored.
            if (_config.ConfigItems.Count == 10)
            {
                return;
            }
            
            // The new tab is appended to the window's current node, so that node must be a
            // TreeViewNodeProvider.
            if (_mainView.NodeData is not TreeViewNodeProvider nodeData)
            {
                return;
            }
            
            // Copies the config item of the tab whose add action fired, so the new item starts
            // from that tab's settings; a null result ends the add.
            var newConfigItem = ObjectCopier.CloneXML<SheetingTrimmingConfig>(tabsProvider.Data as SheetingTrimmingConfig);

            if (newConfigItem == null)
            {
                return;
            }

            // The copy gets its own Uid before InverseUtilizedLayers is called on its
            // ValidForLayers.
            newConfigItem.Uid = Guid.NewGuid().ToString();
            newConfigItem.ValidForLayers.InverseUtilizedLayers();
            // The item goes into the configuration before its tab goes into the node, so both
            // lists grow by one together.
            _config.ConfigItems.Add(newConfigItem);
            var newTab = CreateTab(newConfigItem);
            nodeData.TabsProvider.Add(newTab);

            // ItemsSource is reassigned before SelectedItem so that the new tab is shown and then
            // selected.
            _mainView.tc.ItemsSource = nodeData.TabsProvider;
            _mainView.tc.SelectedItem = newTab;
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Any exception is caught and ignored, like in AddTab.
    /// </summary>
    public void RemoveTab(TreeViewTabProviderWithAddRemove tabsProvider)
    {
        try
        {
            // A request made while one item is left is ignored, so removal through here never
            // empties the list.
            if (_config.ConfigItems.Count == 1)
            {
                return;
            }
            
            if (_mainView.NodeData is not TreeViewNodeProvider nodeData)
            {
                return;
            }

            // Removes the config item that the tab carries as Data.
            _config.ConfigItems.Remove(tabsProvider.Data as SheetingTrimmingConfig);
            
            // The index is taken before removal so a neighbour can be selected afterwards.
            // Removing index 3 selects index 2, while removing index 0 keeps index 0, now the
            // former second tab. A tab not in the list gives -1, and -1 is passed on as the
            // selection.
            var removeItemIndex = nodeData.TabsProvider.IndexOf(tabsProvider);
            nodeData.TabsProvider.Remove(tabsProvider);
            _mainView.tc.ItemsSource = nodeData.TabsProvider;
            _mainView.tc.SelectedIndex = removeItemIndex > 0 ? removeItemIndex - 1 : removeItemIndex;
        }
        catch
        {
            // ignored
        }
    }
}

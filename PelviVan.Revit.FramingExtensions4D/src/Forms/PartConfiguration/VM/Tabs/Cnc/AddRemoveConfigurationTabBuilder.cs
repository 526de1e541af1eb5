/*
 * Builds a TreeViewTabProviderWithAddRemove, a tab with add and remove callbacks, from values
 * collected through chained setters. Each setter stores one value and returns the same builder, so
 * the calls can come in any order before Build. The values stay in the fields after Build. A
 * reused builder therefore passes its earlier settings to the next tab unless they are set again,
 * which is how SheathingTrimmingTreeNodeBuilder uses one shared instance.
 */
using Ac.Mui;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.Wpf.Extensions.EventsHandlers.WeakAction;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.UI;

namespace PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class AddRemoveConfigurationTabBuilder
{
    private string _tagName;
    private string _displayName;
    /// <summary>
    /// Default inner image for builds where SetTabInnerImage is never called; a call replaces it
    /// for this build and every later build from the same instance.
    /// </summary>
    private string _tabInnerImage = @"pack://application:,,,/PelviVan.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private object _dataContext;

    /// <summary>
    /// Static entry point for a chain; the new builder has every field at its default.
    /// </summary>
    public static AddRemoveConfigurationTabBuilder InitNew()
    {
        return new AddRemoveConfigurationTabBuilder();
    }

    public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
    {
        _tagName = tagName;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
    {
        _displayName = displayName;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
    {
        _tabInnerImage = tabInnerImage;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _addTabAction = action;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _removeTabAction = action;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
    {
        _dataContext = dataContext;
        return this;
    }

    /// <summary>
    /// The add and remove callbacks go to the constructor, and the other fields are copied into the
    /// new provider; each call returns a separate provider.
    /// </summary>
    public TreeViewTabProviderWithAddRemove Build()
    {
        return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
        {
            TAG = _tagName,
            DisplayName = _displayName,
            TabInnerImage = _tabInnerImage,
            TabOutterImageVisible = _tabOutterImageVisible,
            GroupBoxDisplayName = _groupBoxDisplayName,
            Data = _dataContext
        };
    }
}

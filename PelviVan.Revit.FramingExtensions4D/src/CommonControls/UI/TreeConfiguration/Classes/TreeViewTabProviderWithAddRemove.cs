using PelviVan.Wpf.Extensions.EventsHandlers.WeakAction;

namespace PelviVan.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// A tab with add and remove buttons; each button runs its action with the tab itself, when the
/// matching can-add or can-remove function, if given, allows it.
/// </summary>
public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
{
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private readonly WeakFunc<bool> _canAddTab;
    private readonly WeakFunc<bool> _canRemoveTab;

    public TreeViewTabProviderWithAddRemove()
    {
    }

    public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab = null, WeakFunc<bool> canRemoveTab = null)
    {
        _addTabAction = addTabAction;
        _removeTabAction = removeTabAction;
        _canAddTab = canAddTab;
        _canRemoveTab = canRemoveTab;
    }

    public string TabInnerImage { get; set; }
    public bool TabOutterImageVisible { get; set; }

    public void AddTab()
    {
        if (_canAddTab == null || _canAddTab.Execute())
        {
            _addTabAction?.Execute(this);
        }
    }

    public void RemoveTab()
    {
        if (_canRemoveTab == null || _canRemoveTab.Execute())
        {
            _removeTabAction?.Execute(this);
        }
    }
}

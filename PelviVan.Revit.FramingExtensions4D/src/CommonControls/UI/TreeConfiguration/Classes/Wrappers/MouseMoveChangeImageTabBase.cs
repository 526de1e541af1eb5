using PelviVan.Wpf.Extensions.EventsHandlers.WeakAction;

namespace PelviVan.CommonControls.UI.TreeConfiguration.Classes.Wrappers;

/// <summary>
/// A tab that shows a 2D image inside and a 3D image outside, both named from a base path and a
/// base image name.
/// </summary>
public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
{
    public MouseMoveChangeImageTabBase()
    {
    }

    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
    }

    public string BaseImagePath { get; set; }
    public string BaseImageName { get; set; }
    public string TabOutterImage { get; set; }

    public void SetDefaultImages()
    {
        TabInnerImage = $"{BaseImagePath}{BaseImageName}_2D.png";
        TabOutterImage = $"{BaseImagePath}{BaseImageName}_3D.png";
    }
}

namespace PelviVan.Wpf.Preload.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// The tree list view's text-changed behavior, created by the preloader.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}

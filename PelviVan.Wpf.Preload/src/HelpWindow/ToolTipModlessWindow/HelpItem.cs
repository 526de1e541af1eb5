namespace PelviVan.Wpf.Preload.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// An item of the modeless tooltip help window, created by the preloader.
    /// </summary>
    public class HelpItem
    {
    }
}

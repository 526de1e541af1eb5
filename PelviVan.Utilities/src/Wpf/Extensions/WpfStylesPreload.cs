namespace PelviVan.Wpf.Extensions
{
    /// <summary>
    /// Created by the preloader so that this library loads before any window needs it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}

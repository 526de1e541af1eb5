namespace PelviVan.Wpf.Controls
{
    /// <summary>
    /// Created by the preloader so that this library loads before any window needs it.
    /// </summary>
    public class Preload
    {
    }
}

using System.Windows;

namespace PelviVan.Wpf.Common.Logger
{
    /// <summary>
    /// Resources the application shares between its windows.
    /// </summary>
    public static class SharedResources
    {
        /// <summary>
        /// The application's resource under the key, or null when there is none.
        /// </summary>
        public static object GetResource(string key)
        {
            return Application.Current?.TryFindResource(key);
        }
    }
}

namespace PelviVan.Utilities.Properties
{
    /// <summary>
    /// Default product and sub-product folder names used under the application data folder.
    /// </summary>
    internal static class Resources
    {
        internal const string ApplicationData_ProductG74 = "PelviVan";

        internal const string ApplicationData_SubProductG74 = "Tools";
    }
}

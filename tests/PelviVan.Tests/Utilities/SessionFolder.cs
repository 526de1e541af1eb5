using System;
using System.IO;
using PelviVan.Utilities.AppDomainUtils;

namespace PelviVan.Tests.Utilities
{
    /// <summary>
    /// Starts a session on a product folder of its own and deletes that folder afterwards.
    /// </summary>
    public class SessionFolder : IDisposable
    {
        public SessionFolder(string subProduct = "Tools")
        {
            ConfigAppDomain.InitAppDomain("en", "PelviVanTests" + Guid.NewGuid().ToString("N"), subProduct, "");
        }

        public string ProductFolder => ApplicationData.GetApplicationData();

        public void Dispose()
        {
            if (Directory.Exists(ProductFolder))
            {
                Directory.Delete(ProductFolder, true);
            }
            ConfigAppDomain.SetValue("ApplicationData_ProductG74TRMF", null);
            ConfigAppDomain.SetValue("ApplicationData_SubProductG74TRMF", null);
        }
    }
}

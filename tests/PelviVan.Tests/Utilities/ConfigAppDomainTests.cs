/*
 * ConfigAppDomain keeps key-value settings on the app domain, shared by all code running in it,
 * and the product predicates read them. A SessionFolder built with an argument seeds these values
 * for the test, and the tests then change single keys and check the predicates, a folder override,
 * the language fallback and the help address lookup.
 */
using Ac.Products;
using PelviVan.ProgressBar;
using PelviVan.Utilities.AppDomainUtils;
using Xunit;

namespace PelviVan.Tests.Utilities
{
    public class ConfigAppDomainTests
    {
        [Fact]
        public void SessionSettingsAreSharedOnTheAppDomain()
        {
            using (var session = new SessionFolder("DOCUMENTATION"))
            {
                // In this session the language defaults to en and the progress cancel button is
                // hidden.
                Assert.Equal("en", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsTRMF.LocalizationLanguage", ""));
                Assert.False(Progress.CancelButtonVisible);
                Assert.True(ConfigAppDomain.IsSmartDocumentation());
                Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
                Assert.False(ConfigAppDomain.IsWoodFramingClt());

                // Setting this key changes the folder GetFileName builds; it is set back to null
                // right after so later calls are not affected.
                ConfigAppDomain.SetValue("ApplicationData_SubProductG74TRMFStaticFolder", "Static");
                Assert.Contains("Static", ApplicationData.GetFileName("d.xml", false));
                ConfigAppDomain.SetValue("ApplicationData_SubProductG74TRMFStaticFolder", null);

                // Changing this key switches which product predicates are true.
                ConfigAppDomain.SetValue("ApplicationData_SubProductG74TRMF", "OAK");
                Assert.True(ConfigAppDomain.IsWoodFramingClt());
                Assert.False(ConfigAppDomain.IsSmartDocumentation());

                ConfigAppDomain.SetDesiredLanguage("de");
                Assert.Equal("de", ConfigAppDomain.GetDesiredLanguage());
                // A language made only of whitespace falls back to en.
                ConfigAppDomain.SetDesiredLanguage(" ");
                Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage());
            }
        }

        [Fact]
        public void HelpAddressComesFromTheComponentsAppGuid()
        {
            // The help address is looked up under the component's AppGuid value followed by
            // HelpUrl. This value is set outside any session, so it stays on the app domain after
            // the test ends.
            ConfigAppDomain.SetValue("guid-1HelpUrl", "https://help.example/wall");
            var component = new Component();
            // A component without an AppGuid parameter, or a null component, gives "".
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "guid-1" });
            Assert.Equal("https://help.example/wall", ConfigAppDomain.GetHelpAdress(component));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(null));
        }
    }
}

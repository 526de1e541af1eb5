/*
 * Checks that SmartBrowserMui looks up caption codes and writes the captions onto a WinForms
 * control tree, and that Preloader.Load brings the libraries it names into the current app domain.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PelviVan.SmartBrowser.Mui;
using PelviVan.Wpf.Preload;
using Xunit;

namespace PelviVan.Tests.UiLibraries
{
    public class UiLibraryTests
    {
        [Fact]
        public void SmartBrowserLooksCodesUp()
        {
            Assert.Equal("L Connection", SmartBrowserMui.GetString("globalCaptionLConnection", "L"));
            // An unknown code returns the fallback passed in, or "" when no fallback is given.
            Assert.Equal("Fallback", SmartBrowserMui.GetString("noSuchCode", "Fallback"));
            Assert.Equal("", SmartBrowserMui.GetString("noSuchCode"));
        }

        [Fact]
        public void SmartBrowserSetsTheTextsOfAFormsControls()
        {
            using (var form = new Form { Text = "globalCaptionTConnection" })
            {
                var panel = new Panel { Text = "globalCaptionOpening" };
                var label = new Label { Text = "globalCaptionSheathingMark" };
                var plain = new Button { Text = "Close" };
                panel.Controls.Add(label);
                form.Controls.Add(panel);
                form.Controls.Add(plain);

                // Codes are replaced at every depth, including the label inside the panel, while
                // text that is not a known code, such as Close, is left as it is.
                SmartBrowserMui.SetControlsText(form);

                Assert.Equal("T Connection", form.Text);
                Assert.Equal("Opening", panel.Text);
                Assert.Equal("Sheathing Mark", label.Text);
                Assert.Equal("Close", plain.Text);
            }
        }

        [Fact]
        public void PreloaderLoadsEveryLibraryItNames()
        {
            Preloader.Load();

            // Assemblies are compared by simple name among those loaded in the current AppDomain.
            var loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();
            Assert.Contains("PelviVan.Utilities", loaded);
            Assert.Contains("PelviVan.Wpf.Styles", loaded);
            Assert.Contains("PelviVan.Wpf.Controls", loaded);
            Assert.Contains("Ac", loaded);
            Assert.Contains("Microsoft.Xaml.Behaviors", loaded);
        }
    }
}

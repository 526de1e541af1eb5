// A short console program that plays the host's part and calls each job that runs here.
using System;
using System.Collections.Generic;
using System.IO;
using Ac.Products;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.ElementExtentions;
using PelviVan.Geometry;
using PelviVan.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using PelviVan.Revit.Extentions.Calculate.Heating;
using PelviVan.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using PelviVan.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using PelviVan.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using PelviVan.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using PelviVan.Revit.FramingDimensioning.DataAccess.Repositories;
using PelviVan.Revit.FramingExtensions4D.Classes.WorkShop;
using PelviVan.Revit.SmartAssemblies.TMP;
using PelviVan.Revit.TrussRT;
using PelviVan.SmartBrowser.Mui;
using PelviVan.Wpf.Preload;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using PelviVan.Revit.FramingExtensions4D.Forms;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using PelviVan.Utilities.AppDomainUtils;

namespace Example
{
    /// <summary>
    /// The one type that Utilities writes to example.xml and reads back; Name is the only value
    /// that makes the round trip.
    /// </summary>
    public class ExampleSettings
    {
        public string Name { get; set; }
    }

    public static class Program
    {
        /// <summary>
        /// Runs each section in turn, and each prints a header followed by its results; Utilities
        /// comes first and begins with the app-domain setup.
        /// </summary>
        public static void Main()
        {
            Utilities();
            Geometry();
            FramingExtensions();
            HostAddIns();
            UiLibraries();
        }

        private static void Utilities()
        {
            Console.WriteLine("== 012 Utilities");
            // Runs before the ApplicationData and ConfigAppDomain calls below, so the app domain
            // is configured by the time they use it.
            ConfigAppDomain.InitAppDomain("en", "PelviVanExample", "Tools", "https://help.example");
            // Delete clears any example.xml left from an earlier run, so the AddIndex call further
            // down only sees the file written on the next line.
            string path = ApplicationData.GetFileName("example.xml", ApplicationData.FileExistsAction.Delete);
            Console.WriteLine("data file: " + path);
            ApplicationData.SerializeXml(new ExampleSettings { Name = "wall" }, "example.xml");
            // The file now exists, so AddIndex is asked for a name that does not clash with it.
            Console.WriteLine("next free name: " + ApplicationData.GetFileName("example.xml", ApplicationData.FileExistsAction.AddIndex));
            Console.WriteLine("loaded: " + ((ExampleSettings)ApplicationData.DeserializeXml(typeof(ExampleSettings), "example.xml")).Name);
            // Prints True when DeserializeXml gives null for a file that was never written.
            Console.WriteLine("missing file loads as null: " + (ApplicationData.DeserializeXml(typeof(ExampleSettings), "missing.xml") == null));
            // Sets an empty desired language, and the next line prints what GetDesiredLanguage
            // reports for it.
            ConfigAppDomain.SetDesiredLanguage("");
            Console.WriteLine("desired language: " + ConfigAppDomain.GetDesiredLanguage());
            // The key is the component's AppGuid value, guid-1, followed by HelpUrl, so
            // GetHelpAdress can find it from the component built below.
            ConfigAppDomain.SetValue("guid-1HelpUrl", "https://help.example/wall");
            var component = new Component();
            component.Parameters.Add(new Ac.Products.Parameter { Key = "AppGuid", Value = "guid-1" });
            Console.WriteLine("help address: " + ConfigAppDomain.GetHelpAdress(component));

            // A fresh application to which one library path is added and then removed.
            var application = new UIControlledApplication();
            ApplicationData.SetLibraryPaths(application, "Families", "/lib/families");
            Console.WriteLine("library paths: " + string.Join(", ", application.ControlledApplication.GetLibraryPaths()));
            ApplicationData.RemoveLibraryPath(application, "Families", "/lib/families");
            // The count after removal shows whether RemoveLibraryPath dropped the entry added two
            // lines above.
            Console.WriteLine("after removal: " + application.ControlledApplication.GetLibraryPaths().Count);
            Console.WriteLine("HOME variable: " + EnviromentVariables.GetEnvironmentVariables()["HOME"]);
            // Deletes the whole application data folder recursively, example.xml included, so the
            // run leaves no files behind.
            Directory.Delete(ApplicationData.GetApplicationData(), true);
        }

        private static void Geometry()
        {
            Console.WriteLine("== 014 Geometry");
            var comparer = new LineComparer();
            Line a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));
            // b has the same end points as a but in the opposite order; the printed equality shows
            // whether LineComparer ignores direction, and if it does, both lines must also get the
            // same hash.
            Line b = Line.CreateBound(new XYZ(10, 0, 0), new XYZ(0, 0, 0));
            Console.WriteLine("reversed lines equal: " + comparer.Equals(a, b));
            Console.WriteLine("hash of " + a.GetEndPoint(0) + "-" + a.GetEndPoint(1) + ": " + comparer.GetHashCode(a));
        }
    
        private static void FramingExtensions()
        {
            Console.WriteLine("== 013 FramingExtensions4D");
            var config = new SheathingConfigurationVM();
            // The tree view model builds its nodes from config; the loop prints + or - for each
            // node's visibility, along with its tab count.
            var tree = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(config);
            foreach (TreeViewNodeProvider node in tree.TreeNodes)
            {
                Console.WriteLine((node.IsVisible ? "+ " : "- ") + node.Caption + " (" + node.TabsProvider.Count + " tabs)");
            }
            // Setting the flag raises VisibilitySettings.Changed, which ConfigurationVMBase
            // forwards as VisibilityChanged; index 5 is the L Connection node of the sheathing
            // tree, as ConfigurationTreeTests also expects.
            config.VisibilitySettings.IsLConnectionVisible = false;
            Console.WriteLine("L connection shown after hiding it: " + tree.TreeNodes[5].IsVisible);

            // The global host type is set to match the host type passed to TreeNodesInfoVM on the
            // next line.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Console.WriteLine("floor nodes: " + floor.WallFraming.DisplayName + ", " + floor.Ridge.DisplayName + "; preview " + floor.GetPreviewImage("WindowFraming", StudType.HeaderStud));
        }
    
        private static void HostAddIns()
        {
            Console.WriteLine("== 001 TrussRT, 005, 007, 008, 011 on the host stand-in");
            var doc = new Document();
            var uiDoc = new UIDocument(doc) { ActiveView = new View(doc) };
            // A family instance of the family named "3D Grid Roof", given the two parameters whose
            // values are printed after the command runs; building a Parameter adds it to the
            // element.
            var grid = new FamilyInstance(doc, new FamilySymbol(doc, new Family(doc, "3D Grid Roof")));
            new Autodesk.Revit.DB.Parameter(grid, "Truss Mode", StorageType.String);
            new Autodesk.Revit.DB.Parameter(grid, "Auto", StorageType.Integer);
            // The wall is a plain element whose location curve is a 12-unit line along X.
            var wall = new Element(doc) { Location = new LocationCurve(Line.CreateBound(new XYZ(0, 0, 0), new XYZ(12, 0, 0))) };

            var command = new ExternalCommandData(new UIApplication(uiDoc));
            // Journal entries "auto" and "trussmode" are the inputs set for both command runs
            // below.
            command.JournalData["auto"] = "true";
            command.JournalData["trussmode"] = "Flat";
            string message = "";
            // The command runs first with only the wall selected and then with the wall and the
            // grid, so the two printed results show how the selection changes its outcome.
            uiDoc.Selection.SetElementIds(new List<ElementId> { wall.Id });
            Console.WriteLine("command with no grid selected: " + new Core().Execute(command, ref message, new ElementSet()));
            uiDoc.Selection.SetElementIds(new List<ElementId> { wall.Id, grid.Id });
            Console.WriteLine("command with the grid selected: " + new Core().Execute(command, ref message, new ElementSet()));
            Console.WriteLine("grid: Truss Mode=" + grid.LookupParameter("Truss Mode").AsString() + ", Auto=" + grid.LookupParameter("Auto").AsInteger());

            var rule = new ElementMeasureRule { DimensionType = new DimensionType(doc) };
            // The measurer gets the UI document, the rule and a DimensionTypesRepository over the
            // same document; the loop prints each dimension it returns for the wall.
            var measurer = new SingleElementMeasurerGeneric(new DocumentContainer(uiDoc), rule, new DimensionTypesRepository(doc), null);
            foreach (Dimension dimension in measurer.Measure(wall))
            {
                Console.WriteLine("wall measured: " + dimension.Value + " in view " + dimension.View.Id);
            }

            // Prints the position GetViewPosition gives for every RevitAssemblyViewType value.
            foreach (RevitAssemblyViewType viewType in Enum.GetValues(typeof(RevitAssemblyViewType)))
            {
                Console.WriteLine("view " + viewType + ": " + ViewTypeAbstarctUtilities.GetViewPosition(viewType));
            }
            // Both arguments are null, and the call to Count requires the empty pre-collector to
            // return a list rather than null.
            Console.WriteLine("empty pre-collector cuts: " + new CutsPrecollectorEmpty().CollectPossibleCuts(null, null).Count);
            // Builds the sort-mark pseudo-parameter data and prints whether
            // IsCalculatedSortMarkParamGuid recognises its Uid.
            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
            Console.WriteLine("pseudo-parameter: " + sortMark.Name + " is sort mark: " + sortMark.Uid.IsCalculatedSortMarkParamGuid());
            Console.WriteLine("radiator: " + new RadiatorSymbolInfo(grid.Symbol, 1500, 2));
            Console.WriteLine("sort mark row: " + new SortMarkViewItem { CurrentMark = "A1", NewMark = "A2" });
        }
    
        private static void UiLibraries()
        {
            Console.WriteLine("== 004 SmartBrowserMui, 009 WpfPreload");
            Console.WriteLine("globalCaptionLConnection: " + SmartBrowserMui.GetString("globalCaptionLConnection"));
            // The second argument is a fallback given for a code that has no entry.
            Console.WriteLine("unknown code: " + SmartBrowserMui.GetString("noSuchCode", "(default)"));
            // The form and label texts start out as caption codes; SetControlsText is applied to
            // the form, which holds the label as a child, and the printed texts show what each
            // code became.
            using (var form = new System.Windows.Forms.Form { Text = "globalCaptionTConnection" })
            {
                var label = new System.Windows.Forms.Label { Text = "globalCaptionOpening" };
                form.Controls.Add(label);
                SmartBrowserMui.SetControlsText(form);
                Console.WriteLine("form texts: " + form.Text + " / " + label.Text);
            }
            Preloader.Load();
            // After Preloader.Load, looks through the current domain's assemblies for
            // PelviVan.Wpf.Controls by its simple name.
            Console.WriteLine("preloaded: Wpf.Controls loaded = " + Array.Exists(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "PelviVan.Wpf.Controls"));
        }
    }
}

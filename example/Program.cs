// A short console program that plays the host's part and calls each job that runs here.
using System;
using System.IO;
using Ac.Products;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviVan.CommonControls.UI.TreeConfiguration.Classes;
using PelviVan.Geometry;
using PelviVan.Revit.FramingExtensions4D.Classes.DataClasses;
using PelviVan.Revit.FramingExtensions4D.Classes.Utils;
using PelviVan.Revit.FramingExtensions4D.Forms;
using PelviVan.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using PelviVan.Utilities.AppDomainUtils;

namespace Example
{
    public class ExampleSettings
    {
        public string Name { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            Utilities();
            Geometry();
            FramingExtensions();
        }

        private static void Utilities()
        {
            Console.WriteLine("== 012 Utilities");
            ConfigAppDomain.InitAppDomain("en", "PelviVanExample", "Tools", "https://help.example");
            string path = ApplicationData.GetFileName("example.xml", ApplicationData.FileExistsAction.Delete);
            Console.WriteLine("data file: " + path);
            ApplicationData.SerializeXml(new ExampleSettings { Name = "wall" }, "example.xml");
            Console.WriteLine("next free name: " + ApplicationData.GetFileName("example.xml", ApplicationData.FileExistsAction.AddIndex));
            Console.WriteLine("loaded: " + ((ExampleSettings)ApplicationData.DeserializeXml(typeof(ExampleSettings), "example.xml")).Name);
            Console.WriteLine("missing file loads as null: " + (ApplicationData.DeserializeXml(typeof(ExampleSettings), "missing.xml") == null));
            ConfigAppDomain.SetDesiredLanguage("");
            Console.WriteLine("desired language: " + ConfigAppDomain.GetDesiredLanguage());
            ConfigAppDomain.SetValue("guid-1HelpUrl", "https://help.example/wall");
            var component = new Component();
            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "guid-1" });
            Console.WriteLine("help address: " + ConfigAppDomain.GetHelpAdress(component));

            var application = new UIControlledApplication();
            ApplicationData.SetLibraryPaths(application, "Families", "/lib/families");
            Console.WriteLine("library paths: " + string.Join(", ", application.ControlledApplication.GetLibraryPaths()));
            ApplicationData.RemoveLibraryPath(application, "Families", "/lib/families");
            Console.WriteLine("after removal: " + application.ControlledApplication.GetLibraryPaths().Count);
            Console.WriteLine("HOME variable: " + EnviromentVariables.GetEnvironmentVariables()["HOME"]);
            Directory.Delete(ApplicationData.GetApplicationData(), true);
        }

        private static void Geometry()
        {
            Console.WriteLine("== 014 Geometry");
            var comparer = new LineComparer();
            Line a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));
            Line b = Line.CreateBound(new XYZ(10, 0, 0), new XYZ(0, 0, 0));
            Console.WriteLine("reversed lines equal: " + comparer.Equals(a, b));
            Console.WriteLine("hash of " + a.GetEndPoint(0) + "-" + a.GetEndPoint(1) + ": " + comparer.GetHashCode(a));
        }
    
        private static void FramingExtensions()
        {
            Console.WriteLine("== 013 FramingExtensions4D");
            var config = new SheathingConfigurationVM();
            var tree = new PartOrSheathingConfigurationTreeWindowVM<SheathingConfigurationVM>(config);
            foreach (TreeViewNodeProvider node in tree.TreeNodes)
            {
                Console.WriteLine((node.IsVisible ? "+ " : "- ") + node.Caption + " (" + node.TabsProvider.Count + " tabs)");
            }
            config.VisibilitySettings.IsLConnectionVisible = false;
            Console.WriteLine("L connection shown after hiding it: " + tree.TreeNodes[5].IsVisible);

            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Console.WriteLine("floor nodes: " + floor.WallFraming.DisplayName + ", " + floor.Ridge.DisplayName + "; preview " + floor.GetPreviewImage("WindowFraming", StudType.HeaderStud));
        }
    }
}

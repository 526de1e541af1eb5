/*
 * Runs the Core external command against a test document, with a chosen selection and journal
 * data, and captures what it writes to Console. The command changes only the first selected 3D
 * grid instance: it sets Truss Mode and Auto from the journal's trussmode and auto entries and
 * reports a status line. When no grid is selected, it reports that and changes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviVan.Revit.TrussRT;
using Xunit;

namespace PelviVan.Tests.HostAddIns
{
    public class TrussCommandTests
    {
        private readonly Document _doc = new Document();
        private readonly UIDocument _uiDoc;

        public TrussCommandTests()
        {
            _uiDoc = new UIDocument(_doc);
        }

        /// <summary>
        /// Adds the string and integer parameters the command writes; both start unset, which is
        /// why an untouched Truss Mode reads as null.
        /// </summary>
        private FamilyInstance Place(string familyName)
        {
            var instance = new FamilyInstance(_doc, new FamilySymbol(_doc, new Family(_doc, familyName)));
            new Parameter(instance, "Truss Mode", StorageType.String);
            new Parameter(instance, "Auto", StorageType.Integer);
            return instance;
        }

        /// <summary>
        /// Selects the given elements and passes the journal to the command. Console.Out is swapped
        /// for a StringWriter to capture the status text, and it is restored in finally so a
        /// failing assertion cannot leave the console redirected for other tests.
        /// </summary>
        private string Run(IDictionary<string, string> journal, params Element[] selected)
        {
            var ids = new List<ElementId>();
            foreach (Element element in selected)
            {
                ids.Add(element.Id);
            }
            _uiDoc.Selection.SetElementIds(ids);
            var data = new ExternalCommandData(new UIApplication(_uiDoc)) { JournalData = journal };

            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                string message = "";
                Assert.Equal(Result.Succeeded, new Core().Execute(data, ref message, new ElementSet()));
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void TheFirstSelectedGridGetsTheJournalOptions()
        {
            FamilyInstance door = Place("Door");
            FamilyInstance grid = Place("3D Grid Roof");
            FamilyInstance second = Place("3D Grid Floor");

            // A plain element and a door are selected before the grids, so the command must skip
            // items that are not grids, and it changes only the first grid, not second.
            string status = Run(new Dictionary<string, string> { { "auto", "true" }, { "trussmode", "Flat" } }, new Element(_doc), door, grid, second);

            Assert.Contains("3D grid modified.", status);
            Assert.Equal("Flat", grid.LookupParameter("Truss Mode").AsString());
            Assert.Equal(1, grid.LookupParameter("Auto").AsInteger());
            Assert.Null(second.LookupParameter("Truss Mode").AsString());
            Assert.Null(door.LookupParameter("Truss Mode").AsString());
            // The document is not modifiable after the run, so the command has closed its
            // transaction.
            Assert.False(_doc.IsModifiable);

            // With an empty journal the missing entries reset Truss Mode to "" and Auto to 0
            // instead of keeping the earlier values.
            Run(new Dictionary<string, string>(), grid);
            Assert.Equal("", grid.LookupParameter("Truss Mode").AsString());
            Assert.Equal(0, grid.LookupParameter("Auto").AsInteger());
        }

        [Fact]
        public void WithNoGridSelectedNothingChanges()
        {
            FamilyInstance door = Place("Door");

            string status = Run(new Dictionary<string, string> { { "auto", "true" } }, door);

            Assert.Contains("No 3D grid selected.", status);
            Assert.Null(door.LookupParameter("Truss Mode").AsString());
        }
    }
}

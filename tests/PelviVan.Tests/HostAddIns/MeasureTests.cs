/*
 * Checks SingleElementMeasurerGeneric, which creates one dimension along an element's location
 * line. It uses the rule's dimension type and places the dimension in the view it was given or,
 * when that view is null, in the document's active view. An element without a location curve gives
 * an empty result, and a null element gives null.
 */
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviVan.ElementExtentions;
using PelviVan.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
using PelviVan.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using PelviVan.Revit.FramingDimensioning.DataAccess.Repositories;
using Xunit;

namespace PelviVan.Tests.HostAddIns
{
    public class MeasureTests
    {
        [Fact]
        public void AnElementIsMeasuredAlongItsLocationLine()
        {
            var doc = new Document();
            var active = new View(doc);
            var uiDoc = new UIDocument(doc) { ActiveView = active };
            var dimensionType = new DimensionType(doc);
            var rule = new ElementMeasureRule { DimensionType = dimensionType };
            var container = new DocumentContainer(uiDoc);
            var repository = new DimensionTypesRepository(doc);
            // The line runs from (1,1) to (4,5), so dx is 3, dy is 4, and the length checked below
            // is 5.
            var beam = new Element(doc) { Location = new LocationCurve(Line.CreateBound(new XYZ(1, 1, 0), new XYZ(4, 5, 0))) };

            Dimension inActive = new SingleElementMeasurerGeneric(container, rule, repository, null).Measure(beam).Single();
            Assert.Equal(5, inActive.Value.Value, 9);
            Assert.Same(active, inActive.View);
            Assert.Same(dimensionType, inActive.DimensionType);
            // The new dimension is added to the document, so looking up its id gives the same
            // object back.
            Assert.Same(inActive, doc.GetElement(inActive.Id));

            var sheetView = new View(doc);
            Assert.Same(sheetView, new SingleElementMeasurerGeneric(container, rule, repository, sheetView).Measure(beam).Single().View);

            var column = new Element(doc);
            // An element with no location curve gives an empty sequence, while a null element
            // gives null, so callers must handle both.
            Assert.Empty(new SingleElementMeasurerGeneric(container, rule, repository, sheetView).Measure(column));
            Assert.Null(new SingleElementMeasurerGeneric(container, rule, repository, sheetView).Measure(null));
        }
    }
}

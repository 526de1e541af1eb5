using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PelviVan.Common.ValueProviders.Implementations;
using PelviVan.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace PelviVan.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Measures an element along its location line, in the view given, else the view provider's,
    /// else the active view.
    /// </summary>
    public class ElementMeasurerGeneric
    {
        private readonly UIDocument _uiDoc;
        private readonly QuickProvider<View> _viewProvider;

        public ElementMeasurerGeneric(UIDocument uiDoc, QuickProvider<View> viewProvider = null)
        {
            _uiDoc = uiDoc;
            _viewProvider = viewProvider;
        }

        public Dimensioner Dimensioner { get; } = new Dimensioner();

        /// <summary>
        /// One dimension between the references of the location line's two ends, drawn with the
        /// Dimensioner's type; an element with no location line gives an empty list.
        /// </summary>
        public IList<Dimension> MeasureElement(Element element, ElementMeasureRule rule, View view)
        {
            var output = new List<Dimension>();
            if (!(element.Location is LocationCurve location) || !(location.Curve is Line line))
            {
                return output;
            }

            var references = new ReferenceArray();
            references.Append(line.GetEndPointReference(0));
            references.Append(line.GetEndPointReference(1));

            View targetView = view ?? _viewProvider?.GetValue() ?? _uiDoc.ActiveView;
            output.Add(_uiDoc.Document.Create.NewDimension(targetView, line, references, Dimensioner.DimensionType));
            return output;
        }
    }
}

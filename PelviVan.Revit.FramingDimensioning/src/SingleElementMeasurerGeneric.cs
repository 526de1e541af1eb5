/*
 * Dimensions one Revit element by a single measure rule. Each call builds a fresh generic measurer
 * from the container's UI document, tied to the stored view if one was given, then sets its
 * dimension type from the repository and passes it the element, rule and view.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using PelviVan.Common.ValueProviders.Implementations;
using PelviVan.Revit.FramingDimensioning.DataAccess.Repositories;
using PelviVan.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

namespace PelviVan.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers {
    public class SingleElementMeasurerGeneric : IElementMeasurer<Element> {

        private PelviVan.ElementExtentions.DocumentContainer _documentContainer;
        private ElementMeasureRule _measurementRule;
        private DimensionTypesRepository _dimensionTypeProvider;
        private View _view;

        /// <summary>
        /// Stores its arguments without checks; a null view is allowed and picks the measurer built
        /// without a view provider.
        /// </summary>
        public SingleElementMeasurerGeneric(PelviVan.ElementExtentions.DocumentContainer documentContainer, ElementMeasureRule rule, DimensionTypesRepository dimensionTypeProvider, View view) {
            _documentContainer = documentContainer;
            _measurementRule = rule;
            _dimensionTypeProvider = dimensionTypeProvider;
            _view = view;
        }

        #region IElementMeasurer Members
        public IEnumerable<Dimension> Measure(Element item) {
            // Stays null when the element is null, so callers get null rather than an empty
            // sequence.
            IList<Dimension> output = null;
            if (item != null) {
                ElementMeasurerGeneric measurer;
                if (_view != null) {
                    measurer = new ElementMeasurerGeneric(_documentContainer.UiDoc, new QuickProvider<View>(_view));
                } else {
                    measurer = new ElementMeasurerGeneric(_documentContainer.UiDoc);
                }
                // Set before measuring so the new dimensions use the rule's type, looked up by its
                // id.
                measurer.Dimensioner.DimensionType = _dimensionTypeProvider.GetDimensionType(_measurementRule.DimensionType.Id);
                output = measurer.MeasureElement(item, _measurementRule, _view);
            }
            return output;
        }
        #endregion
    }
}

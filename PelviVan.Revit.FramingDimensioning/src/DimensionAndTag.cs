/*
 * Pairs a Revit dimension with an independent tag so both travel as one value.
 */
using Autodesk.Revit.DB;

namespace PelviVan.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Dimension Dimension { get; set; }
        public IndependentTag Tag { get; set; }

        /// <summary>
        /// Stores both references as given, with no null check.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            this.Dimension = dimension;
            this.Tag = tag;
        }
    }
}

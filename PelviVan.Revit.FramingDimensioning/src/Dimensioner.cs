using Autodesk.Revit.DB;

namespace PelviVan.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Draws dimensions with its dimension type.
    /// </summary>
    public class Dimensioner
    {
        public DimensionType DimensionType { get; set; }
    }
}

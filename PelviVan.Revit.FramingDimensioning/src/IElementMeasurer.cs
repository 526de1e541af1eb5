namespace PelviVan.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    /// <summary>
    /// Measures items of type T with dimensions.
    /// </summary>
    public interface IElementMeasurer<T>
    {
    }
}

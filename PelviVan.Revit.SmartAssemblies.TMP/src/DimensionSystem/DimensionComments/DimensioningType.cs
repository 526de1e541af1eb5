namespace PelviVan.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments
{
    /// <summary>
    /// The kind of dimensioning done in an assembly view.
    /// </summary>
    public enum DimensioningType
    {
    }
}

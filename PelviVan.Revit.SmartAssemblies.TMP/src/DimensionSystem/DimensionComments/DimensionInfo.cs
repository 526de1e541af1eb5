namespace PelviVan.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments
{
    /// <summary>
    /// A dimension of an assembly view with what is known about it.
    /// </summary>
    public class DimensionInfo
    {
    }
}

namespace PelviVan.Revit.SmartAssemblies.TMP
{
    /// <summary>
    /// The side of an assembly that a view shows.
    /// </summary>
    public enum ViewTypeAbstarct
    {
        INVALID,
        FrontBack,
        LeftRight,
        TopBottom
    }
}

/*
 * Classifies rebar directions: horizontal, vertical, diagonal, or from the viewer.
 */
using PelviVan.GeometryAnalyzer;
using PelviVan.Geometry;

namespace PelviVan.Revit.SmartAssemblies.TMP.DimensionSystem.HostedElements.Rebars
{
    public enum DirectionOfRebars
    {
        Horizontal,
        Vertical,
        Diagonal,
        FromViewer
    }

}

/*
 * Classifies a rebar plane's orientation relative to the view, including front-to-back planes.
 */
using PelviVan.Geometry;

namespace PelviVan.Revit.SmartAssemblies.TMP.DimensionSystem.HostedElements.Rebars
{
    public enum RebarPlanePossitionFromViewPerspective
    {
        Horizontal,
        Vertical,
        FrontBack,
        Diagonal
    }

}

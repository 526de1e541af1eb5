/*
 * Distinguishes a standalone rebar from one within a path or area rebar system.
 */
namespace PelviVan.Revit.SmartAssemblies.TMP.Rebars
{
    public enum RebarSystemType
    {
        Rebar,
        RebarInSystemPath,
        RebarInSystemArea
    }
}

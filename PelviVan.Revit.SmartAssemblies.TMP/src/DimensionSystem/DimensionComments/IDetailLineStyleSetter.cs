/*
 * Contract for applying a line style, given by name, to a Revit detail curve.
 */
using Autodesk.Revit.DB;

namespace PelviVan.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments
{
    public interface IDetailLineStyleSetter
    {

        void SetDetailLineStyleIfNeeded(DetailCurve line, string lineStyleName);

    }
    
}

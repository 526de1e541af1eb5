/*
 * Provides an opening-curve validator that accepts every curve without inspecting it.
 */
namespace PelviVan.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c)
        {
            // The curve is never read, so null is accepted too.
            return true;
        }
    }
}

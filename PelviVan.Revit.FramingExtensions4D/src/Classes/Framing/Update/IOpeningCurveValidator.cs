namespace PelviVan.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Tells which opening outline curves a frame takes.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c);
    }
}

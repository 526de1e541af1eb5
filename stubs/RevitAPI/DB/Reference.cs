// Stand-in for the host program's API (Autodesk.Revit.DB): a reference to a point of an element's geometry.
namespace Autodesk.Revit.DB
{
    public class Reference
    {
        public Reference(XYZ globalPoint)
        {
            GlobalPoint = globalPoint;
        }

        public XYZ GlobalPoint { get; }
    }
}

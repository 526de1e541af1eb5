// Stand-in for the host program's API (Autodesk.Revit.DB): a bounded curve given by its two ends.
namespace Autodesk.Revit.DB
{
    public abstract class Curve
    {
        protected XYZ[] endPoints;

        public XYZ GetEndPoint(int index)
        {
            return endPoints[index];
        }

        public Reference GetEndPointReference(int index)
        {
            return new Reference(endPoints[index]);
        }
    }
}

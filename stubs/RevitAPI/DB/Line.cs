// Stand-in for the host program's API (Autodesk.Revit.DB): a straight bounded line.
namespace Autodesk.Revit.DB
{
    public class Line : Curve
    {
        private Line(XYZ start, XYZ end)
        {
            endPoints = new[] { start, end };
        }

        public XYZ Direction => (endPoints[1] - endPoints[0]).Normalize();

        public static Line CreateBound(XYZ start, XYZ end)
        {
            return new Line(start, end);
        }
    }
}

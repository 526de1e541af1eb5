// Stand-in for the host program's API (Autodesk.Revit.DB): a dimension drawn in a view between references.
namespace Autodesk.Revit.DB
{
    public class Dimension : Element
    {
        internal Dimension(Document document, View view, Line line, ReferenceArray references, DimensionType dimensionType) : base(document)
        {
            View = view;
            Curve = line;
            References = references;
            DimensionType = dimensionType;
        }

        public View View { get; }

        public Curve Curve { get; }

        public ReferenceArray References { get; }

        public DimensionType DimensionType { get; }

        /// <summary>
        /// The distance between the first two references' points along the dimension line.
        /// </summary>
        public double? Value
        {
            get
            {
                XYZ span = References[1].GlobalPoint - References[0].GlobalPoint;
                return System.Math.Abs(span.DotProduct(((Line)Curve).Direction));
            }
        }
    }
}

// Stand-in for the host program's API (Autodesk.Revit.DB): a dimension drawn in a view between references.
namespace Autodesk.Revit.DB
{
    public class Dimension : Element
    {
        private readonly Line line;
        private readonly ReferenceArray references;

        internal Dimension(Document document, View view, Line line, ReferenceArray references, DimensionType dimensionType) : base(document)
        {
            View = view;
            this.line = line;
            this.references = references;
            DimensionType = dimensionType;
        }

        public View View { get; }

        public DimensionType DimensionType { get; }

        /// <summary>
        /// The distance between the first two references' points along the dimension line.
        /// </summary>
        public double? Value
        {
            get
            {
                XYZ span = references[1].GlobalPoint - references[0].GlobalPoint;
                return System.Math.Abs(span.DotProduct(line.Direction));
            }
        }
    }
}

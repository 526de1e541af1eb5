// Stand-in for the host program's API (Autodesk.Revit.Creation): creates elements in a document.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document document;

        internal Document(DB.Document document)
        {
            this.document = document;
        }

        public Dimension NewDimension(View view, Line line, ReferenceArray references, DimensionType dimensionType)
        {
            return new Dimension(document, view, line, references, dimensionType);
        }
    }
}

// Stand-in for the host program's API (Autodesk.Revit.UI): a document open in the host, with its selection and active view.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        public Selection.Selection Selection { get; } = new Selection.Selection();

        public View ActiveView { get; set; }
    }
}

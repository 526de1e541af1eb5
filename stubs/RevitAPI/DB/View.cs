// Stand-in for the host program's API (Autodesk.Revit.DB): a view of a document.
namespace Autodesk.Revit.DB
{
    public class View : Element
    {
        public View(Document document) : base(document)
        {
        }
    }
}

// Stand-in for the host program's API (Autodesk.Revit.DB): an element of a document.
namespace Autodesk.Revit.DB
{
    public class Element
    {
    }
}

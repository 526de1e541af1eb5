// Stand-in for the host program's API (Autodesk.Revit.DB): a tag placed in a view.
namespace Autodesk.Revit.DB
{
    public class IndependentTag
    {
    }
}

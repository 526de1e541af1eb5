// Stand-in for the host program's API (Autodesk.Revit.DB): a line drawn in a view.
namespace Autodesk.Revit.DB
{
    public class DetailCurve
    {
    }
}

// Stand-in for the host program's API (Autodesk.Revit.DB): where an element stands.
namespace Autodesk.Revit.DB
{
    public class Location
    {
    }
}

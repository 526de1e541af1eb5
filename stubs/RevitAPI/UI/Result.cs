// Stand-in for the host program's API (Autodesk.Revit.UI): how a command ended.
namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Succeeded = 0
    }
}

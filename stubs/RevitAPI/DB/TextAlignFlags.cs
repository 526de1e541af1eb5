// Stand-in for the host program's API (Autodesk.Revit.DB): how a text note's text is aligned.
namespace Autodesk.Revit.DB
{
    public enum TextAlignFlags
    {
    }
}

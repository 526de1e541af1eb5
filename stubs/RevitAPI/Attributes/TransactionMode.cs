// Stand-in for the host program's API (Autodesk.Revit.Attributes): the command opens its own transactions.
namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual = 1
    }
}

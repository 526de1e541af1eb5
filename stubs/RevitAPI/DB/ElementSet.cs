// Stand-in for the host program's API (Autodesk.Revit.DB): a set of elements a command may report.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : HashSet<Element>
    {
    }
}

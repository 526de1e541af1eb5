// Stand-in for the host program's API (Autodesk.Revit.DB): an ordered list of references.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ReferenceArray : List<Reference>
    {
        public void Append(Reference reference)
        {
            Add(reference);
        }
    }
}

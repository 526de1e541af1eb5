// Stand-in for the host program's API (Autodesk.Revit.DB): a type of a family.
namespace Autodesk.Revit.DB
{
    public class FamilySymbol : Element
    {
        public FamilySymbol(Document document, Family family) : base(document)
        {
            Family = family;
        }

        public Family Family { get; }
    }
}

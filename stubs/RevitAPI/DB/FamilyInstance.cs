// Stand-in for the host program's API (Autodesk.Revit.DB): a placed instance of a family type.
namespace Autodesk.Revit.DB
{
    public class FamilyInstance : Element
    {
        public FamilyInstance(Document document, FamilySymbol symbol) : base(document)
        {
            Symbol = symbol;
        }

        public FamilySymbol Symbol { get; }
    }
}

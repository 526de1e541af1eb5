// Stand-in for the host program's API (Autodesk.Revit.DB): a loaded family.
namespace Autodesk.Revit.DB
{
    public class Family : Element
    {
        public Family(Document document, string name) : base(document)
        {
            Name = name;
        }
    }
}

// Stand-in for the host program's API (Autodesk.Revit.DB): the style a dimension is drawn with.
namespace Autodesk.Revit.DB
{
    public class DimensionType : Element
    {
        public DimensionType(Document document) : base(document)
        {
        }
    }
}

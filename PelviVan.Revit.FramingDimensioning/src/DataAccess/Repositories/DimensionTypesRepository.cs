/*
 * Looks up a dimension type by element id in the document passed in; an element that is not a
 * DimensionType comes back as null through the as cast.
 */
using Autodesk.Revit.DB;

namespace PelviVan.Revit.FramingDimensioning.DataAccess.Repositories
{
    /// <summary>
    /// The dimension types of a document.
    /// </summary>
    public class DimensionTypesRepository
    {
        private readonly Document _doc;

        public DimensionTypesRepository(Document doc)
        {
            _doc = doc;
        }

        public DimensionType GetDimensionType(ElementId id)
        {
            return _doc.GetElement(id) as DimensionType;
        }
    }
}

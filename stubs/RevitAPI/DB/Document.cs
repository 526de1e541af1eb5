// Stand-in for the host program's API (Autodesk.Revit.DB): a model document that keeps its elements by id.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly Dictionary<ElementId, Element> elements = new Dictionary<ElementId, Element>();

        public Document()
        {
            Create = new Creation.Document(this);
        }

        public Creation.Document Create { get; }

        /// <summary>
        /// True while a transaction is open; the model can be changed only then.
        /// </summary>
        public bool IsModifiable { get; internal set; }

        public Element GetElement(ElementId id)
        {
            return elements.TryGetValue(id, out Element element) ? element : null;
        }

        internal ElementId Register(Element element)
        {
            var id = new ElementId(elements.Count + 1);
            elements.Add(id, element);
            return id;
        }
    }
}

// Stand-in for the host program's API (Autodesk.Revit.DB): an element of a document, with its named parameters.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Element
    {
        private readonly Dictionary<string, Parameter> parameters = new Dictionary<string, Parameter>();

        /// <summary>
        /// Revit's elements have no public constructor; here any element is built directly and
        /// registers itself with its document.
        /// </summary>
        public Element(Document document)
        {
            Document = document;
            Id = document.Register(this);
        }

        public Document Document { get; }

        public ElementId Id { get; }

        public string Name { get; set; }

        public Location Location { get; set; }

        public Parameter LookupParameter(string name)
        {
            return parameters.TryGetValue(name, out Parameter parameter) ? parameter : null;
        }

        internal void AddParameter(Parameter parameter)
        {
            parameters[parameter.Definition] = parameter;
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace PelviVan.ElementUtils
{
    /// <summary>
    /// Reads the host's selection.
    /// </summary>
    public class SelectionUtils
    {
        /// <summary>
        /// The selected elements, in selection order.
        /// </summary>
        public static List<Element> GetSelectionElements(UIDocument uiDoc)
        {
            return uiDoc.Selection.GetElementIds().Select(id => uiDoc.Document.GetElement(id)).ToList();
        }
    }
}

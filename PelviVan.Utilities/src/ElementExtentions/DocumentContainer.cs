using Autodesk.Revit.UI;

namespace PelviVan.ElementExtentions
{
    /// <summary>
    /// Holds the UI document that the element helpers work on.
    /// </summary>
    public class DocumentContainer
    {
        public DocumentContainer(UIDocument uiDoc)
        {
            UiDoc = uiDoc;
        }

        public UIDocument UiDoc { get; }
    }
}

/*
 * Holds a Revit element and a KeyValue together in two public, writable fields so they can be
 * passed around as one object.
 */
using PelviVan.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace PelviVan.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        /// <summary>
        /// Stores both arguments as given, with no null checks.
        /// </summary>
        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}

// Stand-in for the host program's API (Autodesk.Revit.DB): a named string or integer value of an element.
using System;

namespace Autodesk.Revit.DB
{
    public class Parameter
    {
        private object value;

        public Parameter(Element element, string name, StorageType storageType)
        {
            Element = element;
            Definition = name;
            StorageType = storageType;
            element.AddParameter(this);
        }

        public Element Element { get; }

        /// <summary>
        /// Here Definition is the name string, whereas in Revit it is a Definition object that
        /// carries the Name.
        /// </summary>
        public string Definition { get; }

        public StorageType StorageType { get; }

        public string AsString() => value as string;

        public int AsInteger() => value is int i ? i : 0;

        public bool Set(string text) => Store(text, StorageType.String);

        public bool Set(int number) => Store(number, StorageType.Integer);

        private bool Store(object newValue, StorageType type)
        {
            if (!Element.Document.IsModifiable)
            {
                throw new InvalidOperationException("The document is not in a transaction.");
            }
            if (type != StorageType)
            {
                return false;
            }
            value = newValue;
            return true;
        }
    }
}

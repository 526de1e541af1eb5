// Stand-in for the host program's API (Autodesk.Revit.DB): a change to a document, started and committed.
using System;

namespace Autodesk.Revit.DB
{
    public class Transaction : IDisposable
    {
        private readonly Document document;

        public Transaction(Document document, string name)
        {
            this.document = document;
        }

        public void Start()
        {
            document.IsModifiable = true;
        }

        public void Commit()
        {
            document.IsModifiable = false;
        }

        public void Dispose()
        {
            document.IsModifiable = false;
        }
    }
}

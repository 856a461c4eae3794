// Stand-in for the Revit host (Autodesk.Revit.DB.Events): what a committed transaction changed.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Events
{
    /// <summary>
    /// Carries the document, added, deleted and modified element ids and transaction names given at
    /// construction; each collection getter returns a new list copy.
    /// </summary>
    public class DocumentChangedEventArgs : System.EventArgs
    {
        private readonly Document document;
        private readonly ICollection<ElementId> added;
        private readonly ICollection<ElementId> deleted;
        private readonly ICollection<ElementId> modified;
        private readonly ICollection<string> transactionNames;

        internal DocumentChangedEventArgs(Document document, ICollection<ElementId> added, ICollection<ElementId> deleted, ICollection<ElementId> modified, ICollection<string> transactionNames)
        {
            this.document = document;
            this.added = added;
            this.deleted = deleted;
            this.modified = modified;
            this.transactionNames = transactionNames;
        }

        public Document GetDocument()
        {
            return document;
        }

        public ICollection<ElementId> GetAddedElementIds()
        {
            return new List<ElementId>(added);
        }

        public ICollection<ElementId> GetDeletedElementIds()
        {
            return new List<ElementId>(deleted);
        }

        public ICollection<ElementId> GetModifiedElementIds()
        {
            return new List<ElementId>(modified);
        }

        public ICollection<string> GetTransactionNames()
        {
            return new List<string>(transactionNames);
        }
    }
}

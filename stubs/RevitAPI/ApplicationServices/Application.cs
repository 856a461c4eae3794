// Stand-in for the Revit host (Autodesk.Revit.ApplicationServices): opens document files (or makes new ones from them) and raises DocumentChanged.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        /// <summary>Raised after each committed transaction that changed a document.</summary>
        public event EventHandler<DocumentChangedEventArgs> DocumentChanged;

        /// <summary>Opens a document file (the JSON form of DocumentFile.cs).</summary>
        public Document OpenDocumentFile(string fileName)
        {
            return DocumentFile.Open(this, fileName);
        }

        /// <summary>A new, unsaved document (empty PathName) with the content of the template file.</summary>
        public Document NewProjectDocument(string templateFileName)
        {
            Document document = DocumentFile.Open(this, templateFileName);
            document.PathName = "";
            return document;
        }

        internal void OnDocumentChanged(DocumentChangedEventArgs e)
        {
            DocumentChanged?.Invoke(this, e);
        }
    }
}

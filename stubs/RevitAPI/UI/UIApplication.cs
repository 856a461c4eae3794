// Stand-in for the Revit host (Autodesk.Revit.UI, Autodesk.Revit.Exceptions): the application and document windows, external events, the selection (no user to pick) and the Idling event.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        private UIDocument activeUIDocument;

        public UIApplication(Application application)
        {
            Application = application;
        }

        public Application Application { get; }

        /// <summary>The document of the active window, or null when none is open.</summary>
        public UIDocument ActiveUIDocument
        {
            get { return activeUIDocument != null && activeUIDocument.Document.IsValidObject ? activeUIDocument : null; }
        }

        /// <summary>Raised when the host has nothing to do (see <see cref="Idle"/>).</summary>
        public event EventHandler<IdlingEventArgs> Idling;

        /// <summary>Opens the document file and makes it the active document.</summary>
        public UIDocument OpenAndActivateDocument(string fileName)
        {
            activeUIDocument = new UIDocument(Application.OpenDocumentFile(fileName));
            return activeUIDocument;
        }

        /// <summary>
        /// Stand-in only: the host calls this where Revit would go idle (e.g. after a command returns):
        /// the external events raised meanwhile run, then Idling is raised.
        /// </summary>
        public void Idle()
        {
            ExternalEvent.ExecuteRaised(this);
            Idling?.Invoke(this, new IdlingEventArgs());
        }
    }

    /// <summary>
    /// Work an add-in hands to the host, done when the host goes idle (<see cref="UIApplication.Idle"/>).
    /// </summary>
    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);

        string GetName();
    }

    public enum ExternalEventRequest
    {
        Accepted,
        Pending
    }

    public class ExternalEvent
    {
        private static readonly List<ExternalEvent> Raised = new List<ExternalEvent>();
        private readonly IExternalEventHandler handler;

        private ExternalEvent(IExternalEventHandler handler)
        {
            this.handler = handler;
        }

        public static ExternalEvent Create(IExternalEventHandler handler)
        {
            return new ExternalEvent(handler);
        }

        /// <summary>Asks the host to run the handler when it goes idle; Pending when already asked.</summary>
        public ExternalEventRequest Raise()
        {
            if (Raised.Contains(this))
            {
                return ExternalEventRequest.Pending;
            }
            Raised.Add(this);
            return ExternalEventRequest.Accepted;
        }

        /// <summary>Runs the raised handlers in order, including any raised while they run.</summary>
        internal static void ExecuteRaised(UIApplication app)
        {
            while (Raised.Count > 0)
            {
                ExternalEvent next = Raised[0];
                Raised.RemoveAt(0);
                next.handler.Execute(app);
            }
        }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Autodesk.Revit.UI.Selection.Selection(document);
        }

        public Document Document { get; }

        public Autodesk.Revit.UI.Selection.Selection Selection { get; }

        /// <summary>The document's first view, or null when it has none.</summary>
        public View ActiveGraphicalView
        {
            get { return new FilteredElementCollector(Document).OfClass(typeof(View)).FirstElement() as View; }
        }
    }
}

namespace Autodesk.Revit.Exceptions
{
    /// <summary>
    /// Thrown when the user cancels an operation (e.g. a pick).
    /// </summary>
    public class OperationCanceledException : System.ApplicationException
    {
        public OperationCanceledException(string message) : base(message)
        {
        }
    }
}

namespace Autodesk.Revit.UI.Events
{
    public class IdlingEventArgs : EventArgs
    {
        internal IdlingEventArgs()
        {
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>
    /// The selected element ids of a document (one selection per document).
    /// </summary>
    public class Selection
    {
        private readonly Document document;

        internal Selection(Document document)
        {
            this.document = document;
        }

        public ICollection<ElementId> GetElementIds()
        {
            return document.Selection.ToList();
        }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            document.Selection = elementIds.Distinct().ToList();
        }

        /// <summary>The stand-in has no user to pick: the pick is cancelled, as when the user presses Esc.</summary>
        public Reference PickObject(ObjectType objectType, string statusPrompt)
        {
            throw new Autodesk.Revit.Exceptions.OperationCanceledException("No user to pick: " + statusPrompt);
        }
    }

    public enum ObjectType
    {
        Element,
        PointOnElement
    }

    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);

        bool AllowReference(Reference reference, XYZ position);
    }
}

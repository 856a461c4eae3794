// Stand-in for the Revit host (Autodesk.Revit.UI, Autodesk.Revit.Attributes): what an external command implements and gets, and TaskDialog printing to standard output.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }

    /// <summary>
    /// A command the host runs on the active document.
    /// </summary>
    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    /// <summary>
    /// What the host hands to a command.
    /// </summary>
    public class ExternalCommandData
    {
        public UIApplication Application { get; set; }
    }

    public enum TaskDialogResult
    {
        Close = 8
    }

    public class TaskDialog
    {
        /// <summary>Writes the title and the text to standard output (the stand-in has no window).</summary>
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.WriteLine(title);
            Console.WriteLine(mainInstruction);
            return TaskDialogResult.Close;
        }
    }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual = 1
    }

    /// <summary>
    /// How a command uses transactions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
            Mode = mode;
        }

        public TransactionMode Mode { get; }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    /// <summary>
    /// Does Revit's part for one add-in command, with the Revit stand-in:
    /// RevitHost.exe &lt;document file&gt; &lt;command full class name&gt; [element id …]
    /// opens the document, selects the elements, runs the command from BeePC_Model.dll, lets the host go idle
    /// (raised external events run), saves the document when the command succeeded and changed it, and exits with the
    /// command's result.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: RevitHost <document file> <command full class name> [element id ...]");
                return (int)Result.Failed;
            }
            UIApplication uiApp = new UIApplication(new Application());
            UIDocument uiDoc = uiApp.OpenAndActivateDocument(args[0]);
            uiDoc.Selection.SetElementIds(args.Skip(2).Select(p => new ElementId(int.Parse(p))).ToList());

            Assembly addin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BeePC_Model.dll"));
            IExternalCommand command = (IExternalCommand)Activator.CreateInstance(addin.GetType(args[1], true));
            string message = "";
            Result result;
            try
            {
                result = command.Execute(new ExternalCommandData { Application = uiApp }, ref message, new ElementSet());
            }
            catch (Exception ex)
            {
                // Revit reports a command's exception and treats the command as failed.
                message = ex.ToString();
                result = Result.Failed;
            }
            if (!string.IsNullOrEmpty(message))
            {
                Console.WriteLine(message);
            }
            uiApp.Idle();
            // Revit undoes the changes of a command that did not succeed.
            if (result == Result.Succeeded && uiDoc.Document.IsModified)
            {
                uiDoc.Document.Save();
            }
            return (int)result;
        }
    }
}

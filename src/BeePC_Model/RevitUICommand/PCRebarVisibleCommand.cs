/*
 * Revit command that flips rebar visibility for each kind of precast element present in the
 * current selection. The precast instance found by GetSelectedPC only decides whether the command
 * runs. The kinds come from the family names of every selected family instance, so one run can
 * switch floors, beams, stairs, columns and walls together. Each flip goes through
 * PCRebarVisibleModel, and the dialog lists the new state for each kind.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_Model.CommonModel;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Linq;
using System.Text;

namespace BeePC_Model.RevitUICommand
{
    /// <summary>
    /// 钢筋显示/隐藏：对选中的预制构件所属的各类构件（板、梁、楼梯、柱、墙），切换文档中该类构件的钢筋显示。
    /// 全部显示时隐藏，否则显示；参数在 Revit 空闲时由外部事件写入
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class PCRebarVisibleCommand : IExternalCommand
    {
        private const string Title = "钢筋显示";

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            FamilyInstance fi = PCCommandUtils.GetSelectedPC(uiApp);
            if (fi == null)
            {
                TaskDialog.Show(Title, PCCommandUtils.SelectMessage);
                return Result.Cancelled;
            }

            Document doc = uiApp.ActiveUIDocument.Document;
            // Every selected family instance counts here, not only the one found by GetSelectedPC.
            var familyNames = uiApp.ActiveUIDocument.Selection.GetElementIds().Select(p => doc.GetElement(p)).OfType<FamilyInstance>()
                .Select(p => p.Symbol.FamilyName).ToList();
            PCRebarVisibleModel model = new PCRebarVisibleModel(uiApp, doc);
            StringBuilder report = new StringBuilder();
            if (familyNames.Any(p => FloorSelectionFilter.Names.Contains(p)))
            {
                // `!= true` maps null or false to true and true to false, so a kind whose state
                // reads as null becomes shown.
                model.IsRebarVisible_Floor = model.IsRebarVisible_Floor != true;
                // The report reads the state back from the model after the assignment.
                report.AppendLine($"板钢筋{(model.IsRebarVisible_Floor == true ? "显示" : "隐藏")}");
            }
            if (familyNames.Any(p => BeamSelectionFilter.Names.Contains(p)))
            {
                model.IsRebarVisible_Beam = model.IsRebarVisible_Beam != true;
                report.AppendLine($"梁钢筋{(model.IsRebarVisible_Beam == true ? "显示" : "隐藏")}");
            }
            if (familyNames.Any(p => StairSelectionFilter.Names.Contains(p)))
            {
                model.IsRebarVisible_Stair = model.IsRebarVisible_Stair != true;
                report.AppendLine($"楼梯钢筋{(model.IsRebarVisible_Stair == true ? "显示" : "隐藏")}");
            }
            if (familyNames.Any(p => ColumnSelectionFilter.Names.Contains(p)))
            {
                model.IsRebarVisible_Column = model.IsRebarVisible_Column != true;
                report.AppendLine($"柱钢筋{(model.IsRebarVisible_Column == true ? "显示" : "隐藏")}");
            }
            // Interior and exterior wall families share the single wall toggle.
            if (familyNames.Any(p => WallSelectionFilter.Names.Contains(p) || ExteriorWallSelectionFilter.Names.Contains(p)))
            {
                model.IsRebarVisible_Wall = model.IsRebarVisible_Wall != true;
                report.AppendLine($"墙钢筋{(model.IsRebarVisible_Wall == true ? "显示" : "隐藏")}");
            }
            // An empty report means no selected family name is in any list, for example when only
            // a balcony floor is selected.
            if (report.Length == 0)
            {
                report.AppendLine("所选构件没有钢筋显示设置");
            }
            TaskDialog.Show(Title, report.ToString());
            return Result.Succeeded;
        }
    }
}

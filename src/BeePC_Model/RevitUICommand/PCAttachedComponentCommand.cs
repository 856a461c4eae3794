/*
 * Revit command that reports the attached components already placed on the selected precast
 * element. It takes the first precast instance in the selection and picks a builder by which
 * selection filter's name list holds its family name. The builder gets a family-type entity from
 * PCCommandUtils, which opens its own initialising transaction (hence the manual transaction
 * mode). The builder then fills that entity's attached list from the element's concrete
 * sub-instance. The entity, seen through IBeePCHost, is written into a dialog with one line per
 * attached component.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Linq;
using System.Text;

namespace BeePC_Model.RevitUICommand
{
    /// <summary>
    /// 附属构件：读出选中的预制构件上已放置的附属构件（与构件管理器打开时相同：{Kind}ComponentManager.SetComponent）
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class PCAttachedComponentCommand : IExternalCommand
    {
        private const string Title = "附属构件";

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            FamilyInstance fi = PCCommandUtils.GetSelectedPC(commandData.Application);
            // With nothing suitable selected, the command tells the user and ends as Cancelled,
            // not Failed.
            if (fi == null)
            {
                TaskDialog.Show(Title, PCCommandUtils.SelectMessage);
                return Result.Cancelled;
            }

            string familyName = fi.Symbol.FamilyName;
            IBeePCHost host;
            // The first matching list wins, and a family name that is in none of these six lists
            // goes to the balcony-floor builder.
            if (BeamSelectionFilter.Names.Contains(familyName))
            {
                host = GetBeamAttacheds(fi);
            }
            else if (ColumnSelectionFilter.Names.Contains(familyName))
            {
                host = GetColumnAttacheds(fi);
            }
            else if (WallSelectionFilter.Names.Contains(familyName))
            {
                host = GetWallAttacheds(fi);
            }
            else if (StairSelectionFilter.Names.Contains(familyName))
            {
                host = GetStairAttacheds(fi);
            }
            else if (ExteriorWallSelectionFilter.Names.Contains(familyName))
            {
                host = GetExteriorWallAttacheds(fi);
            }
            else if (FloorSelectionFilter.Names.Contains(familyName))
            {
                host = GetFloorAttacheds(fi);
            }
            else
            {
                host = GetBalconyFloorAttacheds(fi);
            }

            StringBuilder report = new StringBuilder(PCCommandUtils.GetTitle(fi)).AppendLine();
            // GetAttacheds is enumerated here for the count and again by the loop below.
            report.AppendLine($"附属构件 {host.GetAttacheds().Count()} 个（位置为主体子构件坐标，mm）");
            foreach (IBeePCChild_Attached attached in host.GetAttacheds())
            {
                // Each line gives the family and type names of the attached component's symbol and
                // its position rounded to whole units, for example (1200, 0, 350).
                report.Append($"  {attached.SymbolCreator.Fs.FamilyName} {attached.SymbolCreator.Fs.Name} ({attached.BeePCXYZ.X:0}, {attached.BeePCXYZ.Y:0}, {attached.BeePCXYZ.Z:0})");
                // Instance parameters follow as " key=value" pairs with at most two decimals, so
                // 12.5 prints as 12.5 and 3 as 3. A component with no parameters still ends its
                // line.
                report.AppendLine(string.Concat(attached.InstanceParams.Select(p => $" {p.Key}={p.Value:0.##}")));
            }
            TaskDialog.Show(Title, report.ToString());
            return Result.Succeeded;
        }

        #region 各类构件

        /// <summary>
        /// The beam, wall, stair, exterior-wall, floor and balcony builders share one pattern:
        /// build the entity, then let that kind's component manager fill it from the sub-instance
        /// found through that kind's SubNames.
        /// </summary>
        private static IBeePCHost GetBeamAttacheds(FamilyInstance fi)
        {
            BeamFamilySymbolEnt ent = PCCommandUtils.GetBeamFamilySymbolEnt(fi);
            new BeamComponentManager(fi.Document).SetComponent(ent, PCCommandUtils.GetSubInstance(fi, BeamSelectionFilter.SubNames));
            return ent;
        }

        /// <summary>
        /// 柱没有构件管理器，只有附属构件生成器（与 PCViewModelUtils.GetColumnViewModel 相同）
        /// </summary>
        private static IBeePCHost GetColumnAttacheds(FamilyInstance fi)
        {
            ColumnFamilySymbolEnt ent = PCCommandUtils.GetColumnFamilySymbolEnt(fi);
            ColumnAttachedCreator creator = new ColumnAttachedCreator(fi.Document);
            // Clearing first leaves only what this read finds in the attached list, whatever the
            // entity held before.
            ent.ClearAttached();
            // Each component entity that the column creator's component creators read from the
            // column's sub-instance is added in turn.
            BeePCComponentCreator.GetAllComponentEntsFormPC(PCCommandUtils.GetSubInstance(fi, ColumnSelectionFilter.SubNames), ent, creator.ComponentCreators)
                .ForEach(p => ent.AddAttached(p));
            return ent;
        }

        private static IBeePCHost GetWallAttacheds(FamilyInstance fi)
        {
            WallFamilySymbolEnt ent = PCCommandUtils.GetWallFamilySymbolEnt(fi);
            new WallComponentManager(fi.Document).SetComponent(ent, PCCommandUtils.GetSubInstance(fi, WallSelectionFilter.SubNames));
            return ent;
        }

        private static IBeePCHost GetStairAttacheds(FamilyInstance fi)
        {
            StairFamilySymbolEnt ent = PCCommandUtils.GetStairFamilySymbolEnt(fi);
            new StairComponentManager(fi.Document).SetComponent(ent, PCCommandUtils.GetSubInstance(fi, StairSelectionFilter.SubNames));
            return ent;
        }

        private static IBeePCHost GetExteriorWallAttacheds(FamilyInstance fi)
        {
            ExteriorWallFamilySymbolEnt ent = PCCommandUtils.GetExteriorWallFamilySymbolEnt(fi);
            // The exterior-wall, floor and balcony entities receive the instance before
            // SetComponent runs. The beam, wall and stair paths do not set it.
            ent.SetFamilyInstance(fi);
            new ExteriorWallComponentManager(fi.Document).SetComponent(ent, PCCommandUtils.GetSubInstance(fi, ExteriorWallSelectionFilter.SubNames));
            return ent;
        }

        private static IBeePCHost GetFloorAttacheds(FamilyInstance fi)
        {
            FloorFamilySymbolEnt ent = PCCommandUtils.GetFloorFamilySymbolEnt(fi);
            ent.SetFamilyInstance(fi);
            new FloorComponentManager(fi.Document).SetComponent(ent, PCCommandUtils.GetSubInstance(fi, FloorSelectionFilter.SubNames));
            return ent;
        }

        private static IBeePCHost GetBalconyFloorAttacheds(FamilyInstance fi)
        {
            BalconyFloorFamilySymbolEnt ent = PCCommandUtils.GetBalconyFloorFamilySymbolEnt(fi);
            ent.SetFamilyInstance(fi);
            // Balcony sub-instances are looked up with BalconyFloorSelectionFilter.SubNames, a
            // list that Execute's dispatch does not consult.
            new BalconyFloorComponentManager(fi.Document).SetComponent(ent, PCCommandUtils.GetSubInstance(fi, BalconyFloorSelectionFilter.SubNames));
            return ent;
        }

        #endregion
    }
}

/*
 * Shared helpers for the commands: finding the selected precast instance and its concrete
 * sub-instance, formatting its title, and building each kind's family-type entity without a
 * dialog. Each Get…FamilySymbolEnt method creates one or more family entities for the instance's
 * family and passes them to Init. Init initialises them all inside one transaction and returns the
 * symbol entity whose type is the instance's own type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.RevitUICommand
{
    /// <summary>
    /// 命令共用：取选中的预制构件及其主体子构件，按族建立族类型参数实体（不经对话框的 ViewModel）
    /// </summary>
    internal static class PCCommandUtils
    {
        /// <summary>
        /// 选择为空或不含预制构件时的提示
        /// </summary>
        public const string SelectMessage = "请先选择一个预制构件";

        /// <summary>
        /// 当前选择中的第一个预制构件实例，没有时为 null
        /// </summary>
        public static FamilyInstance GetSelectedPC(UIApplication uiApp)
        {
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            // With no active UI document this returns null instead of throwing.
            if (uiDoc == null)
            {
                return null;
            }
            // Selection ids are walked in the order Revit returns them, and the first element that
            // is a family instance and passes IsBeePCElement is taken. Any other selected elements
            // are ignored.
            return uiDoc.Selection.GetElementIds().Select(p => uiDoc.Document.GetElement(p))
                .FirstOrDefault(p => p is FamilyInstance && PCViewModelUtils.Instance.IsBeePCElement(p)) as FamilyInstance;
        }

        /// <summary>
        /// 构件中放置附属构件的混凝土子构件（名称在 subNames 中）
        /// </summary>
        public static FamilyInstance GetSubInstance(FamilyInstance fi, List<string> subNames)
        {
            // Sub-components that are not family instances are skipped. The first one whose Name
            // is in subNames is returned, or null when none matches.
            return fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance)
                .FirstOrDefault(p => p != null && subNames.Contains(p.Name));
        }

        /// <summary>
        /// 构件的显示名：族名 类型名 (Id)
        /// </summary>
        public static string GetTitle(FamilyInstance fi)
        {
            // For example, type id 12345 gives "<family> <type> (Id 12345)".
            return $"{fi.Symbol.FamilyName} {fi.Symbol.Name} (Id {fi.Id.IntegerValue})";
        }

        #region 族类型参数实体（与各 ViewModel 的构造相同，ViewModel 为 null）

        public static BeamFamilySymbolEnt GetBeamFamilySymbolEnt(FamilyInstance fi)
        {
            Family family = fi.Symbol.Family;
            // 30003 and 30002 are the BeamTypeEnum values OrdinaryBeamWithConstructCast and
            // PrecastBeam. Both beam variants of the family are initialised, and the instance's
            // type is searched across both.
            return Init(fi.Symbol, new BeamFamilyEnt(fi.Document, family, 30003, null), new BeamFamilyEnt(fi.Document, family, 30002, null));
        }

        public static ColumnFamilySymbolEnt GetColumnFamilySymbolEnt(FamilyInstance fi)
        {
            return Init(fi.Symbol, new ColumnFamilyEnt(fi.Document, fi.Symbol.Family, null));
        }

        public static StairFamilySymbolEnt GetStairFamilySymbolEnt(FamilyInstance fi)
        {
            return Init(fi.Symbol, new StairFamilyEnt(fi.Document, fi.Symbol.Family));
        }

        public static WallFamilySymbolEnt GetWallFamilySymbolEnt(FamilyInstance fi)
        {
            Document doc = fi.Document;
            Family family = fi.Symbol.Family;
            // The first name in WallSelectionFilter.Names gets only the no-opening variant. Every
            // other wall family gets the three opening variants.
            if (family.Name == WallSelectionFilter.Names[0])
            {
                return Init(fi.Symbol, new WallFamilyEnt(doc, family, "无洞口内墙", null));
            }
            return Init(fi.Symbol, new WallFamilyEnt(doc, family, "固定门垛内墙", null), new WallFamilyEnt(doc, family, "中间洞口内墙", null), new WallFamilyEnt(doc, family, "刀把内墙", null));
        }

        public static ExteriorWallFamilySymbolEnt GetExteriorWallFamilySymbolEnt(FamilyInstance fi)
        {
            Document doc = fi.Document;
            Family family = fi.Symbol.Family;
            // Same split as the interior wall: the first exterior-wall family name gets the
            // no-opening panel, and any other gets the one-opening and two-opening panels.
            if (family.Name == ExteriorWallSelectionFilter.Names[0])
            {
                return Init(fi.Symbol, new ExteriorWallFamilyEnt(doc, family, "无洞口外墙板", null));
            }
            return Init(fi.Symbol, new ExteriorWallFamilyEnt(doc, family, "一个洞口外墙板", null), new ExteriorWallFamilyEnt(doc, family, "两个洞口外墙板", null));
        }

        public static FloorFamilySymbolEnt GetFloorFamilySymbolEnt(FamilyInstance fi)
        {
            return Init(fi.Symbol, new FloorFamilyEnt(fi.Document, fi.Symbol.Family));
        }

        public static BalconyFloorFamilySymbolEnt GetBalconyFloorFamilySymbolEnt(FamilyInstance fi)
        {
            Document doc = fi.Document;
            Family family = fi.Symbol.Family;
            // Three balcony entities with differing argument pairs are initialised together, and
            // the instance's type is searched across all three.
            return Init(fi.Symbol, new BalconyFloorFamilyEnt(doc, family, 1, 1), new BalconyFloorFamilyEnt(doc, family, 1, 0), new BalconyFloorFamilyEnt(doc, family, 2, 0));
        }

        /// <summary>
        /// 在事务中初始化族实体（读入族类型参数，可能重命名族类型），返回 fs 的族类型参数实体；
        /// 失败时抛出 TransactionUtils.LastError
        /// </summary>
        private static T Init<T>(FamilySymbol fs, params BeePCFamilyEnt<T>[] familyEnts) where T : class, IBeePCFamilySymbolEnt
        {
            // All entities are initialised in one transaction. A false result from
            // InvokeTransaction becomes a throw of the stored TransactionUtils.LastError, so
            // callers get an exception instead of a returned entity.
            if (!fs.Document.InvokeTransaction("初始化", () =>
            {
                foreach (var item in familyEnts)
                {
                    item.Init();
                }
            }))
            {
                throw TransactionUtils.LastError;
            }
            // Each family entity enumerates its symbol entities. The one whose Fs has the
            // instance's type id is returned, or null when none matches.
            return familyEnts.SelectMany(p => p).FirstOrDefault(p => p.Fs.Id == fs.Id);
        }

        #endregion
    }
}

/*
 * Limits interactive picking to family instances whose family name is in a per-kind list. Each
 * subclass keeps static Names (main family names) and SubNames (nested concrete families), and
 * gives its Names to the base class through FamilyNames. PCSelectionFilter joins every kind's
 * Names so that one list matches any prefab component. Picking by reference is always refused, so
 * only whole elements can be chosen.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 按族名选择预制构件的过滤器基类。
    /// Names 为族库中主体族的族名；SubNames 为主体族内嵌套的混凝土子构件（族名与类型名相同），附属构件放在它的面上。
    /// </summary>
    public abstract class BeePCSelectionFilter : ISelectionFilter
    {
        /// <summary>
        /// The list that AllowElement checks. Every subclass here returns its own static Names.
        /// </summary>
        protected abstract List<string> FamilyNames { get; }

        public bool AllowElement(Element elem)
        {
            // The check is an exact, case-sensitive match on the family name, not the type name.
            // Elements that are not family instances are rejected. For example, a "叠合板" instance
            // passes FloorSelectionFilter but fails BeamSelectionFilter.
            return elem is FamilyInstance fi && FamilyNames.Contains(fi.Symbol.FamilyName);
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            // Returning false rejects every face, edge or point reference.
            return false;
        }
    }

    /// <summary>
    /// 叠合板
    /// </summary>
    public class FloorSelectionFilter : BeePCSelectionFilter
    {
        /// <summary>
        /// These static lists are mutable and shared by every instance of the filter, so adding a
        /// name changes what all of them accept at once.
        /// </summary>
        public static List<string> Names { get; } = new List<string> { "叠合板" };
        public static List<string> SubNames { get; } = new List<string> { "叠合板混凝土" };
        protected override List<string> FamilyNames => Names;
    }

    /// <summary>
    /// 叠合梁
    /// </summary>
    public class BeamSelectionFilter : BeePCSelectionFilter
    {
        public static List<string> Names { get; } = new List<string> { "叠合梁" };
        public static List<string> SubNames { get; } = new List<string> { "叠合梁混凝土" };
        protected override List<string> FamilyNames => Names;
    }

    /// <summary>
    /// 预制柱
    /// </summary>
    public class ColumnSelectionFilter : BeePCSelectionFilter
    {
        public static List<string> Names { get; } = new List<string> { "预制柱" };
        public static List<string> SubNames { get; } = new List<string> { "预制柱混凝土" };
        protected override List<string> FamilyNames => Names;
    }

    /// <summary>
    /// 预制楼梯
    /// </summary>
    public class StairSelectionFilter : BeePCSelectionFilter
    {
        public static List<string> Names { get; } = new List<string> { "预制楼梯" };
        public static List<string> SubNames { get; } = new List<string> { "预制楼梯混凝土" };
        protected override List<string> FamilyNames => Names;
    }

    /// <summary>
    /// 阳台板
    /// </summary>
    public class BalconyFloorSelectionFilter : BeePCSelectionFilter
    {
        public static List<string> Names { get; } = new List<string> { "阳台板" };
        public static List<string> SubNames { get; } = new List<string> { "阳台板混凝土" };
        protected override List<string> FamilyNames => Names;
    }

    /// <summary>
    /// 内墙：Names[0] 无洞口内墙，Names[1] 含各种门洞的内墙
    /// </summary>
    public class WallSelectionFilter : BeePCSelectionFilter
    {
        /// <summary>
        /// Callers choose the wall kind by index, so the order of the two names carries meaning.
        /// </summary>
        public static List<string> Names { get; } = new List<string> { "无洞口内墙", "固定门垛内墙" };
        public static List<string> SubNames { get; } = new List<string> { "内墙混凝土" };
        protected override List<string> FamilyNames => Names;
    }

    /// <summary>
    /// 外墙：Names[0] 无洞口外墙板，Names[1] 一个或两个洞口的外墙板
    /// </summary>
    public class ExteriorWallSelectionFilter : BeePCSelectionFilter
    {
        /// <summary>
        /// As with walls, index 0 is the wall board with no opening and index 1 is the one with
        /// openings.
        /// </summary>
        public static List<string> Names { get; } = new List<string> { "无洞口外墙板", "一个洞口外墙板" };
        public static List<string> SubNames { get; } = new List<string> { "外墙混凝土" };
        protected override List<string> FamilyNames => Names;
    }

    /// <summary>
    /// 全部预制构件
    /// </summary>
    public static class PCSelectionFilter
    {
        /// <summary>
        /// ToList copies the names once, when the class is first used, in the order floor, beam,
        /// column, stair, balcony, wall, exterior wall, giving 9 entries. Names added to a subclass
        /// list afterwards do not appear here.
        /// </summary>
        public static List<string> Names { get; } = FloorSelectionFilter.Names
            .Concat(BeamSelectionFilter.Names)
            .Concat(ColumnSelectionFilter.Names)
            .Concat(StairSelectionFilter.Names)
            .Concat(BalconyFloorSelectionFilter.Names)
            .Concat(WallSelectionFilter.Names)
            .Concat(ExteriorWallSelectionFilter.Names)
            .ToList();
    }
}

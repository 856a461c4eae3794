/*
 * Holds the rebar-visibility flag of one precast family instance by its element id rather than by
 * keeping the instance. The constructor classifies the instance by matching its family name
 * against the selection filters' name lists and then reads the flag. ReloadParams can re-read the
 * flag later. SaveParams looks the element up again in a given document and writes the current
 * value, so the flag can be edited in between and saved once.
 */
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.CommonModel;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 一个预制构件实例的钢筋显示状态，保存在实例参数“钢筋可见性”（1 显示，0 隐藏）中
    /// </summary>
    public class PCInstanceEnt
    {
        /// <summary>
        /// 控制构件内钢筋显示的实例参数
        /// </summary>
        public const string RebarVisibleParamName = "钢筋可见性";

        public PCInstanceEnt(FamilyInstance fi)
        {
            ElementId = fi.Id;
            // Classification runs only here, so PCInstanceType keeps the kind the family had when
            // this object was built.
            PCInstanceType = GetPCInstanceType(fi.Symbol.FamilyName);
            ReloadParams(fi);
        }

        public ElementId ElementId { get; }

        /// <summary>
        /// 构件类别，由族名确定（阳台板等无对应类别的为 Null）
        /// </summary>
        public PCInstanceTypeENUM PCInstanceType { get; }

        public bool IsRebarVisible { get; set; }

        /// <summary>
        /// 从实例重新读取显示状态；族中没有该参数时视为显示
        /// </summary>
        public void ReloadParams(FamilyInstance fi)
        {
            Parameter parameter = fi.GetParameters(RebarVisibleParamName).FirstOrDefault();
            // A missing parameter counts as visible, and any non-zero integer counts as visible,
            // not only 1.
            IsRebarVisible = parameter == null || parameter.AsInteger() != 0;
        }

        /// <summary>
        /// 把显示状态写回实例，需在事务中调用
        /// </summary>
        public void SaveParams(Document doc)
        {
            Element element = doc.GetElement(ElementId);
            element.SetParamValue(RebarVisibleParamName, IsRebarVisible ? 1 : 0);
        }

        /// <summary>
        /// Checks run in a fixed order and the first list that holds the name wins. Both wall lists
        /// give Wall, and a name found in none of the lists gives Null.
        /// </summary>
        private static PCInstanceTypeENUM GetPCInstanceType(string familyName)
        {
            if (FloorSelectionFilter.Names.Contains(familyName))
            {
                return PCInstanceTypeENUM.Floor;
            }
            if (BeamSelectionFilter.Names.Contains(familyName))
            {
                return PCInstanceTypeENUM.Beam;
            }
            if (StairSelectionFilter.Names.Contains(familyName))
            {
                return PCInstanceTypeENUM.Stair;
            }
            if (ColumnSelectionFilter.Names.Contains(familyName))
            {
                return PCInstanceTypeENUM.Column;
            }
            if (WallSelectionFilter.Names.Contains(familyName) || ExteriorWallSelectionFilter.Names.Contains(familyName))
            {
                return PCInstanceTypeENUM.Wall;
            }
            return PCInstanceTypeENUM.Null;
        }
    }
}

/*
 * Holds one component shown in the crane placement and non-precast area view. It stores the
 * component's size text, Revit XYZ location, angle, code and row index, plus a ComType that
 * selects its icon.
 */
using Autodesk.Revit.DB;
using BeePC_Model.PCDataModel.DetailTable;

namespace BeePC_Model.IxvirioUIModel.ReportModel
{
    /// <summary>
    /// 起重机入模和非预制区构件
    /// </summary>
    public class PCAndCastInPlaceCom
    {
        public string ComLong { get; set; }

        public string ComWidth { get; set; }

        public XYZ Location { get; set; }

        public int Angle { get; set; }

        public string Code { get; set; }

        public int RowIndex { get; set; }

        /// <summary>
        /// 预制构件是1，非预制区构件是2，通过这个值区分显示图标
        /// </summary>
        public int ComType { get; set; }
    }
}

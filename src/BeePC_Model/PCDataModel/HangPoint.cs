/*
 * Holds an origin, an integer type and a list of lines. The list starts empty rather than null but
 * can be replaced through its setter.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BeePC_Model.PCDataModel
{
    public class HangPoint
    {
        public XYZ Orgion { get; set; }

        public int HangPointType { get; set; }
        public List<Line> StrengLines
        {
            get
            {
                return _strengLines;
            }

            set
            {
                _strengLines = value;
            }
        }

        List<Line> _strengLines = new List<Line>();
        /// <summary>
        /// 构造函数
        /// </summary>
        public HangPoint() { }
    }
}

/*
 * Describes one stairs rebar for a preview: its type and number, which RebarName combines into a
 * label, several segment lengths, and the points that outline its shape.
 */
using BeePC_Model.PCDataModel.DetailTable;
using System.Collections.Generic;
using System.Windows;

namespace BeePC_Model.IxvirioUIModel.StairsUIModel
{
    //楼梯钢筋预览
    public class StairsRebarImageInfo
    {
        //楼梯ID
        public int ElementId { get; set; }

        //钢筋类型
        public StairsRebar RebarType { get; set; }

        //钢筋名称
        public string RebarName
        {
            // The label is a two-letter prefix chosen by RebarType, then a dash and Number.
            // StrongRebar with Number 1 gives "XQ-1" and TopVerRebar with 3 gives "SZ-3", and a
            // type without a case gives an empty string.
            get
            {
                switch (RebarType)
                {
                    case StairsRebar.EdgeStrongRebar:
                        return $"BQ-{Number}";
                    case StairsRebar.StrongRebar:
                        return $"XQ-{Number}";
                    case StairsRebar.HighPointStrongRebar:
                        return $"DQ-{Number}";
                    case StairsRebar.ButtomVerRebar:
                        return $"XZ-{Number}";
                    case StairsRebar.TopVerRebar:
                        return $"SZ-{Number}";
                    case StairsRebar.EdgeVerRebar:
                        return $"BZ-{Number}";
                    case StairsRebar.EdgeFillRebar:
                        return $"BG-{Number}";
                    case StairsRebar.TopButtomDistributeRebar:
                        return $"FB-{Number}";
                    default:
                        return "";
                }
            }
        }

        //钢筋编号，如：1
        public int Number { get; set; }

        /// <summary>
        /// The caller sets the segment lengths as plain integers, and nothing here checks or sums
        /// them.
        /// </summary>
        public int LeftEdgeLength { get; set; }

        public int LeftVerLength { get; set; }

        public int Length { get; set; }

        public int RightVerLength { get; set; }

        public int RightEdgeLength { get; set; }

        public int Protrudlength { get; set; }

        //构造钢筋形状的所有点位
        public List<Point> PointSet { get; set; }
    }
}

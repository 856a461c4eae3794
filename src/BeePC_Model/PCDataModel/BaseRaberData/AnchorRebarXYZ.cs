using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.BaseRaberData
{
    /// <summary>
    /// Points and tail settings for one end of a bar that carries an anchor plate.
    /// </summary>
    public class AnchorRebarXYZ
    {
        /// <summary>
        /// 锚盘中心
        /// </summary>
        public XYZ AnchorPt { get; set; }


        /// <summary>
        /// 拉梁筋水平伸进处的坐标
        /// </summary>
        public XYZ RebarPt { get; set; }
        /// <summary>
        /// 伸出点
        /// </summary>
        public XYZ RebarOutPt { get; set; }

        /// <summary>
        /// 该条UBar的实际伸出长度，从外墙面算起
        /// </summary>
        public int OutType { get; set; }

        /// <summary>
        /// 该条UBar的实际尾线夹角
        /// 0，90
        /// </summary>
        public double LastAngel { get; set; }

        /// <summary>
        /// 该条UBar的尾线长度
        /// </summary>
        public double LastRaberLength { get; set; }

        /// <summary>
        /// The diameter of the bottom bar that this end is positioned against.
        /// </summary>
        public double bottomRebarDia { get; set; }

        public double EndLength { get; set; }
    }
}

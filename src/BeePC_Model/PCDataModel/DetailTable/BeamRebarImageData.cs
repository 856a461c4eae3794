/*
 * Holds, as plain settable properties with no logic of their own, the numbers that describe one
 * beam rebar for its drawing: the bar's element id, type and name; length-and-angle pairs for the
 * segments at each end support, with the beam width between the two groups; and the diameter,
 * stirrup sizes and support sizes. ImageLineInfo carries a single length-and-angle pair on its
 * own.
 */
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_Model.IxvirioUIModel;
using System.Windows;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_BaseModel.CommonModel;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BeamRebarImageData
    {
        public int ElementId { get; set; }

        public BeamRebarType RebarType
        { get; set; }

        public string RebarName /*长筋 上铁 架立筋 下铁*/
        { get; set; }

        #region 左侧端支座
        /// <summary>
        /// The left end is declared as edge, protrude, then oblique, while the right end lists the
        /// same kinds in mirror order (oblique, protrude, edge), so each segment kind sits at the
        /// same distance from BeamWidth on either side.
        /// </summary>
        public double LeftEdgeLength
        { get; set; }

        public double LeftEdgeAngle
        { get; set; }

        public double LeftProtrudLength
        { get; set; }

        public double LeftProtrudAngle
        { get; set; }

        public double LeftObliqueLength
        { get; set; }

        public double LeftObliqueAngle
        { get; set; }
        #endregion

        /// <summary>
        /// Declared between the left and right support groups, matching the mirrored layout of the
        /// segment pairs around it.
        /// </summary>
        public double BeamWidth
        { get; set; }

        #region 右侧端支座
        public double RightObliqueLength
        { get; set; }

        public double RightObliqueAngle
        { get; set; }

        public double RightProtrudLength
        { get; set; }

        public double RightProtrudAngle
        { get; set; }

        public double RightEdgeLength
        { get; set; }

        public double RightEdgeAngle
        { get; set; }
        #endregion

        /// <summary>
        /// Also used as Dia-like data for the drawing; nothing here links it to any other property,
        /// so callers must fill it separately.
        /// </summary>
        public double RebarDiameter
        { get; set; }

        /// <summary>
        /// 配筋长
        /// </summary>
        public double LaRebarLength { get; set; }

        /// <summary>
        /// 箍筋生成方式
        /// </summary>
        public int GuRebarType { get; set; }

        /// <summary>
        /// 箍筋宽
        /// </summary>
        public double GuWidth { get; set; }

        /// <summary>
        /// 箍筋高
        /// </summary>
        public double GuHight { get; set; }

        /// <summary>
        /// 左端支座宽
        /// </summary>
        public double XlengthL { get; set; }

        /// <summary>
        /// 左端支座高
        /// </summary>
        public double ZlengthL { get; set; }

        /// <summary>
        /// 右端支座宽
        /// </summary>
        public double XlengthR { get; set; }

        /// <summary>
        /// 右端支座高
        /// </summary>
        public double ZlengthR { get; set; }
    }

    /// <summary>
    /// 图片绘制数据
    /// </summary>
    public class ImageLineInfo
    {
        /// <summary>
        /// The angle is stored alongside the length with no stated unit; nothing here converts
        /// either value.
        /// </summary>
        public double Length { get; set; }

        public double Angle { get; set; }

        /// <summary>
        /// The constructor sets nothing, so both Length and Angle start at 0 until assigned.
        /// </summary>
        public ImageLineInfo() { }
    }
}

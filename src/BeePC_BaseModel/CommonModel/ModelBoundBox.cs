using Autodesk.Revit.DB;

namespace BeePC_BaseModel.CommonModel
{
    /// <summary>
    /// 构件的三维包围盒（英尺）。角点名称三个字母依次为：
    /// B/T 底面/顶面（沿高度方向），L/R 左/右（沿构件X方向），D/U 平面图中的下/上（沿构件Y方向）
    /// </summary>
    public class ModelBoundBox
    {
        /// <summary>
        /// 由底面四个角点和高度构建，底面角点顺序：起点、+X、+X+Y、+Y
        /// </summary>
        /// <param name="bldPt">底面左下</param>
        /// <param name="brdPt">底面右下</param>
        /// <param name="bruPt">底面右上</param>
        /// <param name="bluPt">底面左上</param>
        /// <param name="height">高度</param>
        /// <param name="vecZ">高度方向，默认竖直向上</param>
        public ModelBoundBox(XYZ bldPt, XYZ brdPt, XYZ bruPt, XYZ bluPt, double height, XYZ vecZ = null)
        {
            XYZ up = (vecZ ?? XYZ.BasisZ) * height;
            BLDPt = bldPt;
            BRDPt = brdPt;
            BRUPt = bruPt;
            BLUPt = bluPt;
            TLDPt = bldPt + up;
            TRDPt = brdPt + up;
            TRUPt = bruPt + up;
            TLUPt = bluPt + up;
        }

        /// <summary>
        /// 底面左下
        /// </summary>
        public XYZ BLDPt { get; }

        /// <summary>
        /// 底面右下
        /// </summary>
        public XYZ BRDPt { get; }

        /// <summary>
        /// 底面右上
        /// </summary>
        public XYZ BRUPt { get; }

        /// <summary>
        /// 底面左上
        /// </summary>
        public XYZ BLUPt { get; }

        /// <summary>
        /// 顶面左下
        /// </summary>
        public XYZ TLDPt { get; }

        /// <summary>
        /// 顶面右下
        /// </summary>
        public XYZ TRDPt { get; }

        /// <summary>
        /// 顶面右上
        /// </summary>
        public XYZ TRUPt { get; }

        /// <summary>
        /// 顶面左上
        /// </summary>
        public XYZ TLUPt { get; }
    }
}

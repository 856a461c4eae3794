using Autodesk.Revit.DB;

namespace BeePC_BaseModel
{
    /// <summary>
    /// 子构件在宿主构件中的定位点（毫米）
    /// </summary>
    public class BeePCXYZ
    {
        public BeePCXYZ(XYZ xyz)
        {
            XYZ = xyz;
        }

        /// <summary>
        /// 定位点
        /// </summary>
        public XYZ XYZ { get; }

        /// <summary>
        /// 定位点的X坐标
        /// </summary>
        public double X
        {
            get { return XYZ.X; }
        }

        /// <summary>
        /// 定位点的Y坐标
        /// </summary>
        public double Y
        {
            get { return XYZ.Y; }
        }

        /// <summary>
        /// 定位点的Z坐标
        /// </summary>
        public double Z
        {
            get { return XYZ.Z; }
        }
    }
}

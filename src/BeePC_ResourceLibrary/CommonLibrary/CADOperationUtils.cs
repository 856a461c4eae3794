using Autodesk.Revit.DB;
using Point = System.Windows.Point;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// Revit 与二维图形之间的坐标转换
    /// </summary>
    public static class CADOperationUtils
    {
        /// <summary>
        /// 取 XYZ 的 X、Y 为二维点
        /// </summary>
        public static Point ToPoint(XYZ xyz)
        {
            return new Point(xyz.X, xyz.Y);
        }
    }
}

using Autodesk.Revit.DB;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 随 Revit 版本而变的 API 调用
    /// </summary>
    public static class RevitVersionCode
    {
        /// <summary>
        /// 由法向和原点创建平面
        /// </summary>
        public static Plane CreatePlane(XYZ normal, XYZ origin)
        {
            return Plane.CreateByNormalAndOrigin(normal, origin);
        }
    }
}

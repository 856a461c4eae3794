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
        public static Plane CreatePlane(this XYZ normal, XYZ origin)
        {
            return Plane.CreateByNormalAndOrigin(normal, origin);
        }

        /// <summary>
        /// 实例的法向（基于面的实例即所在面的法向）：实例坐标系的 Z 轴
        /// </summary>
        public static XYZ GetFamilyInstanceNormal(this FamilyInstance fi)
        {
            return fi.GetTotalTransform().BasisZ;
        }

        /// <summary>
        /// 文档版本（实例方法形式，转到 Document.GetDocumentVersion）
        /// </summary>
        public static DocumentVersion GetDocumentVersion(this Document doc)
        {
            return Document.GetDocumentVersion(doc);
        }
    }
}

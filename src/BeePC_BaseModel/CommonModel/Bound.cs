/*
 * Holds the four corners of a rectangle and turns them into a closed loop of four lines. The loop
 * uses the corners either as given or after each corner is projected onto a plane. Both profile
 * methods take the corners in GetVertexs order and build the loop with CreateProfile.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BeePC_BaseModel.CommonModel
{
    /// <summary>
    /// 由四个角点定义的矩形边界（英尺），如板、洞口的轮廓
    /// </summary>
    public class Bound
    {
        public Bound(XYZ ltPoint, XYZ lbPoint, XYZ rtPoint, XYZ rbPoint)
        {
            LTpoint = ltPoint;
            LBpoint = lbPoint;
            RTpoint = rtPoint;
            RBpoint = rbPoint;
        }

        /// <summary>
        /// 左上角点
        /// </summary>
        public XYZ LTpoint { get; }

        /// <summary>
        /// 左下角点
        /// </summary>
        public XYZ LBpoint { get; }

        /// <summary>
        /// 右上角点
        /// </summary>
        public XYZ RTpoint { get; }

        /// <summary>
        /// 右下角点
        /// </summary>
        public XYZ RBpoint { get; }

        /// <summary>
        /// 四个角点，顺序 左下、右下、右上、左上
        /// </summary>
        public IEnumerable<XYZ> GetVertexs()
        {
            // This order sets the edge order of both profiles, so changing it changes which line
            // comes first in the CurveArray.
            return new List<XYZ> { LBpoint, RBpoint, RTpoint, LTpoint };
        }

        /// <summary>
        /// 闭合轮廓：左下→右下→右上→左上→左下
        /// </summary>
        public CurveArray GetProfile()
        {
            return CreateProfile(new List<XYZ>(GetVertexs()));
        }

        /// <summary>
        /// 投影到 <paramref name="plane"/> 上的闭合轮廓：左下→右下→右上→左上→左下
        /// </summary>
        public CurveArray GetProfile(Plane plane)
        {
            List<XYZ> points = new List<XYZ>();
            foreach (XYZ point in GetVertexs())
            {
                // Subtracts the corner's signed distance along the unit normal: a corner 2 ft
                // above a horizontal plane through the origin lands at Z=0.
                points.Add(point - plane.Normal * (point - plane.Origin).DotProduct(plane.Normal));
            }
            return CreateProfile(points);
        }

        private static CurveArray CreateProfile(List<XYZ> points)
        {
            CurveArray profile = new CurveArray();
            for (int i = 0; i < points.Count; i++)
            {
                // The modulo wraps the last index back to 0 and closes the loop, so with 4 points
                // i=3 joins point 3 to point 0. Line.CreateBound throws when two consecutive
                // points coincide, including corners that collapse onto each other after
                // projection.
                profile.Append(Line.CreateBound(points[i], points[(i + 1) % points.Count]));
            }
            return profile;
        }
    }
}

/*
 * Pairs a set of detail curves with the line style they are drawn in. Both are fixed by the
 * constructor and neither is checked, and DottedCurveTag passes a null style.
 */
using Autodesk.Revit.DB;

namespace BeePC_BraleNo_UI.AtlaView.ViewAssists
{
    /// <summary>
    /// 详图上用同一线样式画的一组线（英尺）
    /// </summary>
    public class CurveTag
    {
        public CurveTag(CurveArray curves, GraphicsStyle graphicsStyle)
        {
            Curves = curves;
            GraphicsStyle = graphicsStyle;
        }

        /// <summary>
        /// 线
        /// </summary>
        public CurveArray Curves { get; }

        /// <summary>
        /// 线样式
        /// </summary>
        public GraphicsStyle GraphicsStyle { get; }
    }
}

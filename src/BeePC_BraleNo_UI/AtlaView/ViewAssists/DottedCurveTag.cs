/*
 * A CurveTag whose GraphicsStyle is always null; the subtype itself marks the curves as dotted.
 */
using Autodesk.Revit.DB;

namespace BeePC_BraleNo_UI.AtlaView.ViewAssists
{
    /// <summary>
    /// 详图上用虚线画的一组线（英尺），不带线样式
    /// </summary>
    public class DottedCurveTag : CurveTag
    {
        public DottedCurveTag(CurveArray curves) : base(curves, null)
        {
        }
    }
}

/*
 * Abstract base for rebar detail classes: the constructor gets a red curve graphics style for the
 * given document from DrawDetailAssists and stores it in _graphicStyle for subclasses to draw
 * with.
 */
using Autodesk.Revit.DB;
using BeePC_BraleNo_UI.Assists.ViewAssists;

namespace BeePC_Model.PCDataModel.DetailTable
{
    /// <summary>
    /// 配筋详图的钢筋类
    /// </summary>
    public abstract class AbsRebarImage
    {
        /// <summary>
        /// 画详图的模型(3D)
        /// </summary>
        protected GraphicsStyle _graphicStyle;
        protected AbsRebarImage(Document doc)
        {
            //红色线
            _graphicStyle = DrawDetailAssists.NewCurveGraphicsStyle(doc, new Color(245, 28, 3), 3, "明细表红线");
        }
    }
}

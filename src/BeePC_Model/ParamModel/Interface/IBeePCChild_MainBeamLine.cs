/*
 * Main axis of a balcony beam: a segment plus a turn point and a side flag.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 阳台梁主轴
    /// </summary>
    public interface IBeePCChild_MainBeamLine : IBeePCChild
    {
        /// <summary>
        /// 线段
        /// </summary>
        BeePCLine BeePCLine { get; }

        XYZ TurnXYZ { get; }
        bool IsLeft { get; }
    }
}

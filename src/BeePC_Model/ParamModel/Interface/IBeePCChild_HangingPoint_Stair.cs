/*
 * Stair hanging point with an ID. It gives distances from the element center line to the drawing's
 * four edges, a position code, and a start point.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_HangingPoint_Stair : IBeePCChild_HaveID
    {
        double vertical1Height { get; }//构件中心线到图纸顶部距离
        double vertical2Height { get; }//构件中心线到图纸底部距离
        double horizontal1 { get; }//构件中心线到图纸右侧距离
        double horizontal2 { get; }//构件中心线到图纸左侧距离
        int positionPoint { get; }//构件位置，斜线上1=0，右侧=1，左侧=-1

        /// <summary>
        /// 构件
        /// </summary>
        XYZ XYZ_Start { get; }
    }
}

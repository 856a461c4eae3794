/*
 * Lacing bar with an ID between two points. It has a diameter, a bend angle, an end length, an int
 * direction and an int orientation flag.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Lacing : IBeePCChild_HaveID
    {
        XYZ XYZ1 { get; }
        XYZ XYZ2 { get; }
        double Diameter { get; }
        double Angle { get; }//弯曲度数 
        double EndLength { get; }
        int Direction { get; }
        int IsHorizontal { get; }//1=Hor// 0=Ver//拉筋横向还是竖向放置-支持墙和结构柱-1=横向 0=纵向
    }
}

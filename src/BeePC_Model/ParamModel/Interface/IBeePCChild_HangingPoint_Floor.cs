/*
 * Floor hanging point with an ID: a settable type, a position, the ring diameter, an orientation
 * flag, a flag for drawing strengthening bars, and its input-type entity.
 */
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 吊钉/吊环 Floor
    /// </summary>
    public interface IBeePCChild_HangingPoint_Floor : IBeePCChild_HaveID
    {
        HangingPointTypeENUM HangingPointType { get; set; }
        BeePCXYZ BeePCXYZ { get; }

        double Ring_Diameter { get; }

        bool IsVertical { get; }//横竖

        bool DrawStrengthRaber { get; }

        FloorFamilySymbolEnt.PointEntTemp PointEnt { get; }//吊点录入类型设置 
    }
}

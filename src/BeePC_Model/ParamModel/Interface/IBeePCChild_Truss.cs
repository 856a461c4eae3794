/*
 * Defines where a truss sits among upper and lower groups, and the read-only contract for one
 * truss child. The child carries its line, width and height, top, bottom and secondary rebar
 * diameters, and step length. It also has per-side out, protection and distance values, a
 * selectable flag and its location group.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// Implicit values run Up1=0, Up2=1, Up3=2, Down3=3, Down2=4, Down1=5, Unknow=6. A value below
    /// Down3 is therefore an upper group, and the two group 3 entries sit next to each other.
    /// </summary>
    public enum TrussLocationType
    {
        Up1,  // 第1组
        Up2,  // 第2组
        Up3,  // 第3组

        Down3, // 第3组
        Down2, // 第2组
        Down1, // 第1组

        Unknow, // 不属于上下组
    }
    public interface IBeePCChild_Truss : IBeePCChild_HaveID
    {
        BeePC_BaseModel.BeePCLine BeePCLine { get; }
        double TrussWidth { get; }
        double TrussHeight { get; }
        double TrussRebarDiameter_Top { get; }
        double TrussRebarDiameter_Bottom { get; }
        double TrussFuRebarDiameter { get; }
        double TrussStepLength { get; }
        double OutLength_Left { get; }
        double OutLength_Right { get; }
        double ProtectThickness_Left { get; }
        double ProtectThickness_Right { get; }

        /// <summary>
        /// 总长度
        /// </summary>
        double Distance_Left { get; }
        double Distance_Right { get; }

        /// <summary>
        /// 是否可选中
        /// </summary>
        bool Selectable { get; }
        TrussLocationType TrussLocationType { get; }
    }
}

/*
 * Anchor bar on the balcony front view. It is a line with a diameter and a bend radius, plus
 * per-end hook flags, out lengths and hook-line lengths. Only the two out types are settable.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// BalconyCement_Front上的锚筋
    /// </summary>
    public interface IBeePCChild_BalconyRebar : IBeePCChild_HaveID
    {
        BeePCLine BeePCLine { get; }
        double Diameter { get; }
        double TurnRadius { get; }
        bool HasStartHook { get; }
        bool HasEndHook { get; }
        double StartOutLength { get; }
        double EndOutLength { get; }
        double StartHookLineLength { get; }
        double EndHookLineLength { get; }

        int StartOutType { get; set; }
        int EndOutType { get; set; }
    }
}

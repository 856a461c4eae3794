/*
 * Read-only contract for a rebar child: one BeePCLine, a diameter, and two independent boolean
 * hook flags, IsHook1 and IsHook2.
 */
namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 筋
    /// </summary>
    public interface IBeePCChild_Rebar : IBeePCChild_HaveID
    {
        BeePC_BaseModel.BeePCLine BeePCLine { get; }
        /// <summary>
        /// 有钩、无钩
        /// </summary>
        bool IsHook1 { get; }
        bool IsHook2 { get; }
        double Diameter { get; }
    }

}

/*
 * Extends IBeePCChild_Rebar and redeclares BeePCLine and Diameter, which a single public member
 * each satisfies; OutType is the only settable member.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_RebarV_Wall :  IBeePCChild_Rebar, IBeePCChild_HaveID
    {
        BeePC_BaseModel.BeePCLine BeePCLine { get; }
        double OutLength { get; }
        double Diameter { get; }
        int OutType { get; set; }
        double HookLength { get; }
        int BothendsType { get; }
    }
}

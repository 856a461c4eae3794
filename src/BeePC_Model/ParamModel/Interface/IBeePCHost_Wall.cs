/*
 * Wall host that adds only a hoist ring setting getter to IBeePCHost.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCHost_Wall : IBeePCHost
    {
        IBeePCChild_Hoist_RingSetting GetHoist_RingSetting();
    }
}

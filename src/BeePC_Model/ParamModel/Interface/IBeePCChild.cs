/*
 * Root contract for child elements: each one reports its kind code and its host.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild
    {
        BeePCChildModeEnum BeePCChildModeEnum { get; }
        IBeePCHost BeePCHost { get; }
    }
}

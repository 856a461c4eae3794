/*
 * Paint receives the host as T, so a painter can call that host's getters without casting;
 * rotation and symbol assignment sit alongside it.
 */
using BeePC_Model.ParamModel.Attached;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IUIPaint<T> : IUIPaint where T : IBeePCHost
    {
        void Paint(T host, int showMode);
        void SetRotate(double angle);
        void AssignAttached(IComponentSymbolCreator symbolCreator);
    }
}

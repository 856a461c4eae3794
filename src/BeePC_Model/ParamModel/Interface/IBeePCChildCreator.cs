/*
 * Tree node for child creators. Each node has a level mode, a settable name, a Parent link and an
 * observable list of ChildCreators.
 */
using System.Collections.ObjectModel;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 子构件生成器
    /// </summary>
    public interface IBeePCChildCreator
    {
        ChildCreatorLevelModeENUM ChildCreatorLevelMode { get; }

        string Name { get; set; }

        IBeePCChildCreator Parent { get; set; }
        ObservableCollection<IBeePCChildCreator> ChildCreators  { get; set; }
    }
}

/*
 * A family node in the attached-component tree. It always reports the Family level, and it keeps a
 * name, a parent link and an observable list of child creators that a bound UI can follow.
 */
using System.Collections.ObjectModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 附属构件树中的族节点（以族名命名），下挂该族各类型的生成器
    /// </summary>
    public class BeePCChildFamily : IBeePCChildCreator
    {
        public BeePCChildFamily(string familyName)
        {
            Name = familyName;
        }

        public ChildCreatorLevelModeENUM ChildCreatorLevelMode
        {
            get { return ChildCreatorLevelModeENUM.Family; }
        }

        public string Name { get; set; }

        /// <summary>
        /// The constructor leaves Parent null, so it has to be assigned separately when this node
        /// is placed under another node.
        /// </summary>
        public IBeePCChildCreator Parent { get; set; }

        public ObservableCollection<IBeePCChildCreator> ChildCreators { get; set; } = new ObservableCollection<IBeePCChildCreator>();
    }
}

/*
 * A folder node in the attached-component tree. It always reports the Folder level, and it carries
 * a name, a parent link and an observable list of child nodes.
 */
using System.Collections.ObjectModel;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 附属构件树中的文件夹节点（如“线盒”“洞口”），下挂族节点
    /// </summary>
    public class BeePCChildFolder : IBeePCChildCreator
    {
        public BeePCChildFolder(string name)
        {
            Name = name;
        }

        public ChildCreatorLevelModeENUM ChildCreatorLevelMode
        {
            get { return ChildCreatorLevelModeENUM.Folder; }
        }

        public string Name { get; set; }

        public IBeePCChildCreator Parent { get; set; }

        /// <summary>
        /// Each node starts with its own empty collection. Because the setter is public, a caller
        /// can replace the whole collection, and observers bound to the old one would then miss
        /// later changes.
        /// </summary>
        public ObservableCollection<IBeePCChildCreator> ChildCreators { get; set; } = new ObservableCollection<IBeePCChildCreator>();
    }
}

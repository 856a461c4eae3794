using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 有ID的构件子对象基类。每新建一个对象取 IDCreator 的当前值作为 ID，然后 IDCreator 加一；
    /// 主体在生成每组子对象前给 IDCreator 设定起始值，使同一组对象每次生成得到相同的 ID
    /// </summary>
    public abstract class BeePCChildEnt_Base_HaveID : BeePCChildEnt_Base, IBeePCChild_HaveID
    {
        /// <summary>
        /// 下一个对象的 ID
        /// </summary>
        public static int IDCreator;

        /// <summary>
        /// 构造，分配 ID
        /// </summary>
        /// <param name="host">所属主体</param>
        protected BeePCChildEnt_Base_HaveID(IBeePCHost host) : base(host)
        {
            ID = IDCreator++;
        }

        /// <summary>
        /// ID，标记的 RelationIds 引用它
        /// </summary>
        public int ID { get; private set; }
    }
}

using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 构件子对象基类：构件类型和所属主体
    /// </summary>
    public abstract class BeePCChildEnt_Base : IBeePCChild
    {
        /// <summary>
        /// 构造，记下所属主体
        /// </summary>
        /// <param name="host">所属主体</param>
        protected BeePCChildEnt_Base(IBeePCHost host)
        {
            BeePCHost = host;
        }

        /// <summary>
        /// 构件类型，由子类给出
        /// </summary>
        public abstract BeePCChildModeEnum BeePCChildModeEnum { get; }

        /// <summary>
        /// 所属主体
        /// </summary>
        public IBeePCHost BeePCHost { get; protected set; }
    }
}

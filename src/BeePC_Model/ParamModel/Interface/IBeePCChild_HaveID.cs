/*
 * Child that carries an int ID, used as the base for children that need identification.
 */
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 有ID和属性表示用的构件基类
    /// </summary>
    public interface IBeePCChild_HaveID : IBeePCChild
    {
        int ID { get; }
    }
}

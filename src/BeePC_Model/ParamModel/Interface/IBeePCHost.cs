/*
 * Base contract that every host interface here extends. It provides a host mode, a bounding
 * BeePCCube, and operations to add, remove and enumerate attached children. It also returns a list
 * of parameter names as strings.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCHost
    {
        BeePCHostModeEnum BeePCHostMode { get; }
        /// <summary>
        /// 包围盒，精确到数字符号
        /// </summary>
        BeePCCube Cube { get; }
        IEnumerable<IBeePCChild_Attached> GetAttacheds();
        void AddAttached(IBeePCChild_Attached attached);
        void RemoveAttached(IBeePCChild_Attached attached);

        /// <summary>
        /// 获取发生变化的参数
        /// </summary>
        /// <returns></returns>
        IList<string> GetChangedParams();
    }
}

/*
 * Attached child with an ID: a settable position in the host, the symbol and instance creators
 * behind it, its instance parameters by name, and GetCopy.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Attached;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 附加构件
    /// </summary>
    public interface IBeePCChild_Attached : IBeePCChild_HaveID
    {
        BeePCXYZ BeePCXYZ { get; set; }//在主体构件Wall中的位置

        IComponentSymbolCreator SymbolCreator { get; }

        Dictionary<string, double> InstanceParams { get; }

        IComponentInstanceCreator InstanceCreator { get; }
        IBeePCChild_Attached GetCopy();
    }
}

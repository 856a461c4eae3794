/*
 * Holds a component attached to a host: its symbol creator, position, instance parameter values
 * and instance creator. It can make copies that are edited on their own.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 附加构件：族类型生成器、在主体中的位置（毫米）和实例参数
    /// </summary>
    public class BeePCChildEnt_Attached : BeePCChildEnt_Base_HaveID, IBeePCChild_Attached
    {
        /// <summary>
        /// Each construction takes the next value of the shared IDCreator through the base class,
        /// so a copy made by GetCopy gets a new ID and not the source's.
        /// </summary>
        public BeePCChildEnt_Attached(IBeePCHost host, IComponentSymbolCreator symbolCreator, BeePCXYZ beePCXYZ, Dictionary<string, double> instanceParams, IComponentInstanceCreator instanceCreator) : base(host)
        {
            SymbolCreator = symbolCreator;
            BeePCXYZ = beePCXYZ;
            InstanceParams = instanceParams;
            InstanceCreator = instanceCreator;
        }

        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Attached;

        public BeePCXYZ BeePCXYZ { get; set; }

        public IComponentSymbolCreator SymbolCreator { get; }

        public Dictionary<string, double> InstanceParams { get; }

        public IComponentInstanceCreator InstanceCreator { get; }

        /// <summary>
        /// 复制位置、参数和实例生成器，副本可单独修改
        /// </summary>
        public IBeePCChild_Attached GetCopy()
        {
            // Position and parameter dictionary are new objects, and the instance creator comes
            // from its own GetCopy, with null staying null. The host and symbol creator are shared
            // with the source.
            return new BeePCChildEnt_Attached(BeePCHost, SymbolCreator, new BeePCXYZ(BeePCXYZ.XYZ), new Dictionary<string, double>(InstanceParams), InstanceCreator?.GetCopy());
        }
    }
}

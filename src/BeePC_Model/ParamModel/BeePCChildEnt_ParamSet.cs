/*
 * Child entity that pairs a Revit parameter property with a value and a display prefix, using the
 * host as the default Target. Unlike the dimension entity, every member here stays publicly
 * settable after construction, including Value.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_ParamSet : BeePCChildEnt_Base, IBeePCChild_ParamSet, IBeePCChild
    {
        public override BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.ParamSet;

        public RevitParamProperty RevitParamProperty { get; set; }
        public object Target { get; set; }
        public object Value { get; set; }
        public string Prefix { get; set; }

        public BeePCChildEnt_ParamSet(IBeePCHost host, RevitParamProperty property, object value, string prefix) : base(host)
        {
            this.Target = host;
            this.RevitParamProperty = property;
            this.Value = value;
            this.Prefix = prefix;
        }
    }
}

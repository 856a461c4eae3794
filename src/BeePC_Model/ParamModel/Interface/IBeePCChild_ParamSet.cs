/*
 * Editable parameter label: the bound Revit parameter, the target element, the current value and a
 * display prefix.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_ParamSet : IBeePCChild
    {
        RevitParamProperty RevitParamProperty { get; }//绑定的类型参数
        object Target { get; }//记录Wall/Beam,  标注，标号用的  

        object Value { get; }
        string Prefix { get; }
    }
}

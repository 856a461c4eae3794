using BeePC_Model.ParamModel.Base;
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 吊钉/吊环 几何 Column
    /// </summary>
    public interface IBeePCChild_Hoist : IBeePCChild
    {
        /// <summary>
        /// Lifting point position and type; Data is only meant for use at creation.
        /// </summary>
        XYZ Origin { get; }
        HoistTypeEnum HoistType { get; }

        object Data { get; }//在创建的时 适用
    }
}

/*
 * Ring hoist settings: whether the selected ring type is confirmed, the type code, axis
 * orientation, whether strengthening rebar is needed, and entity data for the ring and its
 * strengthening rebar.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 吊钉/吊环 几何 Column
    /// </summary>
    public interface IBeePCChild_Hoist_RingSetting : IBeePCChild
    {
        bool IsRing_SelectedTypeEnsure { get; }
        int Ring_SelectedType { get; }
        bool IsInXAsix { get; }
        bool IsNeedStrongRebar { get; }
        BeePCChildEnt_Hoist_RingSetting.BeePCRingEnt Data { get; }
        BeePCChildEnt_Hoist_RingSetting.BeePCRingStrongRebarEnt StrongRebarData { get; }//在创建的时 适用
    }
}

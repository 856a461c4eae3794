/*
 * Wraps the current FloorViewModel as floor-wide settings. The reference is stored once at
 * construction and cannot be replaced.
 */
using BeePC_Model.ParamModel;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 叠合板全局设置，取自当前的叠合板视图模型
    /// </summary>
    public class FloorGlobalModel
    {
        public FloorGlobalModel(FloorViewModel floorViewModel)
        {
            FloorViewModel = floorViewModel;
        }

        public FloorViewModel FloorViewModel { get; }
    }
}

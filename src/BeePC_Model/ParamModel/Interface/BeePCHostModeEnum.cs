/*
 * Host element kinds with explicit values. Beam's value 1 is used to compute codes in
 * BeePCChildModeEnum.
 */
namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 枚举类型 宿主模式
    /// </summary>
    public enum BeePCHostModeEnum
    {
        Floor=0,
        Beam = 1,
        Wall = 2,
        Stair = 3,
        Column = 4,
        BalconyFloor = 5,
        ExteriorWall = 6,
    }
}

/*
 * Sleeve kinds with fixed values: 0 is full grout and 1 is half grout.
 */
namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 套筒类型
    /// </summary>
    public enum SleeveTypeMode
    {
        All_Grout_Sleeve = 0,
        Half_Grout_Sleeve = 1,
    }
}

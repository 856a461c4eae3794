namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 阳台类型（阳台板参数 BalconyType 的值）
    /// </summary>
    public enum BalconyTypeENUM
    {
        /// <summary>
        /// 板式，带桁架，保护层取板的保护层
        /// </summary>
        ElevatedFloor = 1,

        /// <summary>
        /// 梁式，无桁架，保护层取梁的保护层
        /// </summary>
        Balcony = 2,
    }
}

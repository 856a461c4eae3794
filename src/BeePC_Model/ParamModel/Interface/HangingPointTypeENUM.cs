namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 吊点 类型
    /// </summary>
    public enum HangingPointTypeENUM
    {
        /// <summary>
        /// HangingPointTypeENUM starts at 0, while HoistTypeEnum starts at 1; casting between them
        /// shifts the values.
        /// </summary>
        HangRing,
        HangNail,
        CapNut,
        Point
    }
}

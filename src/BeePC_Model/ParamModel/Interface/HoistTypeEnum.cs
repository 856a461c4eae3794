namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 吊钉类型
    /// </summary>
    public enum HoistTypeEnum
    {
        /// <summary>
        /// The values start at 1, so 0 is not a valid hoist type.
        /// </summary>
        HangRing = 1,
        HangNail = 2,
        CapNut=3,
        /// <summary>
        /// The beam and column hoist-type parameters use 1 sling (吊钉), 2 ring (吊环), 3 nut.
        /// </summary>
        Sling = 1,
        ReBar = 2,
        RingSetting = 2,
        Nut = 3,
    }
}

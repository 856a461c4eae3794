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
        
    }
}

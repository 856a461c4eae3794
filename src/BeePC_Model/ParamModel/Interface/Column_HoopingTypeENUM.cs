namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 墙上竖向普通杆类型
    /// </summary>
    public enum Column_HoopingTypeENUM
    {
        /// <summary>
        /// 套筒杆
        /// </summary>
        Sleeve,

        /// <summary>
        /// 加密杆
        /// </summary>
        Rebar_EncryptionUp,

        /// <summary>
        /// 下加密杆
        /// </summary>
        Rebar_EncryptionDown,

                /// <summary>
        /// 普通杆
        /// </summary>
        Rebar_EncryptionUn,
    }
}

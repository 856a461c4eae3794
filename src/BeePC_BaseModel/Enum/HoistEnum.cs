namespace BeePC_BaseModel.Enum
{
    /// <summary>
    /// 吊装埋件类型，值与 HoistTypeEnum 一一对应
    /// </summary>
    public enum HoistEnum
    {
        /// <summary>
        /// 吊环
        /// </summary>
        DH = 1,
        /// <summary>
        /// 吊钉
        /// </summary>
        DD = 2,
        /// <summary>
        /// 螺母
        /// </summary>
        LM = 3,
    }
}

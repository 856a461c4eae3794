namespace BeePC_BaseModel.WPF_Control.ViewModel
{
    /// <summary>
    /// 墙顶部截面形式，与墙的整数参数 WallTopType 比较：
    /// 0 现浇，1 预制三明治，2 预制双钢筋，3 预制弯折钢筋
    /// </summary>
    public static class WallTopTypeEnum
    {
        /// <summary>
        /// 现浇（主墙顶部无预制板，需要上部套筒）
        /// </summary>
        public const int MainWallNoBoard = 0;
    }
}

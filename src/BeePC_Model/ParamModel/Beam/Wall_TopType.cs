namespace BeePC_Model.ParamModel.Beam
{
    /// <summary>
    /// 外墙顶部形式，与外墙的整数参数 WallTopType 比较（同 BeePC_BaseModel.WPF_Control.ViewModel.WallTopTypeEnum）
    /// </summary>
    public static class Wall_TopType
    {
        /// <summary>
        /// 顶部闭合（现浇，需要上部套筒）
        /// </summary>
        public const int 闭合 = 0;
    }
}

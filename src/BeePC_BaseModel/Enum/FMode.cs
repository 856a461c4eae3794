namespace BeePC_BaseModel.Enum
{
    /// <summary>
    /// 构件类型（生产方式）。整数值即工厂产品库中选用记录的 FMode 列，
    /// 吊装产品族名按它加后缀：2 墙、3 梁、4 柱、6 阳台板、7 外墙；同一构件类型的别名取同一个值
    /// </summary>
    public enum FMode
    {
        /// <summary>
        /// 默认（叠合板）
        /// </summary>
        Default = 0,

        /// <summary>
        /// 墙
        /// </summary>
        Wall = 2,
        /// <summary>
        /// 墙族
        /// </summary>
        WallFamily = 2,

        /// <summary>
        /// 梁
        /// </summary>
        Beam = 3,
        /// <summary>
        /// 梁
        /// </summary>
        梁 = 3,

        /// <summary>
        /// 柱
        /// </summary>
        Column = 4,
        /// <summary>
        /// 柱脱模埋件
        /// </summary>
        脱模 = 4,

        /// <summary>
        /// 楼梯
        /// </summary>
        Stair = 5,

        /// <summary>
        /// 阳台板
        /// </summary>
        BalconyFloor = 6,
        /// <summary>
        /// 阳台板预制埋件
        /// </summary>
        Prefabricated = 6,

        /// <summary>
        /// 外墙
        /// </summary>
        外墙 = 7,
        /// <summary>
        /// 外墙板
        /// </summary>
        外墙板 = 7,
        /// <summary>
        /// 带洞外墙
        /// </summary>
        外墙Know = 7,
        /// <summary>
        /// 无洞外墙
        /// </summary>
        KBWallNoHole = 7,
        /// <summary>
        /// 外墙脱模内埋式螺母
        /// </summary>
        脱模内埋式螺母 = 7,
    }
}

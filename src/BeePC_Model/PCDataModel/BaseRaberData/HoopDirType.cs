namespace BeePC_Model.PCDataModel.BaseRaberData
{
    /// <summary>
    /// 附属箍筋的形式，写入 HoopRebar.HoopType
    /// </summary>
    public enum HoopDirType
    {
        /// <summary>
        /// 上箍筋
        /// </summary>
        UpHoop,

        /// <summary>
        /// 下箍筋
        /// </summary>
        DownHoop,

        /// <summary>
        /// 单肢箍
        /// </summary>
        FsDirHoopHD,
    }
}

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 是否某方向调整中
    /// </summary>
    public enum Column_HoopingModifyTypeENUM
    {
        /// <summary>
        /// Null means no direction is under adjustment.
        /// </summary>
        Null,//都不
        Horizontal,//横向的
        Vertical//竖向的
    }
}

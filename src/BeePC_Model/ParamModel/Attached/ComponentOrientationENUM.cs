namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 构件方向
    /// </summary>
    public enum ComponentOrientationENUM
    {
        /// <summary>
        /// Horizontal runs along the X axis and Vertical along the Z axis.
        /// </summary>
        Horizontal,//横向:沿X轴
        Vertical//纵向:沿Z轴
    }
}

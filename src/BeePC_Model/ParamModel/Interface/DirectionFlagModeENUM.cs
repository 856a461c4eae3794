namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 方向标记的方向
    /// </summary>
    public enum DirectionFlagModeENUM
    {
        /// <summary>
        /// The way a direction flag points.
        /// </summary>
        Left,
        Right,
        Up,
        Down
    }
}

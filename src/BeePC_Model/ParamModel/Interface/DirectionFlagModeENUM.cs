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
        Down,
        /// <summary>
        /// Rough-face mark modes (IBeePCChild_Rough). 0 and 1 alias Left and Right; keep them
        /// stable if they are stored as numbers.
        /// </summary>
        Horizontal = 0,   // 横朝向
        Vertical = 1      // 竖朝向
    }
}

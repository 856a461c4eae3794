namespace BeePC_BraleNo_UI.AtlaView.ViewAssists
{
    /// <summary>
    /// 文字与插入点的对齐方式。
    /// 同一方位有多种写法：L/Left 左，R/Right 右，M/Middle/Center 中，Top/Up 上，Bottom/Down/below 下
    /// </summary>
    public enum TextInsertPtMode
    {
        #region 左
        /// <summary>
        /// 左上
        /// </summary>
        LeftUp,
        /// <summary>
        /// 左上
        /// </summary>
        UpLeft,
        /// <summary>
        /// 左上
        /// </summary>
        LTop,
        /// <summary>
        /// 左中
        /// </summary>
        left,
        /// <summary>
        /// 左中
        /// </summary>
        leftCenter,
        /// <summary>
        /// 左中
        /// </summary>
        LeftMiddle,
        /// <summary>
        /// 左中
        /// </summary>
        LMiddle,
        /// <summary>
        /// 左中
        /// </summary>
        MiddleLeft,
        /// <summary>
        /// 左下
        /// </summary>
        LeftDown,
        /// <summary>
        /// 左下
        /// </summary>
        leftDown,
        /// <summary>
        /// 左下
        /// </summary>
        DownLeft,
        /// <summary>
        /// 左下
        /// </summary>
        LeftBottom,
        /// <summary>
        /// 左下
        /// </summary>
        LBottom,
        #endregion

        #region 中
        /// <summary>
        /// 中上
        /// </summary>
        MiddleTop,
        /// <summary>
        /// 正中
        /// </summary>
        middle,
        /// <summary>
        /// 正中
        /// </summary>
        Center,
        /// <summary>
        /// 正中
        /// </summary>
        MCenter,
        /// <summary>
        /// 正中
        /// </summary>
        MiddleCenter,
        /// <summary>
        /// 中下
        /// </summary>
        CenterDown,
        /// <summary>
        /// 中下
        /// </summary>
        MiddleBottom,
        /// <summary>
        /// 中下
        /// </summary>
        below,
        #endregion

        #region 右
        /// <summary>
        /// 右上
        /// </summary>
        RightUp,
        /// <summary>
        /// 右上
        /// </summary>
        rightUP,
        /// <summary>
        /// 右上
        /// </summary>
        UpRight,
        /// <summary>
        /// 右上
        /// </summary>
        RTop,
        /// <summary>
        /// 右中
        /// </summary>
        right,
        /// <summary>
        /// 右中
        /// </summary>
        rightCenter,
        /// <summary>
        /// 右中
        /// </summary>
        RightCenter,
        /// <summary>
        /// 右中
        /// </summary>
        RightMiddle,
        /// <summary>
        /// 右中
        /// </summary>
        RMiddle,
        /// <summary>
        /// 右中
        /// </summary>
        MiddleRight,
        /// <summary>
        /// 右下
        /// </summary>
        RightDown,
        /// <summary>
        /// 右下
        /// </summary>
        RightBottom,
        /// <summary>
        /// 右下
        /// </summary>
        BottomRight,
        /// <summary>
        /// 右下
        /// </summary>
        RBottom,
        #endregion
    }
}

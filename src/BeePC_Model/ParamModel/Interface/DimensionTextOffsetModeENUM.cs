namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 折线指引线标注的文字偏移方向，无方向表示默认
    /// </summary>
    public enum DimensionTextOffsetModeENUM
    {
        /// <summary>
        /// Null keeps the default text offset.
        /// </summary>
        Null,
        Left,
        Right,
        /// <summary>
        /// 尺寸太短时文字移到尺寸线近旁
        /// </summary>
        NearRange,
        /// <summary>
        /// 同 Null
        /// </summary>
        Default = Null,
    }
}

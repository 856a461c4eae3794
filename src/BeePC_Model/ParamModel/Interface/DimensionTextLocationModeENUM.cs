/*
 * Where dimension text sits relative to its line, with Auto as the fifth choice.
 */
namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 标注文字的位置
    /// </summary>
    public enum DimensionTextLocationModeENUM
    {
        Left,
        Right,
        Top,
        Bottom,
        Auto,
    }
}

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 阳台板翻边位置（参数 FlangingType 的值，0 为无翻边）
    /// </summary>
    public enum FlangingTypeENUM
    {
        Right = 1,
        Left = 2,
    }
}

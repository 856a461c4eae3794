namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 转换模式中可选的一项（IConversionModel 的轮廓、提示选项）；代码中只用到类型本身
    /// </summary>
    public class PickData
    {
    }
}

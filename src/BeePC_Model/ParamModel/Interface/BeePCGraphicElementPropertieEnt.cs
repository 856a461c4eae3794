namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 图元显示属性，传给绘制界面的 IUIPaint.SetPenSetting；代码中只用到类型本身
    /// </summary>
    public class BeePCGraphicElementPropertieEnt
    {
    }
}

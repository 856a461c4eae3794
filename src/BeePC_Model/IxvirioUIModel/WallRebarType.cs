namespace BeePC_Model.IxvirioUIModel
{
    /// <summary>
    /// 墙体钢筋图样类型（WallRebarInfo.RebarType）；代码中没有用到具体的值
    /// </summary>
    public enum WallRebarType
    {
    }
}

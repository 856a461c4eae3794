namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 切角板钢筋外伸长度的取法
    /// </summary>
    public enum RebarOutType
    {
        钢筋直径的五倍,
        自定义,
        支座一半
    }

    /// <summary>
    /// 附属构件种类
    /// </summary>
    public enum EFSGj
    {
        桁架筋,
        防水台
    }

    /// <summary>
    /// 族实例实体（一个构件实例及其参数）
    /// </summary>
    public interface IBeePCFamilyInstanceEnt
    {
    }
}

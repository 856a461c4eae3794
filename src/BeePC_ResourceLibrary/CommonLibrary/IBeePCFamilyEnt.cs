namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 族实体（一个族及其类型集合）
    /// </summary>
    public interface IBeePCFamilyEnt
    {
    }
}

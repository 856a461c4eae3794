using BeePC_BaseModel.Enum;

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
    /// 比较构件时单独计数的附属构件种类（取部件类型码）
    /// </summary>
    public static class EFSGj
    {
        /// <summary>
        /// 桁架筋：桁架类调节构件
        /// </summary>
        public const GJTypeEume 桁架筋 = GJTypeEume.Focus_100;

        /// <summary>
        /// 防水台：止水构件
        /// </summary>
        public const GJTypeEume 防水台 = GJTypeEume.PAN_Attached_WaterStop;
    }

    /// <summary>
    /// 族实例实体（一个构件实例及其参数）
    /// </summary>
    public interface IBeePCFamilyInstanceEnt
    {
    }
}

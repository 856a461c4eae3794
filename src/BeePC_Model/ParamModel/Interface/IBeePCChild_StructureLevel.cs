/*
 * Structure level child pairing a numeric Elevation with a LevelText string.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_StructureLevel : IBeePCChild
    {
        /// <summary>
        /// 绝对值
        /// </summary>
        double Elevation { get; }
        string LevelText { get; }
    }
}

namespace BeePC_BaseModel.CommonInterface.Serial
{
    /// <summary>
    /// 参与构件编号排序的构件数据（墙、板、梁、柱、楼梯、阳台板的数据模型都实现它）
    /// </summary>
    public interface IOrderpcData
    {
    }
}

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 从 CAD 读入的图元模型
    /// </summary>
    public interface ICADModel
    {
    }
}

/*
 * The four sides of the host body, with default values 0 to 3.
 */
namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 主体方向
    /// </summary>
    public enum Column_HostDirectionTypeENUM
    {
        Left,
        Right,
        Top,
        Bottom
    }


}

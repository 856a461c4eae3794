namespace BeePC_BaseModel.Enum
{
    /// <summary>
    /// 洞口加强筋布置方向
    /// </summary>
    public enum DirectionType
    {
    }
}

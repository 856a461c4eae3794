namespace BeePC_BaseModel.Enum
{
    /// <summary>
    /// 板表面粗糙面方向
    /// </summary>
    public enum RoughFaceLocation
    {
        /// <summary>
        /// 未设置粗糙面
        /// </summary>
        NotSetRoughFace = 0,
    }
}

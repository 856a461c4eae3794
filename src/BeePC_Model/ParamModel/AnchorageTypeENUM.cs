/*
 * Anchorage types numbered 0 to 6 in order; Null is -1 and None aliases it, so the two compare
 * equal.
 */
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel
{
    public enum AnchorageTypeENUM
    {
        Direct,
        RebarHead,
        RebarHead2,
        AnchorHead,
        Hook90,
        Hook135,
        Hook90Down,
        Null = -1,
        /// <summary>
        /// 同 Null（外墙门洞的写法）
        /// </summary>
        None = Null,
    }
}

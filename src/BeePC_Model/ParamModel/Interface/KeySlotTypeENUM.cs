namespace BeePC_Model.ParamModel.Interface
{
    public enum KeySlotTypeENUM
    {
        /// <summary>
        /// Starts at 1, not 0, so a default zero value is not a defined member.
        /// </summary>
        Through = 1,       // 通键槽
        UnThrough = 2,     // 不通键槽
        /// <summary>
        /// Other names used by the wall and exterior-wall hosts for the same two kinds.
        /// </summary>
        Slot_Through = Through,
        BadKeySlot = Through,
        Slot_Blind = UnThrough,
        UnBadKeySlot = UnThrough,
        Trough = UnThrough,
        HoleNoThrough = UnThrough
    }
}

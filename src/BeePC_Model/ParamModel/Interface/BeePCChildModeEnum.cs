/*
 * Numeric codes for child element kinds. The beam-related codes are computed as the host mode
 * times 100000 plus the kind times 1000, and the rest are fixed literals.
 */
namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 枚举类型 "构件类型"
    /// </summary>
    public enum BeePCChildModeEnum
    {
        Default = 0,

        /// <summary>
        /// Beam is 1 in BeePCHostModeEnum, so Rebar is 1*100000 + 1*1000 = 101000. Changing Beam's
        /// value would shift every computed code in this block.
        /// </summary>
        Rebar = (int)BeePCHostModeEnum.Beam * 100000 + 1 * 1000,//101000
        Rebar_Beam = (int)BeePCHostModeEnum.Beam * 100000 + 2 * 1000,//102000
        Hooping = (int)BeePCHostModeEnum.Beam * 100000 + 3 * 1000,//103000
        Truss = (int)BeePCHostModeEnum.Beam * 100000 + 4 * 1000,//104000
        Lacing = (int)BeePCHostModeEnum.Beam * 100000 + 5 * 1000,//105000
        HangingPoint = (int)BeePCHostModeEnum.Beam * 100000 + 6 * 1000,//106000
        KeySlot = (int)BeePCHostModeEnum.Beam * 100000 + 7 * 1000,//107000
        Sleeve = (int)BeePCHostModeEnum.Beam * 100000 + 8 * 1000,//108000
        /// <summary>
        /// Dimension reuses the 8 slot plus 1, which gives 108001. It sits directly after Sleeve
        /// (108000) rather than in a thousand block of its own.
        /// </summary>
        Dimension =(int)BeePCHostModeEnum.Beam * 100000 + 8 * 1000+1,//108001

        Attached = 200000,
        Hose = 201000,

        RebarFlag = 202000,//排筋编号
        Instance_Hole = 300000,
        Hoist = 300001,
        PositionLine = 300002,//定位线 Wall
        Flag_Direction = 300003,//方向标记 Wall-5G-Opening-Left
        Rough =300004,

        CoreLine =300005,

        ParamSet = 300006,

        Beam_MainLine = 300007,
        StructureLevel = 300008,
        Wall_TAOTONG = 300009,

        Tip=300010,
        DripLine=300011,

        AntiSkidSlot =300012,
        IsVisibleControl = 300013,
        BalconyFloor = 300014,
        FaceSign = 300015,
        ExteriorWall = 300016,

        CheckBox = 300017,
    }
}

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 左侧部分是否勾选（对应整型参数值）
    /// </summary>
    public enum LeftChecked
    {
        NOT = 0,
        IS = 1
    }

    /// <summary>
    /// 右侧部分是否勾选（对应整型参数值）
    /// </summary>
    public enum RightChecked
    {
        NOT = 0
    }

    /// <summary>
    /// 是否需要键槽：0 不需要，1 需要
    /// </summary>
    public enum KeySlot_IsNeedENUM
    {
        NeedUp = 1
    }

    /// <summary>
    /// 键槽是否贯通：0 不贯通，1 贯通
    /// </summary>
    public enum KeySlot_IsThroughENUM
    {
        IsThrough = 1
    }

    /// <summary>
    /// 3e 水平筋可见性
    /// </summary>
    public enum RebarH_3e_IsVisibleENUM
    {
        Visible = 1
    }

    /// <summary>
    /// 整型开关参数：0 否，1 是
    /// </summary>
    public enum EBeePC_EnableType
    {
        False = 0,
        True = 1
    }

    /// <summary>
    /// 叠合板桁架布置规则（IsDistanceEquel 的取值；2 未用）
    /// </summary>
    public enum TrussLayType
    {
        /// <summary>
        /// 等间距：左右桁条对称，改变根数会改变位置
        /// </summary>
        强制等间距 = 0,
        /// <summary>
        /// 取消等间距：改变根数不改变位置
        /// </summary>
        可移动 = 1,
        /// <summary>
        /// 间距不大于 600，与独立间距线及孔避让
        /// </summary>
        强制移动 = 3,
        /// <summary>
        /// 间距为 2# 钢筋间距的整数倍
        /// </summary>
        强制移动_模块化 = 4
    }

    /// <summary>
    /// 吊点定位方式（Point_LocationMode）
    /// </summary>
    public enum CalcHoleType
    {
        /// <summary>
        /// 按 L/n 取整到 200 模数自动定位
        /// </summary>
        自动 = 0
    }

    /// <summary>
    /// 共享参数名
    /// </summary>
    public enum ShareParameterAss
    {
        /// <summary>
        /// 附属构件标记
        /// </summary>
        FsGjTag
    }

    /// <summary>
    /// 叠合板类型（FloorType 的取值）：单向板在前，双向板位于 DBD 与 MaXP 之间
    /// </summary>
    public enum FloorTypes
    {
        DBD = 0,
        DB2_Straight = 1,
        DB2_Oblique = 2,
        DB3 = 3,
        DBSa = 4,
        MaXP = 5
    }

    /// <summary>
    /// 阳台板箍筋方位
    /// </summary>
    public enum BalconyHoopPositonModle
    {
        FX,
        FY,
        FXFacFY
    }

    /// <summary>
    /// 阳台板附加钢筋形式（“钢筋类型”参数值 0~4）
    /// </summary>
    public enum RebarForm
    {
        Level = 0,
        StartAndEndUpends = 1,
        StartAndEndDownUpends = 2,
        DefStartUpends = 3,
        DefStartDownUpends = 4
    }

    /// <summary>
    /// 梁类型（BeamType 的取值）
    /// </summary>
    public enum BeamTypeEnum
    {
        PrecastBeam = 30002,
        OrdinaryBeamWithConstructCast = 30003
    }

    /// <summary>
    /// 平面显示模式
    /// </summary>
    public enum PlanShowMode
    {
        Floor = 1
    }

    /// <summary>
    /// 吊点类型（Point_Type）：1 吊点，其余为吊环
    /// </summary>
    public enum PointTypes
    {
        HandleRing = 2
    }
}

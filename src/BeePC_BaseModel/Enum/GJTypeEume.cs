namespace BeePC_BaseModel.Enum
{
    /// <summary>
    /// 部件类型（写入附属构件实例的类型码为其整数值）
    /// </summary>
    public enum GJTypeEume
    {
        /// <summary>
        /// 不支持的类型
        /// </summary>
        Unsupported_Type,

        #region 板钢筋
        /// <summary>
        /// 板
        /// </summary>
        PlateRebar_Ban,
        /// <summary>
        /// 挑板
        /// </summary>
        PlateRebar_CaltenoLiang,
        /// <summary>
        /// 阳台
        /// </summary>
        PlateRebar_YangTai,
        /// <summary>
        /// 廊
        /// </summary>
        PlateRebar_Lang,
        /// <summary>
        /// 飘窗
        /// </summary>
        PlateRebar_QiZuo,
        #endregion

        #region 辅助钢筋
        /// <summary>
        /// 辅助钢筋：横筋
        /// </summary>
        SubsidiaryRebar_HengJin,
        /// <summary>
        /// 辅助钢筋
        /// </summary>
        SubsidiaryRebar_ChouJin,
        /// <summary>
        /// 辅助钢筋
        /// </summary>
        SubsidiaryRebar_FuJin,
        #endregion

        #region 洞口
        /// <summary>
        /// 洞口
        /// </summary>
        BeePC_Hole,
        /// <summary>
        /// 洞口加强筋
        /// </summary>
        NormalHoleRebar,
        /// <summary>
        /// 门窗洞
        /// </summary>
        MJHole,
        #endregion

        /// <summary>
        /// 吊装埋件
        /// </summary>
        HoistMaker,

        /// <summary>
        /// 桁架类调节构件
        /// </summary>
        Focus_100,

        #region 板附属构件
        /// <summary>
        /// 板线盒、预留洞
        /// </summary>
        PAN_Attached_Hole,
        /// <summary>
        /// 板矩形洞
        /// </summary>
        PAN_Attached_Hole_Rect,
        /// <summary>
        /// 板圆形洞
        /// </summary>
        PAN_Attached_Hole_Round,
        /// <summary>
        /// 板套管
        /// </summary>
        PAN_Attached_Bushing,
        /// <summary>
        /// 板止水节
        /// </summary>
        PAN_Attached_WaterStop,
        #endregion

        #region 阳台板附属构件
        /// <summary>
        /// 阳台板线盒
        /// </summary>
        BalconyFloor_Attached_VBox,
        /// <summary>
        /// 阳台板矩形洞
        /// </summary>
        BalconyFloor_Attached_VHole_Rect,
        /// <summary>
        /// 阳台板圆形洞
        /// </summary>
        BalconyFloor_Attached_VHole_Round,
        /// <summary>
        /// 阳台板顶部构件
        /// </summary>
        BalconyFloor_Attached_VPart_FromTop,
        /// <summary>
        /// 阳台板螺母
        /// </summary>
        BalconyFloor_Nut,
        /// <summary>
        /// 阳台板吊环
        /// </summary>
        BalconyFloor_Ring,
        /// <summary>
        /// 阳台板吊钉
        /// </summary>
        BalconyFloor_Sling,
        /// <summary>
        /// 阳台阳台板箍筋
        /// </summary>
        阳台阳台板箍筋,
        /// <summary>
        /// 阳台板双排附加钢筋
        /// </summary>
        NowLog_BalconyFloor_Rebar_Double,
        /// <summary>
        /// 阳台板单排附加钢筋
        /// </summary>
        NowLog_BalconyFloor_Rebar_Single,
        /// <summary>
        /// 双排钢筋调节构件
        /// </summary>
        BeePCAdjustSymbol_Rebar_Double,
        /// <summary>
        /// 单排钢筋调节构件
        /// </summary>
        BeePCAdjustSymbol_Rebar_Single,
        #endregion

        #region 梁、柱附属构件
        /// <summary>
        /// 梁附属
        /// </summary>
        梁附属,
        /// <summary>
        /// 柱预留洞
        /// </summary>
        预留洞,
        /// <summary>
        /// 脱模及斜撑内埋式螺母
        /// </summary>
        脱模及斜撑内埋式螺母,
        #endregion

        #region 墙附属构件
        /// <summary>
        /// 侧壁线盒
        /// </summary>
        侧壁线盒,
        /// <summary>
        /// 侧壁手孔
        /// </summary>
        侧壁手孔,
        /// <summary>
        /// 侧壁穿线管
        /// </summary>
        侧壁穿线管,
        /// <summary>
        /// 侧壁过墙孔
        /// </summary>
        侧壁过墙孔,
        /// <summary>
        /// 侧壁预留孔
        /// </summary>
        侧壁预留孔,
        /// <summary>
        /// 侧壁预留洞口
        /// </summary>
        侧壁预留洞口,
        /// <summary>
        /// 侧壁螺母
        /// </summary>
        侧壁螺母,
        #endregion

        #region 外墙附属构件
        /// <summary>
        /// 轻质填充材料
        /// </summary>
        轻质填充材料,
        /// <summary>
        /// 保温拉结件
        /// </summary>
        保温拉结件,
        /// <summary>
        /// 防腐木砖
        /// </summary>
        防腐木砖,
        /// <summary>
        /// 灌浆出浆口
        /// </summary>
        灌浆出浆口,
        /// <summary>
        /// 限位盲孔
        /// </summary>
        限位盲孔,
        #endregion

        #region 楼梯附属构件
        /// <summary>
        /// 顶面预埋件
        /// </summary>
        顶面预埋件,
        /// <summary>
        /// 侧面预埋件
        /// </summary>
        侧面预埋件,
        #endregion

        #region 外墙附属钢筋（类型码即名称末尾的数字）
        /// <summary>
        /// 外墙窗下水平钢筋
        /// </summary>
        GJType_ExteriorWall_RebarH_Window_71013 = 71013,
        /// <summary>
        /// 外墙窗洞钢筋
        /// </summary>
        GJType_ExteriorWall_Rebar_WindowHole_71014 = 71014,
        #endregion
    }
}

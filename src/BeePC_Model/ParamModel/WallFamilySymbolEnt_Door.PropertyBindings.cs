using BeePC_Model.ParamModel.Interface;
using Newtonsoft.Json;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 墙门族类型实体类
    /// </summary>
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {



        #region 属性绑定

        #region 直径=》冒号左边(8个值可选)

        /// <summary>箍筋直径</summary>
        public double Diameter_Hooping { get { return Hooping_Diameter_Left; } set { WantToModify(() => { SetValue(Hooping_Diameter_LeftProperty, value, false, false); SetValue(Hooping_Diameter_RightProperty, value, false, false); if (IsLock_HookLength_Hooping == 1) { SetValue(HoopingH_2GcL_HookLengthProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_2GbL_HookLengthProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_2GdL_HookLengthProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_R2GcL_HookLengthProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_R2GbL_HookLengthProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_R2GdL_HookLengthProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false, false); } }); } }
        /// <summary>拉筋直径</summary>
        public double Diameter_Lacing { get { return Lacing_3Lc_Diameter; } set { WantToModify(() => { SetValue(Lacing_3La_DiameterProperty, value, false, false); SetValue(Lacing_R3La_DiameterProperty, value, false, false); SetValue(Lacing_3Lc_DiameterProperty, value, false, false); SetValue(Lacing_R3Lc_DiameterProperty, value, false, false); SetValue(Lacing_2LbL_DiameterProperty, value, false, false); SetValue(Lacing_R2LbL_DiameterProperty, value, false, false); if (WallBodyType == 1 || WallBodyType == 2 || WallBodyType == 5) { SetValue(Lacing_2LcL_DiameterProperty, value, false, false); } if (WallBodyType == 1 || WallBodyType == 3 || WallBodyType == 6) { SetValue(Lacing_R2LcL_DiameterProperty, value, false, false); } if (IsLock_HookLength_Lacing == 1) { SetValue(Lacing_3La_HookLengthProperty, Lacing_3La_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_R3La_HookLengthProperty, Lacing_R3La_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_3Lc_HookLengthProperty, Lacing_3Lc_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_R3Lc_HookLengthProperty, Lacing_R3Lc_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_2LbL_HookLengthProperty, Lacing_2LbL_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_R2LbL_HookLengthProperty, Lacing_R2LbL_Diameter * Relation_HookLength_Lacing, false, false); if (WallBodyType == 1 || WallBodyType == 2 || WallBodyType == 5) { SetValue(Lacing_2LcL_HookLengthProperty, Lacing_2LcL_Diameter * Relation_HookLength_Lacing, false, false); } if (WallBodyType == 1 || WallBodyType == 3 || WallBodyType == 6) { SetValue(Lacing_R2LcL_HookLengthProperty, Lacing_R2LcL_Diameter * Relation_HookLength_Lacing, false, false); } } }); } }
        /// <summary>拉筋直径</summary>
        public double Diameter_Lacing1 { get { return Lacing_3Lb_Diameter; } set { WantToModify(() => { SetValue(Lacing_3Lb_DiameterProperty, value, false, false); SetValue(Lacing_R3Lb_DiameterProperty, value, false, false); SetValue(Lacing_2LaL_DiameterProperty, value, false, false); SetValue(Lacing_R2LaL_DiameterProperty, value, false, false); if (WallBodyType == 3 || WallBodyType == 4) { SetValue(Lacing_2LcL_DiameterProperty, value, false, false); } if (WallBodyType == 2 || WallBodyType == 4) { SetValue(Lacing_R2LcL_DiameterProperty, value, false, false); } if (IsLock_HookLength_Lacing1 == 1) { SetValue(Lacing_2LaL_HookLengthProperty, Lacing_2LaL_Diameter * Relation_HookLength_Lacing1, false, false); SetValue(Lacing_R2LaL_HookLengthProperty, Lacing_R2LaL_Diameter * Relation_HookLength_Lacing1, false, false); SetValue(Lacing_3Lb_HookLengthProperty, Lacing_3Lb_Diameter * Relation_HookLength_Lacing1, false, false); SetValue(Lacing_R3Lb_HookLengthProperty, Lacing_R3Lb_Diameter * Relation_HookLength_Lacing1, false, false); if (WallBodyType == 3 || WallBodyType == 4) { SetValue(Lacing_2LcL_HookLengthProperty, Lacing_2LcL_Diameter * Relation_HookLength_Lacing1, false, false); } if (WallBodyType == 2 || WallBodyType == 4) { SetValue(Lacing_R2LcL_HookLengthProperty, Lacing_R2LcL_Diameter * Relation_HookLength_Lacing1, false, false); } } }); } }



        #endregion


        #region 弯钩长度

        /// <summary>箍筋弯钩长度锁定倍数</summary>
        public string HookLength_Hooping_Locked { get { return Relation_HookLength_Hooping + "d"; } set { } }
        /// <summary>箍筋弯钩长度是否锁定</summary>
        public int IsLock_HookLength_Hooping { get { return (int)GetValue(IsLock_HookLength_HoopingProperty); } set { WantToModify(() => { SetValue(IsLock_HookLength_HoopingProperty, value, true, true); if (value == 1) { SetValue(HoopingH_2GcL_HookLengthProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_2GbL_HookLengthProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_2GdL_HookLengthProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_R2GcL_HookLengthProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_R2GbL_HookLengthProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false, false); SetValue(HoopingH_R2GdL_HookLengthProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false, false); } }); } }
        /// <summary>箍筋弯钩长度</summary>
        public double HookLength_Hooping { get { return HoopingH_2GcL_HookLength; } set { WantToModify(() => { SetValue(HoopingH_2GcL_HookLengthProperty, value, false, false); SetValue(HoopingH_R2GcL_HookLengthProperty, value, false, false); SetValue(HoopingH_2GbL_HookLengthProperty, value, false, false); SetValue(HoopingH_R2GbL_HookLengthProperty, value, false, false); SetValue(HoopingH_2GdL_HookLengthProperty, value, false, false); SetValue(HoopingH_R2GdL_HookLengthProperty, value, false, false); }); } }



        /// <summary>拉筋弯钩长度锁定倍数</summary>
        public string HookLength_Lacing_Locked { get { return Relation_HookLength_Lacing + "d"; } set { } }
        /// <summary>拉筋弯钩长度是否锁定</summary>
        public int IsLock_HookLength_Lacing { get { return (int)GetValue(IsLock_HookLength_LacingProperty); } set { WantToModify(() => { SetValue(IsLock_HookLength_LacingProperty, value, true, true); if (value == 1) { SetValue(Lacing_3La_HookLengthProperty, Lacing_3La_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_R3La_HookLengthProperty, Lacing_R3La_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_3Lc_HookLengthProperty, Lacing_3Lc_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_R3Lc_HookLengthProperty, Lacing_R3Lc_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_2LbL_HookLengthProperty, Lacing_2LbL_Diameter * Relation_HookLength_Lacing, false, false); SetValue(Lacing_R2LbL_HookLengthProperty, Lacing_R2LbL_Diameter * Relation_HookLength_Lacing, false, false); if (WallBodyType == 1 || WallBodyType == 2 || WallBodyType == 5) { SetValue(Lacing_2LcL_HookLengthProperty, Lacing_2LcL_Diameter * Relation_HookLength_Lacing, false, false); } if (WallBodyType == 1 || WallBodyType == 3 || WallBodyType == 6) { SetValue(Lacing_R2LcL_HookLengthProperty, Lacing_R2LcL_Diameter * Relation_HookLength_Lacing, false, false); } } }); } }
        /// <summary>拉筋弯钩长度</summary>
        public double HookLength_Lacing { get { return Lacing_3La_HookLength; } set { WantToModify(() => { SetValue(Lacing_3La_HookLengthProperty, value, false, false); SetValue(Lacing_R3La_HookLengthProperty, value, false, false); SetValue(Lacing_3Lc_HookLengthProperty, value, false, false); SetValue(Lacing_R3Lc_HookLengthProperty, value, false, false); SetValue(Lacing_2LbL_HookLengthProperty, value, false, false); SetValue(Lacing_R2LbL_HookLengthProperty, value, false, false); if (WallBodyType == 1 || WallBodyType == 2 || WallBodyType == 5) { SetValue(Lacing_2LcL_HookLengthProperty, value, false, false); } if (WallBodyType == 1 || WallBodyType == 3 || WallBodyType == 6) { SetValue(Lacing_R2LcL_HookLengthProperty, value, false, false); } }); } }



        /// <summary>拉筋弯钩长度锁定倍数</summary>
        public string HookLength_Lacing1_Locked { get { return Relation_HookLength_Lacing1 + "d"; } set { } }
        /// <summary>拉筋弯钩长度是否锁定</summary>
        public int IsLock_HookLength_Lacing1 { get { return (int)GetValue(IsLock_HookLength_Lacing1Property); } set { WantToModify(() => { SetValue(IsLock_HookLength_Lacing1Property, value, true, true); if (value == 1) { SetValue(Lacing_2LaL_HookLengthProperty, Lacing_2LaL_Diameter * Relation_HookLength_Lacing1, false, false); SetValue(Lacing_R2LaL_HookLengthProperty, Lacing_R2LaL_Diameter * Relation_HookLength_Lacing1, false, false); SetValue(Lacing_3Lb_HookLengthProperty, Lacing_3Lb_Diameter * Relation_HookLength_Lacing1, false, false); SetValue(Lacing_R3Lb_HookLengthProperty, Lacing_R3Lb_Diameter * Relation_HookLength_Lacing1, false, false); if (WallBodyType == 3 || WallBodyType == 4) { SetValue(Lacing_2LcL_HookLengthProperty, Lacing_2LcL_Diameter * Relation_HookLength_Lacing1, false, false); } if (WallBodyType == 2 || WallBodyType == 4) { SetValue(Lacing_R2LcL_HookLengthProperty, Lacing_R2LcL_Diameter * Relation_HookLength_Lacing1, false, false); } } }); } }
        /// <summary>拉筋弯钩长度</summary>
        public double HookLength_Lacing1 { get { return Lacing_3Lb_HookLength; } set { WantToModify(() => { SetValue(Lacing_2LaL_HookLengthProperty, value, false, false); SetValue(Lacing_R2LaL_HookLengthProperty, value, false, false); SetValue(Lacing_3Lb_HookLengthProperty, value, false, false); SetValue(Lacing_R3Lb_HookLengthProperty, value, false, false); if (WallBodyType == 3 || WallBodyType == 4) { SetValue(Lacing_2LcL_HookLengthProperty, value, false, false); } if (WallBodyType == 2 || WallBodyType == 4) { SetValue(Lacing_R2LcL_HookLengthProperty, value, false, false); } }); } }



        #endregion


        #region 冒号右边(8个值可选)

        /// <summary>墙暗柱</summary>
        public double Diameter_3a { get { return RebarV_3a_Diameter; } set { WantToModify(() => { SetValue(RebarV_3a_DiameterProperty, value, false, false); SetValue(RebarV_R3a_DiameterProperty, value, false, false); base.OnPropertyChanged("SleeveProductEnts_Body"); base.OnPropertyChanged("SleeveProductEnts_Body_Up"); ResetSleeveProduct_Body(); }); } }
        /// <summary>墙暗柱</summary>
        public double Diameter_3b { get { return RebarV_3b_Diameter; } set { WantToModify(() => { SetValue(RebarV_3b_DiameterProperty, value, false, false); SetValue(RebarV_R3b_DiameterProperty, value, false, false); }); } }
        /// <summary>墙暗柱</summary>
        public double Diameter_3c { get { return RebarV_2ZbL_Diameter; } set { WantToModify(() => { SetValue(RebarV_2ZbL_DiameterProperty, value, false, false); SetValue(RebarV_R2ZbL_DiameterProperty, value, false, false); }); } }

        #endregion


        #region 标高


        /// <summary>箍筋标高</summary>
        public string Level_Hooping { get { return Level_3d; } set { WantToModify(() => { SetValue(Level_3dProperty, value, false, false); SetValue(Level_3eProperty, value, false, false); SetValue(Level_3fProperty, value, false, false); SetValue(Level_2GaLProperty, value, false, false); SetValue(Level_2GaRProperty, value, false, false); SetValue(Level_2GbLProperty, value, false, false); SetValue(Level_2GbRProperty, value, false, false); SetValue(Level_2GcLProperty, value, false, false); SetValue(Level_2GcRProperty, value, false, false); SetValue(Level_2GdLProperty, value, false, false); SetValue(Level_2GdRProperty, value, false, false); }); } }
        /// <summary>拉筋标高</summary>
        public string Level_Lacing { get { return Level_3Lc; } set { WantToModify(() => { SetValue(Level_3LcProperty, value, false, false); SetValue(Level_3LbProperty, value, false, false); SetValue(Level_3LaProperty, value, false, false); SetValue(Level_2LbLProperty, value, false, false); SetValue(Level_2LbRProperty, value, false, false); }); } }
        /// <summary>
        /// Level label for the second group of lacing bars. It writes the same text to the left and
        /// right labels of 2La and 2Lc, regardless of WallBodyType, unlike the diameter and
        /// hook-length setters that filter 2Lc by wall body type. The 3La, 3Lb, 3Lc and 2Lb labels
        /// are left to Level_Lacing. The getter reads the 2La left label, so it reports the value
        /// written here. All four writes run inside one WantToModify
        /// call and pass false, false to SetValue, as the other level setters do.
        /// </summary>
        public string Level_Lacing1 { get { return (string)GetValue(Level_2LaLProperty); } set { WantToModify(() => { SetValue(Level_2LaLProperty, value, false, false); SetValue(Level_2LaRProperty, value, false, false); SetValue(Level_2LcLProperty, value, false, false); SetValue(Level_2LcRProperty, value, false, false); }); } }


        #endregion


        #region 钢筋外伸


        /// <summary>左侧梁筋是否伸出，伸出为“伸出”，不伸出为“不伸出”</summary>
        public string BeamRebarOutType_Left { get { return HoopingH_2GdL_IsOut == 1 ? "伸出" : "不伸出"; } set { SetValue(HoopingH_2GdL_IsOutProperty, value == "伸出" ? 1 : 0, true, true); } }
        /// <summary>右侧梁筋是否伸出，伸出为“伸出”，不伸出为“不伸出”</summary>
        public string BeamRebarOutType_Right { get { return HoopingH_R2GdL_IsOut == 1 ? "伸出" : "不伸出"; } set { SetValue(HoopingH_R2GdL_IsOutProperty, value == "伸出" ? 1 : 0, true, true); } }


        #endregion


        #endregion
    }
}

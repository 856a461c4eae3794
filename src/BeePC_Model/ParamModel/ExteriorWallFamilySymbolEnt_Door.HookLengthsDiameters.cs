/*
 * Maps single panel-editing values onto the many paired left/right and per-bar parameters of a
 * door family symbol in an exterior wall. Each public setter passes a lambda to WantToModify, and
 * inside it writes one value, or a value derived from it, into several backing properties through
 * SetValue. Getters read one representative backing property back, so that reading describes the
 * whole group only while the group's members hold equal values. Hook-length lock flags tie hook
 * lengths to bar diameters: while a lock is 1, changing the lock or the matching diameter
 * recomputes the hook lengths from a Relation multiplier. Read-only properties derive the hole
 * count, beam height and widths from geometry, and OnPC_ParamChanging vetoes groove (企口) edits
 * that do not fit the outer leaf thickness.
 */
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 门 族符号明细表
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region 垂直钢筋外露长度
        /// <summary>
        /// Combined exposed length of the vertical bars. The getter reads the bottom left 2ZaL bar
        /// only, so it returns the same number as RebarV_OutLength_Bottom. The formula is bar
        /// length minus wall height, plus sleeve height minus sleeve depth, plus 2.5 diameters when
        /// the bottom out type is not 0. Example: length 10, wall 9, sleeve height 0.6, depth 0.4,
        /// out type 1 and diameter 0.05 give 10 - 9 + 0.2 + 0.125 = 1.325.
        /// </summary>
        public double RebarV_OutLength
        {
            get
            {
                return RebarV_2ZaL_LengthBottom_Left - Height_Wall + (Sleeve_Height_Left - Sleeve_Depth_L2_Left) + (RebarV_2ZaL_OutTypeBottom_Left == 0 ? 0 : RebarV_2ZaL_Diameter_Left * 2.5);
            }
            set
            {
                WantToModify(() =>
                {
                    // Both helpers shift lengths by the difference against this one reading, which
                    // comes from the bottom bars. The top lengths therefore move by the same
                    // amount as the bottom ones, and the top reading lands on value only if it
                    // equalled the bottom reading beforehand.
                    double beforeval = this.RebarV_OutLength;
                    this.SetRebarV_OutLength_Top(value, beforeval);
                    this.SetRebarV_OutLength_Bottom(value, beforeval);
                });
            }
        }
        // 上筋
        public double RebarV_OutLength_Top
        {
            get
            {
                // Same formula as the bottom reading, but it uses the top left 2ZaL length and the
                // top out type. The sleeve terms and the diameter are the left-side values shared
                // with the bottom reading.
                return RebarV_2ZaL_LengthTop_Left - Height_Wall + (Sleeve_Height_Left - Sleeve_Depth_L2_Left) + (RebarV_2ZaL_OutTypeTop_Left == 0 ? 0 : RebarV_2ZaL_Diameter_Left * 2.5);
            }
            set
            {
                WantToModify(() =>
                {
                    // The reading is taken before anything is written so the helper can add the
                    // difference. Example: a reading of 1.325 and a new value of 1.5 add 0.175 to
                    // each of the four top lengths.
                    double beforeval = this.RebarV_OutLength_Top;
                    this.SetRebarV_OutLength_Top(value, beforeval);
                });
            }
        }
        // 下筋
        public double RebarV_OutLength_Bottom
        {
            get
            {
                return RebarV_2ZaL_LengthBottom_Left - Height_Wall + (Sleeve_Height_Left - Sleeve_Depth_L2_Left) + (RebarV_2ZaL_OutTypeBottom_Left == 0 ? 0 : RebarV_2ZaL_Diameter_Left * 2.5);
            }
            set
            {
                WantToModify(() =>
                {
                    double beforeval = this.RebarV_OutLength_Bottom;
                    this.SetRebarV_OutLength_Bottom(value, beforeval);
                });
            }
        }
        /// <summary>
        /// 设置上筋外露长度
        /// </summary>
        /// <param name="val"></param>
        private void SetRebarV_OutLength_Top(double val, double beforeval)
        {
            // Only the lengths move, and the height, sleeve and out-type terms stay fixed. Adding
            // val - beforeval to the left 2ZaL top length therefore makes RebarV_OutLength_Top
            // read exactly val. The 3a bars and the right side get the same shift, which keeps
            // their offsets from the left 2ZaL bar.
            this.SetValue(RebarV_2ZaL_LengthTop_LeftProperty, RebarV_2ZaL_LengthTop_Left - beforeval + val, false); // 左侧
            this.SetValue(RebarV_3a_LengthTop_LeftProperty, RebarV_3a_LengthTop_Left - beforeval + val, false); // 左侧
            this.SetValue(RebarV_2ZaL_LengthTop_RightProperty, RebarV_2ZaL_LengthTop_Right - beforeval + val, false); // 右侧
            this.SetValue(RebarV_3a_LengthTop_RightProperty, RebarV_3a_LengthTop_Right - beforeval + val, false); // 右侧
        }
        /// <summary>
        /// 设置下筋外露长度
        /// </summary>
        /// <param name="val"></param>
        private void SetRebarV_OutLength_Bottom(double val, double beforeval)
        {
            // Mirror of the top helper for the bottom lengths. The left 2ZaL bottom length drives
            // both RebarV_OutLength_Bottom and RebarV_OutLength, so after this both read val.
            this.SetValue(RebarV_2ZaL_LengthBottom_LeftProperty, RebarV_2ZaL_LengthBottom_Left - beforeval + val, false); // 左侧
            this.SetValue(RebarV_3a_LengthBottom_LeftProperty, RebarV_3a_LengthBottom_Left - beforeval + val, false); // 左侧
            this.SetValue(RebarV_2ZaL_LengthBottom_RightProperty, RebarV_2ZaL_LengthBottom_Right - beforeval + val, false); // 右侧
            this.SetValue(RebarV_3a_LengthBottom_RightProperty, RebarV_3a_LengthBottom_Right - beforeval + val, false); // 右侧
        }
        #endregion

        #region 垂直钢筋弯钩 - 下筋
        /// <summary>
        /// Display text for the locked bottom hook: the Relation multiplier followed by the letter
        /// d, so 10 becomes "10d". The empty setter discards any assignment, and the text changes
        /// only with Relation_HookLength_RebarV_Bottom.
        /// </summary>
        public string HookLength_RebarV_Bottom_Locked
        {
            get
            {
                return Relation_HookLength_RebarV_Bottom + "d";
            }
            set { }
        }

        public int IsLock_HookLength_RebarV_Bottom
        {
            get
            {
                // The stored lock value is cast to int. Only the value 1 triggers the
                // recomputation in the setter.
                return (int)this.GetValue(IsLock_HookLength_RebarV_BottomProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // 赋值
                    this.SetValue(IsLock_HookLength_RebarV_BottomProperty, value, true);
                    // With the lock on, each stored hook length becomes its own diameter times
                    // (Relation - 3), because HookLength_RebarV_Bottom adds 3 diameters back when
                    // read. Example: Relation 10 and diameter 0.05 store 0.35, which reads back as
                    // 0.5, or 10d. Setting the lock to any other value leaves the lengths as they
                    // are.
                    if (value == 1)
                    {
                        this.SetValue(RebarV_2ZaL_HookLengthBottom_LeftProperty, RebarV_2ZaL_Diameter_Left * (Relation_HookLength_RebarV_Bottom - 3), false); // 左侧
                        this.SetValue(RebarV_3a_HookLengthBottom_LeftProperty, RebarV_3a_Diameter_Left * (Relation_HookLength_RebarV_Bottom - 3), false); // 左侧
                        this.SetValue(RebarV_2ZaL_HookLengthBottom_RightProperty, RebarV_2ZaL_Diameter_Right * (Relation_HookLength_RebarV_Bottom - 3), false); // 右侧
                        this.SetValue(RebarV_3a_HookLengthBottom_RightProperty, RebarV_3a_Diameter_Right * (Relation_HookLength_RebarV_Bottom - 3), false); // 右侧
                    }
                });
            }
        }

        public double HookLength_RebarV_Bottom
        {
            get
            {
                // The stored length excludes a 3-diameter part, so the reading adds 3 times the
                // left 2ZaL diameter back.
                return RebarV_2ZaL_HookLengthBottom_Left + 3 * RebarV_2ZaL_Diameter_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    // Values up to 3 times the left 2ZaL diameter, within a tolerance of 0.00328,
                    // are refused with a message. This return leaves only the lambda, so nothing
                    // is written. Example: diameter 0.05 gives 3d = 0.15, so 0.15 is refused and
                    // 0.2 is accepted.
                    if (value.IsLessThanEqualTo(3 * RebarV_2ZaL_Diameter_Left, 0.00328))
                    {
                        BeePCMessageBox.Show("该长度需要大于3d");
                        return;
                    }
                    // Each bar subtracts its own 3 × diameter from the same total, so all four
                    // read back the same total even when their diameters differ. Example: 0.2 with
                    // diameters 0.05 and 0.04 stores 0.05 and 0.08.
                    this.SetValue(RebarV_2ZaL_HookLengthBottom_LeftProperty, value - 3 * RebarV_2ZaL_Diameter_Left, false); // 左侧
                    this.SetValue(RebarV_3a_HookLengthBottom_LeftProperty, value - 3 * RebarV_3a_Diameter_Left, false); // 左侧
                    this.SetValue(RebarV_2ZaL_HookLengthBottom_RightProperty, value - 3 * RebarV_2ZaL_Diameter_Right, false); // 右侧
                    this.SetValue(RebarV_3a_HookLengthBottom_RightProperty, value - 3 * RebarV_3a_Diameter_Right, false); // 右侧
                });
            }
        }
        #endregion

        #region 垂直钢筋弯钩 - 上筋
        public string HookLength_RebarV_Top_Locked
        {
            get
            {
                // Same display as the bottom lock text, built from Relation_HookLength_RebarV_Top.
                // Assignments to it are ignored.
                return Relation_HookLength_RebarV_Top + "d";
            }
            set { }
        }

        public int IsLock_HookLength_RebarV_Top
        {
            get
            {
                return (int)this.GetValue(IsLock_HookLength_RebarV_TopProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // 赋值
                    this.SetValue(IsLock_HookLength_RebarV_TopProperty, value, true);
                    // Top counterpart of the bottom lock. It stores diameter × (Relation - 3) for
                    // each bar, so that HookLength_RebarV_Top reads Relation × d for the left 2ZaL
                    // bar.
                    if (value == 1)
                    {
                        this.SetValue(RebarV_2ZaL_HookLengthTop_LeftProperty, RebarV_2ZaL_Diameter_Left * (Relation_HookLength_RebarV_Top - 3), false); // 左侧
                        this.SetValue(RebarV_3a_HookLengthTop_LeftProperty, RebarV_3a_Diameter_Left * (Relation_HookLength_RebarV_Top - 3), false); // 左侧
                        this.SetValue(RebarV_2ZaL_HookLengthTop_RightProperty, RebarV_2ZaL_Diameter_Right * (Relation_HookLength_RebarV_Top - 3), false); // 右侧
                        this.SetValue(RebarV_3a_HookLengthTop_RightProperty, RebarV_3a_Diameter_Right * (Relation_HookLength_RebarV_Top - 3), false); // 右侧
                    }
                });
            }
        }

        public double HookLength_RebarV_Top
        {
            get
            {
                // The stored top length excludes 3 diameters of the left 2ZaL bar, which are added
                // back here.
                return RebarV_2ZaL_HookLengthTop_Left + 3 * RebarV_2ZaL_Diameter_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    // Same 3d guard and per-bar subtraction as the bottom hook length, applied to
                    // the four top hook lengths. A refused value writes nothing.
                    if (value.IsLessThanEqualTo(3 * RebarV_2ZaL_Diameter_Left, 0.00328))
                    {
                        BeePCMessageBox.Show("该长度需要大于3d");
                        return;
                    }
                    this.SetValue(RebarV_2ZaL_HookLengthTop_LeftProperty, value - 3 * RebarV_2ZaL_Diameter_Left, false); // 左侧
                    this.SetValue(RebarV_3a_HookLengthTop_LeftProperty, value - 3 * RebarV_3a_Diameter_Left, false); // 左侧
                    this.SetValue(RebarV_2ZaL_HookLengthTop_RightProperty, value - 3 * RebarV_2ZaL_Diameter_Right, false); // 右侧
                    this.SetValue(RebarV_3a_HookLengthTop_RightProperty, value - 3 * RebarV_3a_Diameter_Right, false); // 右侧
                });
            }
        }
        #endregion

        #region 钢筋层级 - 拉结筋
        /// <summary>
        /// One level value drives eleven level properties. The getter reports only Level_3d, so it
        /// reflects the whole group only while all eleven were last written through this setter.
        /// </summary>
        public string Level_Hooping
        {
            get
            {
                return this.Level_3d;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Level_3dProperty, value, false);
                    this.SetValue(Level_3eProperty, value, false);
                    this.SetValue(Level_3fProperty, value, false);
                    this.SetValue(Level_2GaLProperty, value, false);
                    this.SetValue(Level_2GaRProperty, value, false);
                    this.SetValue(Level_2GbLProperty, value, false);
                    this.SetValue(Level_2GbRProperty, value, false);
                    this.SetValue(Level_2GcLProperty, value, false);
                    this.SetValue(Level_2GcRProperty, value, false);
                    this.SetValue(Level_2GdLProperty, value, false);
                    this.SetValue(Level_2GdRProperty, value, false);
                });
            }
        }
        #endregion

        #region 钢筋层级 - 外侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// <summary>
        /// 钢筋层级 - 外侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// </summary>
        public string Level_Lacing
        {
            // Reads Level_3Lc, and the setter writes the same value to five level properties.
            get
            {
                return this.Level_3Lc;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Level_3LcProperty, value, false);
                    this.SetValue(Level_3LbProperty, value, false);
                    this.SetValue(Level_3LaProperty, value, false);
                    this.SetValue(Level_2LbLProperty, value, false);
                    this.SetValue(Level_2LbRProperty, value, false);
                });
            }
        }
        #endregion

        #region 钢筋层级 - 内侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// <summary>
        /// 钢筋层级 - 内侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// </summary>
        public string Level_Lacing1
        {
            get
            {
                // Reads Level_2LaL, and the setter writes four level properties. This group shares
                // no property with Level_Lacing, so the two groups can hold different levels.
                return this.Level_2LaL;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Level_2LaLProperty, value, false);
                    this.SetValue(Level_2LaRProperty, value, false);
                    this.SetValue(Level_2LcLProperty, value, false);
                    this.SetValue(Level_2LcRProperty, value, false);
                });
            }
        }
        #endregion

        #region 钢筋直径 - 拉结筋
        /// <summary>
        /// Sets the left and right Hooping diameters together, and reads back the left one.
        /// </summary>
        public double Diameter_Hooping
        {
            get
            {
                return this.Hooping_Diameter_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Hooping_Diameter_LeftProperty, value, false);
                    this.SetValue(Hooping_Diameter_RightProperty, value, false);
                    // While the Hooping hook lock is 1, the six hook lengths follow the new
                    // diameter. Each becomes diameter × Relation_HookLength_Hooping, with no 3d
                    // offset, unlike the vertical-bar hooks. The diameters are written first so
                    // these reads see the new values. Example: diameter 0.02 and Relation 5 give
                    // 0.1.
                    if (IsLock_HookLength_Hooping == 1)
                    {
                        this.SetValue(HoopingH_2GcL_HookLength_LeftProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false); // 左侧
                        this.SetValue(HoopingH_2GbL_HookLength_LeftProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false); // 左侧
                        this.SetValue(HoopingH_2GdL_HookLength_LeftProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false); // 左侧
                        this.SetValue(HoopingH_2GcL_HookLength_RightProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false); // 右侧
                        this.SetValue(HoopingH_2GbL_HookLength_RightProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false); // 右侧
                        this.SetValue(HoopingH_2GdL_HookLength_RightProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false); // 右侧
                    }
                });
            }
        }
        #endregion

        #region 钢筋直径 - 外侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// <summary>
        /// 钢筋直径 - 外侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// </summary>
        public double Diameter_Lacing
        {
            get
            {
                // Reads the left 3Lc diameter, and the setter writes eight diameter properties.
                // Diameter_Lacing1 also writes the 2LcL diameters, so whichever of the two setters
                // runs last decides them.
                return this.Lacing_3Lc_Diameter_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Lacing_3La_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_3La_Diameter_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_3Lc_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_3Lc_Diameter_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_2LbL_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_2LbL_Diameter_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_2LcL_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_2LcL_Diameter_RightProperty, value, false); // 右侧
                    // With the outer lacing lock on, each of the four bars' hook lengths is
                    // recomputed per side as diameter × Relation_HookLength_Lacing, using the
                    // diameters just written.
                    if (IsLock_HookLength_Lacing == 1)
                    {
                        this.SetValue(Lacing_3La_HookLength_LeftProperty, Lacing_3La_Diameter_Left * Relation_HookLength_Lacing, false); // 左侧
                        this.SetValue(Lacing_3La_HookLength_RightProperty, Lacing_3La_Diameter_Right * Relation_HookLength_Lacing, false); // 右侧
                        this.SetValue(Lacing_3Lc_HookLength_LeftProperty, Lacing_3Lc_Diameter_Left * Relation_HookLength_Lacing, false); // 左侧
                        this.SetValue(Lacing_3Lc_HookLength_RightProperty, Lacing_3Lc_Diameter_Right * Relation_HookLength_Lacing, false); // 右侧
                        this.SetValue(Lacing_2LbL_HookLength_LeftProperty, Lacing_2LbL_Diameter_Left * Relation_HookLength_Lacing, false); // 左侧
                        this.SetValue(Lacing_2LbL_HookLength_RightProperty, Lacing_2LbL_Diameter_Right * Relation_HookLength_Lacing, false); // 右侧
                        this.SetValue(Lacing_2LcL_HookLength_LeftProperty, Lacing_2LcL_Diameter_Left * Relation_HookLength_Lacing, false); // 左侧
                        this.SetValue(Lacing_2LcL_HookLength_RightProperty, Lacing_2LcL_Diameter_Right * Relation_HookLength_Lacing, false); // 右侧
                    }
                });
            }
        }
        #endregion

        #region 钢筋直径 - 内侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// <summary>
        /// 钢筋直径 - 内侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// </summary>
        public double Diameter_Lacing1
        {
            get
            {
                // Reads the left 3Lb diameter, and the setter writes six diameter properties,
                // including the 2LcL pair shared with Diameter_Lacing.
                return this.Lacing_3Lb_Diameter_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Lacing_3Lb_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_3Lb_Diameter_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_2LaL_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_2LaL_Diameter_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_2LcL_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_2LcL_Diameter_RightProperty, value, false); // 右侧
                    // Under the inner lock, the 2LcL hook lengths are recomputed with
                    // Relation_HookLength_Lacing1. The outer lock computes the same hook lengths
                    // with Relation_HookLength_Lacing, so the last recomputation to run sets them.
                    if (IsLock_HookLength_Lacing1 == 1)
                    {
                        this.SetValue(Lacing_2LaL_HookLength_LeftProperty, Lacing_2LaL_Diameter_Left * Relation_HookLength_Lacing1, false); // 左侧
                        this.SetValue(Lacing_2LaL_HookLength_RightProperty, Lacing_2LaL_Diameter_Right * Relation_HookLength_Lacing1, false); // 右侧
                        this.SetValue(Lacing_3Lb_HookLength_LeftProperty, Lacing_3Lb_Diameter_Left * Relation_HookLength_Lacing1, false); // 左侧
                        this.SetValue(Lacing_3Lb_HookLength_RightProperty, Lacing_3Lb_Diameter_Right * Relation_HookLength_Lacing1, false); // 右侧
                        this.SetValue(Lacing_2LcL_HookLength_LeftProperty, Lacing_2LcL_Diameter_Left * Relation_HookLength_Lacing1, false); // 左侧
                        this.SetValue(Lacing_2LcL_HookLength_RightProperty, Lacing_2LcL_Diameter_Right * Relation_HookLength_Lacing1, false); // 右侧
                    }
                });
            }
        }
        #endregion

        #region 弯勾长度
        /// <summary>
        /// 拉结筋 - 弯勾长度
        /// </summary>
        public string HookLength_Hooping_Locked
        {
            get
            {
                // Text form of the Hooping multiplier with a trailing d. It is display-only,
                // because the setter ignores assignments.
                return Relation_HookLength_Hooping + "d";
            }
            set { }
        }

        /// <summary>
        /// 拉结筋 - 弯勾长度锁
        /// </summary>
        public int IsLock_HookLength_Hooping
        {
            get
            {
                return (int)this.GetValue(IsLock_HookLength_HoopingProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // 赋值
                    this.SetValue(IsLock_HookLength_HoopingProperty, value, true);
                    // Turning the lock on snaps the six hook lengths to diameter × Relation, the
                    // same formula Diameter_Hooping applies while locked. Any other value keeps
                    // the current lengths, which HookLength_Hooping can then change freely.
                    if (value == 1)
                    {
                        this.SetValue(HoopingH_2GcL_HookLength_LeftProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false); // 左侧
                        this.SetValue(HoopingH_2GbL_HookLength_LeftProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false); // 左侧
                        this.SetValue(HoopingH_2GdL_HookLength_LeftProperty, Hooping_Diameter_Left * Relation_HookLength_Hooping, false); // 左侧
                        this.SetValue(HoopingH_2GcL_HookLength_RightProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false); // 右侧
                        this.SetValue(HoopingH_2GbL_HookLength_RightProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false); // 右侧
                        this.SetValue(HoopingH_2GdL_HookLength_RightProperty, Hooping_Diameter_Right * Relation_HookLength_Hooping, false); // 右侧
                    }
                });
            }
        }

        /// <summary>
        /// 拉结筋 - 弯勾长度
        /// </summary>
        public double HookLength_Hooping
        {
            get
            {
                // Reads the left 2GcL hook length as the group's value. The setter writes one
                // length to all six hook lengths regardless of diameter and leaves the lock as it
                // is, so a later diameter change made while locked overwrites these lengths.
                return this.HoopingH_2GcL_HookLength_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(HoopingH_2GcL_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(HoopingH_2GcL_HookLength_RightProperty, value, false); // 右侧
                    this.SetValue(HoopingH_2GbL_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(HoopingH_2GbL_HookLength_RightProperty, value, false); // 右侧
                    this.SetValue(HoopingH_2GdL_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(HoopingH_2GdL_HookLength_RightProperty, value, false); // 右侧
                });
            }
        }
        #endregion

        #region 弯勾长度 - 外侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// <summary>
        /// 外侧竖向拉结筋 - 弯勾长度
        /// </summary>
        public string HookLength_Lacing_Locked
        {
            get
            {
                // Text form of the outer lacing multiplier with a trailing d. Assignments to it
                // are ignored.
                return Relation_HookLength_Lacing + "d";
            }
            set { }
        }

        /// <summary>
        /// 外侧竖向拉结筋 - 弯勾长度锁
        /// </summary>
        public int IsLock_HookLength_Lacing
        {
            get
            {
                return (int)this.GetValue(IsLock_HookLength_LacingProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    // 赋值
                    this.SetValue(IsLock_HookLength_LacingProperty, value, true);
                    // Locking snaps the eight outer lacing hook lengths to each bar's own diameter
                    // × Relation_HookLength_Lacing. Example: diameter 0.01 and Relation 6 give
                    // 0.06.
                    if (value == 1)
                    {
                        this.SetValue(Lacing_3La_HookLength_LeftProperty, Lacing_3La_Diameter_Left * Relation_HookLength_Lacing, false); // 左侧
                        this.SetValue(Lacing_3La_HookLength_RightProperty, Lacing_3La_Diameter_Right * Relation_HookLength_Lacing, false); // 右侧
                        this.SetValue(Lacing_3Lc_HookLength_LeftProperty, Lacing_3Lc_Diameter_Left * Relation_HookLength_Lacing, false); // 左侧
                        this.SetValue(Lacing_3Lc_HookLength_RightProperty, Lacing_3Lc_Diameter_Right * Relation_HookLength_Lacing, false); // 右侧
                        this.SetValue(Lacing_2LbL_HookLength_LeftProperty, Lacing_2LbL_Diameter_Left * Relation_HookLength_Lacing, false); // 左侧
                        this.SetValue(Lacing_2LbL_HookLength_RightProperty, Lacing_2LbL_Diameter_Right * Relation_HookLength_Lacing, false); // 右侧
                        this.SetValue(Lacing_2LcL_HookLength_LeftProperty, Lacing_2LcL_Diameter_Left * Relation_HookLength_Lacing, false); // 左侧
                        this.SetValue(Lacing_2LcL_HookLength_RightProperty, Lacing_2LcL_Diameter_Right * Relation_HookLength_Lacing, false); // 右侧
                    }
                });
            }
        }

        /// <summary>
        /// 外侧竖向拉结筋 - 弯勾长度
        /// </summary>
        public double HookLength_Lacing
        {
            get
            {
                // Reads the left 3La hook length. The setter writes eight hook lengths, including
                // the 2LcL pair that HookLength_Lacing1 also writes.
                return this.Lacing_3La_HookLength_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Lacing_3La_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_3La_HookLength_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_3Lc_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_3Lc_HookLength_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_2LbL_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_2LbL_HookLength_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_2LcL_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_2LcL_HookLength_RightProperty, value, false); // 右侧
                });
            }
        }
        #endregion

        #region 弯勾长度 - 内侧竖向拉结筋 (对拉结钢筋，左右独立)
        /// <summary>
        /// 内侧竖向拉结筋 - 弯勾长度
        /// </summary>
        public string HookLength_Lacing1_Locked
        {
            get
            {
                // Text form of the inner lacing multiplier with a trailing d. Assignments to it
                // are ignored.
                return Relation_HookLength_Lacing1 + "d";
            }
            set { }
        }

        /// <summary>
        /// 内侧竖向拉结筋 - 弯勾长度锁
        /// </summary>
        public int IsLock_HookLength_Lacing1
        {
            get
            {
                return (int)this.GetValue(IsLock_HookLength_Lacing1Property);
            }
            set
            {
                WantToModify(() =>
                {
                    // 赋值
                    this.SetValue(IsLock_HookLength_Lacing1Property, value, true);
                    // Locking snaps the six inner lacing hook lengths to each bar's diameter ×
                    // Relation_HookLength_Lacing1. This includes the 2LcL pair, which the outer
                    // lock also sets.
                    if (value == 1)
                    {
                        this.SetValue(Lacing_2LaL_HookLength_LeftProperty, Lacing_2LaL_Diameter_Left * Relation_HookLength_Lacing1, false); // 左侧
                        this.SetValue(Lacing_2LaL_HookLength_RightProperty, Lacing_2LaL_Diameter_Right * Relation_HookLength_Lacing1, false); // 右侧
                        this.SetValue(Lacing_3Lb_HookLength_LeftProperty, Lacing_3Lb_Diameter_Left * Relation_HookLength_Lacing1, false); // 左侧
                        this.SetValue(Lacing_3Lb_HookLength_RightProperty, Lacing_3Lb_Diameter_Right * Relation_HookLength_Lacing1, false); // 右侧
                        this.SetValue(Lacing_2LcL_HookLength_LeftProperty, Lacing_2LcL_Diameter_Left * Relation_HookLength_Lacing1, false); // 左侧
                        this.SetValue(Lacing_2LcL_HookLength_RightProperty, Lacing_2LcL_Diameter_Right * Relation_HookLength_Lacing1, false); // 右侧
                    }
                });
            }
        }

        /// <summary>
        /// 内侧竖向拉结筋 - 弯勾长度
        /// </summary>
        public double HookLength_Lacing1
        {
            get
            {
                // Reads the left 3Lb hook length, and the setter writes six hook lengths without
                // consulting the lock.
                return this.Lacing_3Lb_HookLength_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Lacing_2LaL_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_2LaL_HookLength_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_3Lb_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_3Lb_HookLength_RightProperty, value, false); // 右侧
                    this.SetValue(Lacing_2LcL_HookLength_LeftProperty, value, false); // 左侧
                    this.SetValue(Lacing_2LcL_HookLength_RightProperty, value, false); // 右侧
                });
            }
        }
        #endregion

        #region 钢筋直径 - 门顶梁水平附加钢筋
        /// <summary>
        /// 门顶梁水平附加钢筋
        /// </summary>
        public double Diameter_3a
        {
            get
            {
                // Reads the left 3a diameter. The 3a diameters are also the ones the vertical-bar
                // hook-length lock multiplies.
                return this.RebarV_3a_Diameter_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(RebarV_3a_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(RebarV_3a_Diameter_RightProperty, value, false); // 右侧
                    // Change notifications for the two sleeve product lists are raised after both
                    // diameters are written, and ResetSleeveProduct_Body runs last. Listeners are
                    // therefore told only once the new diameter is in place.
                    OnPropertyChanged("SleeveProductEnts_Body");
                    OnPropertyChanged("SleeveProductEnts_Body_Up");

                    // 重置梁中钢筋
                    this.ResetSleeveProduct_Body();
                });
            }
        }
        #endregion

        #region 钢筋直径 - 门顶梁垂直附加钢筋
        /// <summary>
        /// 门顶梁垂直附加钢筋
        /// </summary>
        public double Diameter_3b
        {
            get
            {
                // Reads the left 3b diameter, and the setter writes the left and right values
                // together.
                return this.RebarV_3b_Diameter_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(RebarV_3b_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(RebarV_3b_Diameter_RightProperty, value, false); // 右侧
                });
            }
        }
        #endregion

        #region 钢筋直径 - 门边垂直加强筋
        /// <summary>
        /// 门边垂直加强筋
        /// </summary>
        public double Diameter_2Zb
        {
            get
            {
                // Reads the left 2ZbL diameter, and the setter writes the left and right values
                // together.
                return this.RebarV_2ZbL_Diameter_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(RebarV_2ZbL_Diameter_LeftProperty, value, false); // 左侧
                    this.SetValue(RebarV_2ZbL_Diameter_RightProperty, value, false); // 右侧
                });
            }
        }
        #endregion

        #region 钢筋直径 - 门顶梁外层水平钢筋
        /// <summary>
        /// 门顶梁外层水平钢筋
        /// </summary>
        public double Diameter_3fs
        {
            get
            {
                // Reads RebarH_3f_Diameter, and the setter writes the same diameter to both the 3f
                // and 3f1 properties.
                return this.RebarH_3f_Diameter;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(RebarH_3f_DiameterProperty, value, false);
                    this.SetValue(RebarH_3f1_DiameterProperty, value, false);
                });
            }
        }
        #endregion

        #region 钢筋直径 - 拉结筋
        /// <summary>
        /// 拉结筋直径
        /// </summary>
        public double Diameter_Hole
        {
            get
            {
                // Reads Lacing_Hole_Diameter, and the setter writes the same diameter to both the
                // Hole and HoleDown properties.
                return this.Lacing_Hole_Diameter;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Lacing_Hole_DiameterProperty, value, false);
                    this.SetValue(Lacing_HoleDown_DiameterProperty, value, false);
                });
            }
        }
        #endregion

        #region 弯折长度 - 拉结筋
        /// <summary>
        /// 拉结筋弯折
        /// </summary>
        public double HookLength_Hole
        {
            get
            {
                // Reads Lacing_Hole_HookLength, and the setter writes the same hook length to both
                // the Hole and HoleDown properties.
                return this.Lacing_Hole_HookLength;
            }
            set
            {
                WantToModify(() =>
                {
                    this.SetValue(Lacing_Hole_HookLengthProperty, value, false);
                    this.SetValue(Lacing_HoleDown_HookLengthProperty, value, false);
                });
            }
        }
        #endregion

        #region 洞口数量
        /// <summary>
        /// 洞口数量
        /// </summary>
        public int Hole_Count
        {
            get
            {
                // Counts 2 when the left hole width differs from 0 by more than the 0.00328
                // tolerance, and 1 otherwise. Example: a width of 0.002 counts as 1. No other
                // width is consulted.
                if (!CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0, 0.00328))
                    return 2;
                else
                    return 1;
            }
        }
        #endregion

        #region 门过梁 (是与起吊方式无关的)
        /// <summary>
        /// 门过梁高度
        /// </summary>
        public double BeamHeight
        {
            get
            {
                // Wall height minus the right hole's location and height. Example: 3.0 - 0.1 - 2.1
                // = 0.8. Only right-hole values enter the result.
                return Height_Wall - Hole_Location_Right - Hole_Height_Right;
            }
        }
        #endregion

        #region 墙体总宽度
        /// <summary>
        /// 墙体宽度 - 所有
        /// </summary>
        public double Width_Wall
        {
            get
            {
                // Sum of both side widths, both hole offsets and all three hole widths. It equals
                // Width_Left + Width_Holes + Width_Right.
                return Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center + Hole_Width_Right + Hole_X2 + Width_Right;
            }
        }

        /// <summary>
        /// 墙体宽度 - 洞口
        /// </summary>
        public double Width_Holes
        {
            get
            {
                // Same sum as Width_Wall without the two side widths: the offsets X1 and X2 plus
                // the three hole widths.
                return Hole_X1 + Hole_Width_Left + Hole_Width_Center + Hole_Width_Right + Hole_X2;
            }
        }
        #endregion

        #region 在接受更新时响应的验证
        /// <summary>
        /// 当属性更新时的验证
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPC_ParamChanging(ParamChangingEventArgs e)
        {
            // 验证企口深度
            if (e.RevitParamProperty.ParamName == Qikou_UpaProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_UpbProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_DownaProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_DownbProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_HeightUpProperty.ParamName
                || e.RevitParamProperty.ParamName == Qikou_HeightDownProperty.ParamName)
            {

                // An upper a depth is refused when it plus the current upper b exceeds the outer
                // leaf thickness. It is also refused when the sum equals the thickness while the
                // upper groove height is 0. Example: thickness 60 and b = 20 refuse a = 45. They
                // refuse a = 40 only when the height is 0. The equality test compares the doubles
                // exactly.
                if (e.RevitParamProperty.ParamName == Qikou_UpaProperty.ParamName)
                {
                    if ((double)e.Value + this.Qikou_Upb > Outerleaf_Thickness || ((double)e.Value + this.Qikou_Upb == Outerleaf_Thickness && this.Qikou_HeightUp == 0))
                    {
                        e.Cancel = true;
                    }
                }
                // Same rule for the upper b depth, paired with the current upper a and the upper
                // groove height.
                if (e.RevitParamProperty.ParamName == Qikou_UpbProperty.ParamName)
                {
                    if ((double)e.Value + this.Qikou_Upa > Outerleaf_Thickness || ((double)e.Value + this.Qikou_Upa == Outerleaf_Thickness && this.Qikou_HeightUp == 0))
                    {
                        e.Cancel = true;
                    }
                }
                // Same rule for the lower a depth, paired with the current lower b and the lower
                // groove height.
                if (e.RevitParamProperty.ParamName == Qikou_DownaProperty.ParamName)
                {
                    if ((double)e.Value + this.Qikou_Downb > Outerleaf_Thickness || ((double)e.Value + this.Qikou_Downb == Outerleaf_Thickness && this.Qikou_HeightDown == 0))
                    {
                        e.Cancel = true;
                    }
                }
                // Same rule for the lower b depth, paired with the current lower a and the lower
                // groove height.
                if (e.RevitParamProperty.ParamName == Qikou_DownbProperty.ParamName)
                {
                    if ((double)e.Value + this.Qikou_Downa > Outerleaf_Thickness || ((double)e.Value + this.Qikou_Downa == Outerleaf_Thickness && this.Qikou_HeightDown == 0))
                    {
                        e.Cancel = true;
                    }
                }
                // A zero upper groove height is refused while the upper a and b depths already
                // fill the thickness exactly. This keeps the equal-sum case from ending with a
                // height of 0.
                if (e.RevitParamProperty.ParamName == Qikou_HeightUpProperty.ParamName && this.Qikou_Upa + this.Qikou_Upb == Outerleaf_Thickness && (double)e.Value == 0)
                {
                    e.Cancel = true;
                }
                // A zero lower groove height is refused while the lower a and b depths already
                // fill the thickness exactly.
                if (e.RevitParamProperty.ParamName == Qikou_HeightDownProperty.ParamName && this.Qikou_Downa + this.Qikou_Downb == Outerleaf_Thickness && (double)e.Value == 0)
                {
                    e.Cancel = true;
                }

                // One message covers whichever of the six checks cancelled the change. The
                // proposed value is rejected through e.Cancel rather than corrected.
                if (e.Cancel)
                {
                    BeePCMessageBox.Show("企口a + 企口b 不得大于外叶板厚度(等于0时企口高不得为0)");
                    e.Cancel = true;
                }
            }
        }
        #endregion
    }
}

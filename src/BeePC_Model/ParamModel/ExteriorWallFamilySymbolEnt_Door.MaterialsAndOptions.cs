/*
 * Holds the material, rebar-grade, checkbox and derived-dimension properties of a door-type
 * exterior wall entity, all stored through GetValue/SetValue on registered property keys.
 * Level_Init and Checked_Init replace the "-1" placeholder in grade strings and check flags with
 * defaults, writing the backing keys directly so no property-setter side effects run. Single-key
 * setters call SetValue(..., true, true); composite setters run inside a WantToModify delegate and
 * write several keys with (false, false), keeping linked values in step: left and right materials,
 * column and wall-body widths, and rebar lengths recomputed from anchorage length. Several getters
 * show a display value (clear key-slot gap, distance below slab top, total bar length) that the
 * matching setter converts back into the stored value.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Imaging;
namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 墙体实体类
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
	{
		/// <summary>
		/// 初始化钢筋级别
		/// </summary>
		private void Level_Init()
		{
			// Each grade is checked on its own against the "-1" placeholder, so a value already
			// chosen is never overwritten and the order of the checks does not matter; only
			// placeholders get a default.
			if (this.Level_3a == "-1")
			{
				this.SetValue(Level_3aProperty, "HRB400", false, false);
			}

			if (this.Level_3b == "-1")
			{
				this.SetValue(Level_3bProperty, "HRB400", false, false);
			}

			if (this.Level_3c == "-1")
			{
				this.SetValue(Level_3cProperty, "HRB400", false, false);
			}

            if (this.Level_2ZaL == "-1")
            {
                this.SetValue(Level_2ZaLProperty, "HRB400", false, false);
            }

            if (this.Level_2ZaR == "-1")
            {
                this.SetValue(Level_2ZaRProperty, "HRB400", false, false);
            }

            if (this.Level_3d == "-1")
			{
				this.SetValue(Level_3dProperty, "HRB400", false, false);
			}

			if (this.Level_3e == "-1")
			{
				this.SetValue(Level_3eProperty, "HRB400", false, false);
			}

			if (this.Level_3f == "-1")
			{
				this.SetValue(Level_3fProperty, "HRB400", false, false);
			}

            if (this.Level_2GaL == "-1")
            {
                this.SetValue(Level_2GaLProperty, "HRB400", false, false);
            }

            if (this.Level_2GaR == "-1")
            {
                this.SetValue(Level_2GaRProperty, "HRB400", false, false);
            }

            if (this.Level_2GbL == "-1")
            {
                this.SetValue(Level_2GbLProperty, "HRB400", false, false);
            }

            if (this.Level_2GbR == "-1")
            {
                this.SetValue(Level_2GbRProperty, "HRB400", false, false);
            }

            if (this.Level_2GcL == "-1")
            {
                this.SetValue(Level_2GcLProperty, "HRB400", false, false);
            }

            if (this.Level_2GcR == "-1")
            {
                this.SetValue(Level_2GcRProperty, "HRB400", false, false);
            }

            if (this.Level_2GdL == "-1")
            {
                this.SetValue(Level_2GdLProperty, "HRB400", false, false);
            }

            if (this.Level_2GdR == "-1")
            {
                this.SetValue(Level_2GdRProperty, "HRB400", false, false);
            }

            if (this.Level_2LaL == "-1")
            {
                this.SetValue(Level_2LaLProperty, "HRB400", false, false);
            }

            if (this.Level_2LaR == "-1")
            {
                this.SetValue(Level_2LaRProperty, "HRB400", false, false);
            }

            if (this.Level_2LbL == "-1")
            {
                this.SetValue(Level_2LbLProperty, "HRB400", false, false);
            }

            if (this.Level_2LbR == "-1")
            {
                this.SetValue(Level_2LbRProperty, "HRB400", false, false);
            }

            if (this.Level_2LcL == "-1")
            {
                this.SetValue(Level_2LcLProperty, "HRB400", false, false);
            }

            if (this.Level_2LcR == "-1")
            {
                this.SetValue(Level_2LcRProperty, "HRB400", false, false);
            }

            if (this.Level_3Lc == "-1")
			{
				this.SetValue(Level_3LcProperty, "HRB400", false, false);
			}

			if (this.Level_3Lb == "-1")
			{
				this.SetValue(Level_3LbProperty, "HRB400", false, false);
			}

			if (this.Level_3La == "-1")
			{
				this.SetValue(Level_3LaProperty, "HRB400", false, false);
			}

            if (this.Level_1Zb == "-1")
            {
                this.SetValue(Level_1ZbProperty, "HRB400", false, false);
            }

            if (this.Level_1Za == "-1")
            {
                this.SetValue(Level_1ZaProperty, "HRB400", false, false);
            }

            if (this.Level_1G == "-1")
            {
                this.SetValue(Level_1GProperty, "HRB400", false, false);
            }

            if (this.Level_1L == "-1")
            {
                this.SetValue(Level_1LProperty, "HRB400", false, false);
            }

            if (this.Level_Hole == "-1")
            {
                this.SetValue(Level_HoleProperty, "HRB400", false, false);
            }

            if (this.Level_3g == "-1")
            {
                this.SetValue(Level_3gProperty, "HRB400", false, false);
            }

            if (this.Level_2Zb == "-1")
            {
                this.SetValue(Level_2ZbProperty, "HRB400", false, false);
            }

            if (this.Rebar_Lumbar_Level == "-1")
			{
				this.SetValue(Rebar_Lumbar_LevelProperty, "HRB400", false, false);
			}

			if (this.Rebar_Bottom_Level == "-1")
			{
				this.SetValue(Rebar_Bottom_LevelProperty, "HRB400", false, false);
			}

			// Both outer-leaf grades default to "CRB550", while every other grade in this method
			// defaults to "HRB400".
			if (this.Outerleaf_VLevel == "-1")
			{
				this.SetValue(Outerleaf_VLevelProperty, "CRB550", false, false);
			}

			if (this.Outerleaf_HLevel == "-1")
			{
				this.SetValue(Outerleaf_HLevelProperty, "CRB550", false, false);
			}
		}

		/// <summary>
		/// 墙体材质
		/// </summary>
		public ElementId Material_Wall
        {
            get
            {
                // The stored object is cast straight to ElementId; this is the same read pattern
                // every material getter in this file uses.
                return (ElementId)this.GetValue(Material_WallProperty);
            }
            set
            {
				// A null assignment is stored as ElementId.InvalidElementId rather than null, the
				// same substitution every material setter in this file makes.
				this.SetValue(Material_WallProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 1G材质
        /// </summary>
        public ElementId Material_1G
        {
            get
            {
                return (ElementId)this.GetValue(Material_1GProperty);
            }
            set
            {
				this.SetValue(Material_1GProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 1L材质
        /// </summary>
        public ElementId Material_1L
        {
            get
            {
                return (ElementId)this.GetValue(Material_1LProperty);
            }
            set
            {
				this.SetValue(Material_1LProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 左侧拉筋【同时修改1G、1L、左侧拉筋钢筋材质】 左侧拉筋
        /// </summary>
        public ElementId Material_Hooping_Left
        {
            get
            {
                return (ElementId)this.GetValue(Material_Hooping_LeftProperty);
            }
            set
            {
				this.SetValue(Material_Hooping_LeftProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 左侧拉筋【同时修改1G、1L、左侧拉筋钢筋材质】 左侧拉筋1 
        /// </summary>
        public ElementId Material_Lacing_Left
        {
            get
            {
                return (ElementId)this.GetValue(Material_Lacing_LeftProperty);
            }
            set
            {
				this.SetValue(Material_Lacing_LeftProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 左侧拉筋【同时修改1G、1L、左侧拉筋钢筋材质】 左侧竖向钢筋 
        /// </summary>
        public ElementId Material_RebarV_Left
        {
            get
            {
                return (ElementId)this.GetValue(Material_RebarV_LeftProperty);
            }
            set
            {
				this.SetValue(Material_RebarV_LeftProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

		/// <summary>
		/// 左侧拉筋【同时修改1G、1L、左侧拉筋钢筋材质】 左侧拉筋2 
		/// </summary>
		public ElementId Material_Hose_Left
        {
            get
            {
                return (ElementId)this.GetValue(Material_Hose_LeftProperty);
            }
            set
            {
				this.SetValue(Material_Hose_LeftProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

		/// <summary>
		/// 右侧连筋材质 右侧连筋
		/// </summary>
		public ElementId Material_Hooping_Right
        {
            get
            {
                return (ElementId)this.GetValue(Material_Hooping_RightProperty);
            }
            set
            {
				this.SetValue(Material_Hooping_RightProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

		/// <summary>
		/// 右侧连筋材质 右侧连筋1
		/// </summary>
		public ElementId Material_Lacing_Right
        {
            get
            {
                return (ElementId)this.GetValue(Material_Lacing_RightProperty);
            }
            set
            {
				this.SetValue(Material_Lacing_RightProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 右侧连筋材质 右侧竖向钢筋
        /// </summary>
        public ElementId Material_RebarV_Right
        {
            get
            {
                return (ElementId)this.GetValue(Material_RebarV_RightProperty);
            }
            set
            {
				this.SetValue(Material_RebarV_RightProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

		/// <summary>
		/// 右侧连筋材质 右侧连筋2
		/// </summary>
		public ElementId Material_Hose_Right
        {
            get
            {
                return (ElementId)this.GetValue(Material_Hose_RightProperty);
            }
            set
            {
				this.SetValue(Material_Hose_RightProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 水平钢筋材质
        /// </summary>
        public ElementId Material_RebarH
        {
            get
            {
                return (ElementId)this.GetValue(Material_RebarHProperty);
            }
            set
            {
				this.SetValue(Material_RebarHProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 外叶墙材质
        /// </summary>
        public ElementId Outerleaf_Material
        {
            get
            {
                return (ElementId)this.GetValue(Outerleaf_MaterialProperty);
            }
            set
            {
				this.SetValue(Outerleaf_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 外叶墙水平钢筋材质
        /// </summary>
        public ElementId OuterleafHRebar_Material
        {
            get
            {
                return (ElementId)this.GetValue(OuterleafHRebar_MaterialProperty);
            }
            set
            {
				this.SetValue(OuterleafHRebar_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 外叶墙竖向钢筋材质
        /// </summary>
        public ElementId OuterleafVRebar_Material
        {
            get
            {
                return (ElementId)this.GetValue(OuterleafVRebar_MaterialProperty);
            }
            set
            {
				this.SetValue(OuterleafVRebar_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 保温层材质
        /// </summary>
        public ElementId KeepWarm_Material
        {
            get
            {
                return (ElementId)this.GetValue(KeepWarm_MaterialProperty);
            }
            set
            {
				this.SetValue(KeepWarm_MaterialProperty, value == null ? ElementId.InvalidElementId : value, true, true);
			}
        }

        /// <summary>
        /// 1G材质 左侧拉筋【同时修改1G、1L、左侧拉筋钢筋材质】
        /// </summary>
        public ElementId Material_Hooping
        {
            get
            {
                // The getter reflects only the left hooping key, so if the right or 1G key is
                // later changed on its own, this value no longer describes all three.
                return this.Material_Hooping_Left;
            }
            set
            {
                // All three keys receive the same id in one WantToModify call. Example: assigning
                // id 7 leaves Material_Hooping_Left, Material_Hooping_Right and Material_1G all at
                // 7.
                this.WantToModify(delegate
                {
					this.SetValue(Material_Hooping_LeftProperty, value == null ? ElementId.InvalidElementId : value, false, false);
					this.SetValue(Material_Hooping_RightProperty, value == null ? ElementId.InvalidElementId : value, false, false);
					this.SetValue(Material_1GProperty, value == null ? ElementId.InvalidElementId : value, false, false);
				});
            }
        }

        /// <summary>
        /// 1L材质  左侧拉筋【同时修改1G、1L、左侧拉筋钢筋材质】
        /// </summary>
        public ElementId Material_Lacing
        {
            get
            {
                // Like Material_Hooping, the getter shows only the left lacing key even though the
                // setter writes three keys.
                return this.Material_Lacing_Left;
            }
            set
            {
                // Left lacing, right lacing and 1L are written together, with null mapped to
                // InvalidElementId in each write.
                this.WantToModify(delegate
                {
					this.SetValue(Material_Lacing_LeftProperty, value == null ? ElementId.InvalidElementId : value, false, false);
					this.SetValue(Material_Lacing_RightProperty, value == null ? ElementId.InvalidElementId : value, false, false);
					this.SetValue(Material_1LProperty, value == null ? ElementId.InvalidElementId : value, false, false);
				});
            }
        }

		/// <summary>
		/// 左侧拉筋钢筋材质 左侧拉筋【同时修改1G、1L、左侧拉筋钢筋材质】
		/// </summary>
		public ElementId Material_Rebar
		{
			get
			{
				// Reads only the left vertical bar material; the right vertical and horizontal bar
				// keys are not consulted.
				return this.Material_RebarV_Left;
			}
			set
			{
				// The three keys written are the left vertical, right vertical and horizontal bar
				// materials; neither 1G nor 1L is touched here.
				this.WantToModify(delegate
				{
					this.SetValue(Material_RebarV_LeftProperty, value == null ? ElementId.InvalidElementId : value, false, false);
					this.SetValue(Material_RebarV_RightProperty, value == null ? ElementId.InvalidElementId : value, false, false);
					this.SetValue(Material_RebarHProperty, value == null ? ElementId.InvalidElementId : value, false, false);
				});
			}
		}

        /// <summary>
        /// 左侧墙身 --1是包含墙体、0是不包含墙体
        /// </summary>
        public int LeftWallbodyChecked
        {
            get
            {
                return (int)this.GetValue(LeftWallbodyCheckedProperty);
            }
            set
            {
                // The edge-visibility flag always mirrors the new value. Any value other than 1
                // goes to the else branch, so both 0 and -1 give width 450.
                this.WantToModify(delegate
                {
					this.SetValue(LeftWallbodyCheckedProperty, value, false, false);
					this.SetValue(RebarV_3a_Edge_IsVisible_LeftProperty, value, false, false);
					// Including the wall body widens the left part to 1050 and turns the left
					// column flag on by writing its key directly, so the LeftPartChecked setter's
					// both-sides check and width logic do not run.
					if (value == 1)
					{
						this.SetValue(Width_LeftProperty, 1050.0, false, false);
						this.SetValue(LeftPartCheckedProperty, 1, false, false);
					}
					else
					{
						this.SetValue(Width_LeftProperty, 450.0, false, false);
					}
				});
            }
        }

        /// <summary>
        /// 右侧墙身 --1是包含墙体、0是不包含墙体
        /// </summary>
        public int RightWallbodyChecked
        {
            get
            {
                return (int)this.GetValue(RightWallbodyCheckedProperty);
            }
            set
            {
                this.WantToModify(delegate
                {
					// Mirrors LeftWallbodyChecked for the right side: the visibility flag follows
					// the value, 1 gives width 1050 and turns the right column on, anything else
					// gives width 450.
					this.SetValue(RightWallbodyCheckedProperty, value, false, false);
					this.SetValue(RebarV_3a_Edge_IsVisible_RightProperty, value, false, false);
					if (value == 1)
					{
						this.SetValue(Width_RightProperty, 1050.0, false, false);
						this.SetValue(RightPartCheckedProperty, 1, false, false);
					}
					else
					{
						this.SetValue(Width_RightProperty, 450.0, false, false);
					}
				});
            }
        }


        /// <summary>
        /// 左侧暗柱---1是有暗柱、0是无暗柱
        /// </summary>
        public int LeftPartChecked
        {
            get
            {
                return (int)this.GetValue(LeftPartCheckedProperty);
            }
            set
            {
                // Clearing the left column is refused while the right one is already off. A
                // message box is shown and nothing is written, so the property keeps its old
                // value.
                if (value == 0 && this.RightPartChecked == 0)
                {
					BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("左右侧边缘构件必须勾选一个");
                    return;
                }

                this.WantToModify(delegate
                {
					this.SetValue(LeftPartCheckedProperty, value, false, false);
					// Turning the column on sets width 450 and returns early, so the wall-body
					// flag is left as it was. If the wall body was on at width 1050, the width
					// still drops to 450.
					if (value == 1)
					{
						this.SetValue(Width_LeftProperty, 450.0, false, false);
						return;
					}
					// Turning the column off also clears the wall body, its edge visibility and
					// the width. Example: wall body 1 and width 1050, then LeftPartChecked = 0
					// gives wall body 0, visibility 0, width 0.0.
					this.SetValue(LeftWallbodyCheckedProperty, 0, false, false);
					this.SetValue(RebarV_3a_Edge_IsVisible_LeftProperty, 0, false, false);
					this.SetValue(Width_LeftProperty, 0.0, false, false);
				});

            }
        }

        /// <summary>
        /// 右侧暗柱---1是有暗柱、0是无暗柱
        /// </summary>
        public int RightPartChecked
        {
            get
            {
                return (int)this.GetValue(RightPartCheckedProperty);
            }
            set
            {
                // Same guard as the left side, checked against the left column's current value
                // before anything is written.
                if (value == 0 && this.LeftPartChecked == 0)
                {
					BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("左右侧边缘构件必须勾选一个");
                    return;
                }
                this.WantToModify(delegate
                {
					// Value 1 sets width 450 and returns; any other value also clears the right
					// wall body, its edge visibility and the width.
					this.SetValue(RightPartCheckedProperty, value, false, false);
					if (value == 1)
					{
						this.SetValue(Width_RightProperty, 450.0, false, false);
						return;
					}
					this.SetValue(RightWallbodyCheckedProperty, 0, false, false);
					this.SetValue(RebarV_3a_Edge_IsVisible_RightProperty, 0, false, false);
					this.SetValue(Width_RightProperty, 0.0, false, false);
				});
            
            }
        }

        /// <summary>
        /// 左侧洞边缘构件
        /// </summary>
        public int LeftWindowallChecked
        {
            get
            {
                return (int)this.GetValue(LeftWindowallCheckedProperty);
            }
            set
            {
                this.WantToModify(delegate
                {
					// The hole offset follows the flag: 1 gives Hole_X1 = 600.0, and any other
					// value, including -1, gives 0.0.
					this.SetValue(LeftWindowallCheckedProperty, value, false, false);
					if (value == 1)
					{
						this.SetValue(Hole_X1Property, 600.0, false, false);
						return;
					}
					this.SetValue(Hole_X1Property, 0.0, false, false);
				});
            }
        }

        /// <summary>
        /// 右侧洞边缘构件
        /// </summary>
        public int RightWindowallChecked
        {
            get
            {
                return (int)this.GetValue(RightWindowallCheckedProperty);
            }
            set
            {
                this.WantToModify(delegate
                {
					// Same rule for the right edge: 1 gives Hole_X2 = 600.0, anything else 0.0.
					this.SetValue(RightWindowallCheckedProperty, value, false, false);
					if (value == 1)
					{
						this.SetValue(Hole_X2Property, 600.0, false, false);
						return;
					}
					this.SetValue(Hole_X2Property, 0.0, false, false);
				});
            }
        }

        /// <summary>
        /// 梁纵筋离底标高是否参照梁顶标高
        /// </summary>
        public int BeamReabr_IsCurve
        {
            get
            {
                return (int)this.GetValue(BeamReabr_IsCurveProperty);
            }
            set
            {
                this.WantToModify(delegate
                {
					// The flag is stored before UpdateBottomLumbarOffset is called, so any read of
					// it inside that call sees the new value.
					this.SetValue(BeamReabr_IsCurveProperty, value, false, false);
					this.UpdateBottomLumbarOffset();
				});
            }
        }

		/// <summary>
		/// 初始化勾选项
		/// </summary>
        private void Checked_Init()
        {
            // Only flags still at the -1 placeholder are given defaults. Each is written with
            // SetValue rather than through its property, so the widths, hole offsets and
            // both-sides message box are not triggered.
            if (this.LeftWallbodyChecked == -1)
            {
                // The wall-body flag copies the current edge-visibility flag, the same pairing the
                // LeftWallbodyChecked setter maintains.
                this.SetValue(LeftWallbodyCheckedProperty, RebarV_3a_Edge_IsVisible_Left, false, false);
            }

            if (this.RightWallbodyChecked == -1)
            {
                this.SetValue(RightWallbodyCheckedProperty, RebarV_3a_Edge_IsVisible_Right, false, false);
            }

            if (this.LeftPartChecked == -1)
            {
                // Both columns default to 1, which meets the rule enforced by the column setters
                // that at least one side stays on.
                this.SetValue(LeftPartCheckedProperty, 1, false, false);
            }

            if (this.RightPartChecked == -1)
            {
                this.SetValue(RightPartCheckedProperty, 1, false, false);
            }

            if (this.LeftWindowallChecked == -1)
            {
                this.SetValue(LeftWindowallCheckedProperty, 0, false, false);
            }

            if (this.RightWindowallChecked == -1)
            {
                this.SetValue(RightWindowallCheckedProperty, 0, false, false);
            }

            if (this.BeamReabr_IsCurve == -1)
            {
                // The beam-rebar flag defaults to 1 without calling UpdateBottomLumbarOffset,
                // unlike its setter.
                this.SetValue(BeamReabr_IsCurveProperty, 1, false, false);
            }
        }


        /// <summary>
        /// 墙体类型
        /// </summary>
        public int WallType
        {
            get
            {
                // Read-only pass-through to the family entity; the entity keeps no copy of its
                // own.
                return this.FamilyEnt.WallType;
            }
        }

        /// <summary>
        /// 墙体背景
        /// </summary>
        public ImageSource WallBackground
        {
            get
            {
                string url = "pack://application:,,,/BeePC_Saber_UI;Component/Images/WQ1.png";
                // Wall type 2 selects WQ2.png and any other type selects WQ1.png. A new
                // BitmapImage is built on every read.
                if (this.FamilyEnt.WallType == 2)
                {
                    url = "pack://application:,,,/BeePC_Saber_UI;Component/Images/WQ2.png";
                }
                return new BitmapImage(new Uri(url, UriKind.RelativeOrAbsolute));
            }
        }

        /// <summary>
        /// 水平钢筋伸出选项
        /// </summary>
        public List<string> BeamRebarOutTypes
        {
            get
            {
                // A new list is returned on each read; its two strings are the exact texts the
                // BeamRebarOutType setters compare against.
                return new List<string>()
                {
                    "不伸出",
                    "伸出"
                };
            }
        }

        /// <summary>
        /// 左侧水平钢筋伸出类型【改HoopingH_2GdL_IsOut_Left】
        /// </summary>
        public string BeamRebarOutType_Left
        {
            get
            {
                // Any stored flag other than 1, including 0 or -1, is shown as "不伸出".
                if (this.HoopingH_2GdL_IsOut_Left != 1)
                {

                    return "不伸出";
                }
                return "伸出";
            }
            set
            {
				// Only the exact string "伸出" stores 1; any other string, including null, stores 0.
				this.SetValue(HoopingH_2GdL_IsOut_LeftProperty, (value == "伸出" ? 1 : 0), true, true);
			}
        }

        /// <summary>
        /// 右侧水平钢筋伸出类型【改HoopingH_2GdL_IsOut_Right】
        /// </summary>
        public string BeamRebarOutType_Right
        {
            get
            {
                if (this.HoopingH_2GdL_IsOut_Right != 1)
                {

                    return "不伸出";
                }
                return "伸出";
            }
            set
            {
				// Same mapping as the left side: "伸出" stores 1 in the right out-flag and
				// everything else stores 0.
				this.SetValue(HoopingH_2GdL_IsOut_RightProperty, (value == "伸出" ? 1 : 0), true, true);
			}
        }

        /// <summary>
        /// 板厚【改Floor_Thickness和Height_Wall】
        /// </summary>
        public double BanThickness
        {
            get
            {
                // The displayed slab thickness is Height_Modify plus Floor_Thickness, so a change
                // to either key changes this value.
                return this.Height_Modify + this.Floor_Thickness;
            }
            set
            {
                this.WantToModify(delegate
                {
					SetBanThickness(value);
				});
            }
        }
		/// <summary>
		/// The delta d must be taken before Floor_Thickness is written, because it reads the old
		/// value. Example: Height_Modify 0, Floor_Thickness 130, Height_Wall 2800, Outerleaf_OutUp
		/// 50, val 150 gives d 20, floor 150, wall 2780, outer leaf 70.
		/// </summary>
		private void SetBanThickness(double val)
		{
			double d = val - Height_Modify - Floor_Thickness;
			this.SetValue(Floor_ThicknessProperty, val - Height_Modify, false, false);
			this.SetValue(Height_WallProperty, Height_Wall - d, false, false);
			// Raising both offsets by d keeps their displayed distances below the slab top
			// unchanged. In the example, OuterleafOutLength_Topdiff is 130 - 50 = 80 before and
			// 150 - 70 = 80 after.
			this.SetValue(Outerleaf_OutUpProperty, Outerleaf_OutUp + d, false, false);
			this.SetValue(KeepWarm_OutUpProperty, KeepWarm_OutUp + d, false, false);
		}

        /// <summary>
        /// 保温层距板顶的标高高差 【KeepWarm_OutUp实际 ==> 板厚-KeepWarm_OutUp显示】
        /// </summary>
        public double KeepwarmOutLength_Topdiff
        {
            get
            {
                // The display is slab top minus the stored offset. Example: Floor_Thickness 130,
                // Height_Modify 10, KeepWarm_OutUp 60 shows 80.
                return this.Floor_Thickness + this.Height_Modify - this.KeepWarm_OutUp;
            }
            set
            {
				// Inverts the getter. With the same 130 and 10, setting 100 stores KeepWarm_OutUp
				// = 40.
				this.SetValue(KeepWarm_OutUpProperty, this.Floor_Thickness + this.Height_Modify - value, true, true);
			}
        }

        /// <summary>
        /// 外叶墙板顶的标高高差 【Outerleaf_OutUp实际 ==> 板厚-Outerleaf_OutUp显示】
        /// </summary>
        public double OuterleafOutLength_Topdiff
        {
            get
            {
                return this.Floor_Thickness + this.Height_Modify - this.Outerleaf_OutUp;
            }
            set
            {
				// Same inversion for the outer leaf: stored Outerleaf_OutUp = Floor_Thickness +
				// Height_Modify - displayed value.
				this.SetValue(Outerleaf_OutUpProperty, this.Floor_Thickness + this.Height_Modify - value, true, true);
			}
        }

        /// <summary>
        /// 壳墙顶高标高
        /// </summary>
        public int WallTopType
        {
            get
            {
                return (int)this.GetValue(WallTopTypeProperty);
            }
            set
            {
				this.SetValue(WallTopTypeProperty, value, true, true);
			}
        }





        /// <summary>
        /// 左侧水平筋类型（int）
        /// </summary>
        public int Hooping_TypeInt_Left
        {
            get
            {
                return this.Hooping_Type_Left;
            }
            set
            {
                this.WantToModify(delegate
                {

					// The type is stored first, so the half-diameter test further down reads the
					// new type.
					this.SetValue(Hooping_Type_LeftProperty, value, false, false);
					// The 2GdL bar type follows the chosen type only while the left bar is set to
					// extend out; otherwise it is forced to 1.
					if (this.HoopingH_2GdL_IsOut_Left == 1)
					{
						this.SetValue(HoopingH_2GdL_Type_LeftProperty, value, false, false);
					}
					else
					{
						this.SetValue(HoopingH_2GdL_Type_LeftProperty, 1, false, false);
					}
					// 210.0 is the fallback anchorage length used when GetLength_LaE throws; any
					// exception is swallowed and the lengths are still recomputed.
					double num = 210.0;
					try
					{
						// The anchorage length uses Level_Hooping and Diameter_Hooping, which are
						// not side-specific, while the radius below uses the left bar's own
						// diameter.
						num = BeePC_ResourceLibrary.CommonLibrary.AnchorageLengthUtils.Instance.GetLength_LaE(this.Level_Hooping, this.ConcreteStrength, this.Diameter_Hooping, this.Anti);
					}
					catch
					{
					}
					// Type 3 subtracts no radius; other types subtract half the left bar diameter,
					// so the stored length runs to the bar centre.
					double num2 = (this.Hooping_Type_Left == 3) ? 0.0 : (this.Hooping_Diameter_Left / 2.0);
					// Each preset multiplies the anchorage length and adds 10. Example: fallback
					// 210, preset 1, diameter 8, type 1 gives 0.8 * 210 + 10 - 4 = 172. Preset 4
					// and any other index match no branch, so the stored lengths stay as they
					// were.
					if (this.HoopingH_OutType_Left == 0)//0.6lae
					{
						this.SetValue(HoopingH_2GcL_b2_LeftProperty, 0.6 * num + 10.0 - num2, false, false);
						this.SetValue(HoopingH_2GbL_b2_LeftProperty, 0.6 * num + 10.0 - num2, false, false);
					}
					else if (this.HoopingH_OutType_Left == 1)//0.8lae
					{
						this.SetValue(HoopingH_2GcL_b2_LeftProperty, 0.8 * num + 10.0 - num2, false, false);
						this.SetValue(HoopingH_2GbL_b2_LeftProperty, 0.8 * num + 10.0 - num2, false, false);
					}
					else if (this.HoopingH_OutType_Left == 2)//lae
					{
						this.SetValue(HoopingH_2GcL_b2_LeftProperty, num + 10.0 - num2, false, false);
						this.SetValue(HoopingH_2GbL_b2_LeftProperty, num + 10.0 - num2, false, false);
					}
					else if (this.HoopingH_OutType_Left == 3)//1.2lae
					{
						this.SetValue(HoopingH_2GcL_b2_LeftProperty, 1.2 * num + 10.0 - num2, false, false);
						this.SetValue(HoopingH_2GbL_b2_LeftProperty, 1.2 * num + 10.0 - num2, false, false);
					}

				});
            }
        }

        /// <summary>
        /// 右侧水平筋类型（int）
        /// </summary>
        public int Hooping_TypeInt_Right
        {
            get
            {
                return this.Hooping_Type_Right;
            }
            set
            {
                this.WantToModify(delegate
                {
					// Mirrors the left setter using the right-side type, out-flag, diameter and
					// preset, but the same shared anchorage inputs.
					this.SetValue(Hooping_Type_RightProperty, value, false, false);
					if (this.HoopingH_2GdL_IsOut_Right == 1)
					{
						this.SetValue(HoopingH_2GdL_Type_RightProperty, value, false, false);
					}
					else
					{
						this.SetValue(HoopingH_2GdL_Type_RightProperty, 1, false, false);
					}
					// Same 210.0 fallback when the anchorage lookup throws.
					double num = 210.0;
					try
					{
						num = BeePC_ResourceLibrary.CommonLibrary.AnchorageLengthUtils.Instance.GetLength_LaE(this.Level_Hooping, this.ConcreteStrength, this.Diameter_Hooping, this.Anti);
					}
					catch
					{
					}
					double num2 = (this.Hooping_Type_Right == 3) ? 0.0 : (this.Hooping_Diameter_Right / 2.0);
					// Preset indexes 0 to 3 select factors 0.6, 0.8, 1.0 and 1.2; any other index
					// leaves the right lengths untouched.
					if (this.HoopingH_OutType_Right == 0)//0.6lae
					{
						this.SetValue(HoopingH_2GcL_b2_RightProperty, 0.6 * num + 10.0 - num2, false, false);
						this.SetValue(HoopingH_2GbL_b2_RightProperty, 0.6 * num + 10.0 - num2, false, false);
					}
					else if (this.HoopingH_OutType_Right == 1)//0.8lae
					{
						this.SetValue(HoopingH_2GcL_b2_RightProperty, 0.8 * num + 10.0 - num2, false, false);
						this.SetValue(HoopingH_2GbL_b2_RightProperty, 0.8 * num + 10.0 - num2, false, false);
					}
					else if (this.HoopingH_OutType_Right == 2)//lae
					{
						this.SetValue(HoopingH_2GcL_b2_RightProperty, num + 10.0 - num2, false, false);
						this.SetValue(HoopingH_2GbL_b2_RightProperty, num + 10.0 - num2, false, false);
					}
					else if (this.HoopingH_OutType_Right == 3)//1.2lae
					{
						this.SetValue(HoopingH_2GcL_b2_RightProperty, 1.2 * num + 10.0 - num2, false, false);
						this.SetValue(HoopingH_2GbL_b2_RightProperty, 1.2 * num + 10.0 - num2, false, false);
					}
				});
            }
        }

        /// <summary>
        /// 左侧水平筋类型（string）
        /// </summary>
        public string Hooping_TypeStr_Left
        {
            get
            {
                // Hooping_Types is read with the stored type minus one, so type 1 maps to the
                // first entry.
                return this.Hooping_Types[this.Hooping_TypeInt_Left - 1];
            }
            set
            {
                // The position found is shifted by one before being stored. When IndexOf returns
                // -1, 0 is passed to Hooping_TypeInt_Left, and that setter still runs its length
                // recalculation.
                this.Hooping_TypeInt_Left = this.Hooping_Types.IndexOf(value) + 1;
            }
        }

        /// <summary>
        /// 右侧水平筋类型（string）
        /// </summary>
        public string Hooping_TypeStr_Right
        {
            get
            {
                return this.Hooping_Types[this.Hooping_TypeInt_Right - 1];
            }
            set
            {
                this.Hooping_TypeInt_Right = this.Hooping_Types.IndexOf(value) + 1;
            }
        }

        /// <summary>
        /// 加密水平筋数量
        /// </summary>
        public int Sleeve_HoopingH_Count
        {
            get
            {
                // Only the left count is shown; the setter keeps the left and right counts equal.
                return this.HoopingH_2GcL_Count_Left;
            }
            set
            {
                this.WantToModify(delegate
                {
					this.SetValue(HoopingH_2GcL_Count_LeftProperty, value, false, false);
					this.SetValue(HoopingH_2GcL_Count_RightProperty, value, false, false);
				});
            }
        }

        /// <summary>
        /// 当前水平钢筋长度选择预设值
        /// </summary>
        public int HoopingH_OutType_Left
        {
            get
            {
                return (int)this.GetValue(HoopingH_OutType_LeftProperty);
            }
            set
            {
                // Stores the preset index alone. In this file the b2 lengths are derived from the
                // index only inside Hooping_TypeInt_Left's setter, not here.
                this.SetValue(HoopingH_OutType_LeftProperty, value, true, true);
            }
        }

        /// <summary>
        /// 当前水平钢筋长度选择预设值
        /// </summary>
        public int HoopingH_OutType_Right
        {
            get
            {
                return (int)this.GetValue(HoopingH_OutType_RightProperty);
            }
            set
            {
                this.SetValue(HoopingH_OutType_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 左侧水平钢筋长度选择预设值str
        /// </summary>
        public string HoopingH_OutTypeStr_Left
        {
            get
            {
                // The index is used zero-based here, unlike the one-based Hooping_TypeStr mapping.
                return this.HoopingH_OutTypes[this.HoopingH_OutType_Left];
            }
            set
            {
                // A string that is not in the current preset list is ignored and the previous
                // index stays.
                if (this.HoopingH_OutTypes.IndexOf(value) == -1)
                {
                    return;
                }
                this.HoopingH_OutType_Left = this.HoopingH_OutTypes.IndexOf(value);
            }
        }

        /// <summary>
        /// 右侧水平钢筋长度选择预设值str
        /// </summary>
        public string HoopingH_OutTypeStr_Right
        {
            get
            {
                return this.HoopingH_OutTypes[this.HoopingH_OutType_Right];
            }
            set
            {
                if (this.HoopingH_OutTypes.IndexOf(value) == -1)
                {
                    return;
                }
                this.HoopingH_OutType_Right = this.HoopingH_OutTypes.IndexOf(value);
            }
        }

        /// <summary>
        /// 水平钢筋的长度公式
        /// </summary>
        public List<string> HoopingH_OutTypes
        {
            get
            {
                // Fourth-grade and non-seismic levels get la labels and every other level gets laE
                // labels. Both lists have the same length and order, so a stored index keeps its
                // meaning when the level changes.
                if (this.AseismaticLevel == "四级抗震" || this.AseismaticLevel == "非抗震")
                {
                    return new List<string>()
                    {
                        "0.6la+10",
                        "0.8la+10",
                        "la+10",
                        "1.2la+10",
                        "自定义"
                    };
                }
                return new List<string>()
                {
                    "0.6laE+10",
                    "0.8laE+10",
                    "laE+10",
                    "1.2laE+10",
                    "自定义"
                };
            }
        }

        /// <summary>
        /// 左侧水平钢筋总长
        /// </summary>
        public double HoopingH_b2
        {
            get
            {
				//减去了钢筋半径,因算到钢筋中心点
                return this.HoopingH_2GcL_b2_Left + ((this.Hooping_Type_Left == 3) ? 0.0 : (this.Hooping_Diameter_Left / 2.0));
            }
            set
            {
                this.WantToModify(delegate
                {
					//这是这一类型同时修改
					double num = (this.Hooping_Type_Left == 3) ? 0.0 : (this.Hooping_Diameter_Left / 2.0);
					// One displayed total is applied to both sides, each minus its own radius.
					// Example: 176 with a left diameter of 8 (type 1) and a right bar of type 3
					// stores 172 on the left and 176 on the right.
					double num2 = (this.Hooping_Type_Right == 3) ? 0.0 : (this.Hooping_Diameter_Right / 2.0);
					this.SetValue(HoopingH_2GcL_b2_LeftProperty, value - num, false, false);
					this.SetValue(HoopingH_2GbL_b2_LeftProperty, value - num, false, false);
					this.SetValue(HoopingH_2GcL_b2_RightProperty, value - num2, false, false);
					this.SetValue(HoopingH_2GbL_b2_RightProperty, value - num2, false, false);
				});

            }
        }

        /// <summary>
        /// 左侧水平钢筋总长
        /// </summary>
        public double HoopingH_b2_Left
        {
            get
            {
				//减去了钢筋半径,因算到钢筋中心点
                return this.HoopingH_2GcL_b2_Left + ((this.Hooping_Type_Left == 3) ? 0.0 : (this.Hooping_Diameter_Left / 2.0));
            }
            set
            {
                this.WantToModify(delegate
                {
					// Only the left 2GcL and 2GbL lengths change; the right side keeps its values.
					double num = (this.Hooping_Type_Left == 3) ? 0.0 : (this.Hooping_Diameter_Left / 2.0);
					this.SetValue(HoopingH_2GcL_b2_LeftProperty, value - num, false, false);
					this.SetValue(HoopingH_2GbL_b2_LeftProperty, value - num, false, false);
				});
            }
        }

		/// <summary>
		/// 右侧水平钢筋总长
		/// </summary>
		public double HoopingH_b2_Right
        {
            get
            {
				//减去了钢筋半径,因算到钢筋中心点
                return this.HoopingH_2GcL_b2_Right + ((this.Hooping_Type_Right == 3) ? 0.0 : (this.Hooping_Diameter_Right / 2.0));
            }
            set
            {
                this.WantToModify(delegate
                {
					// Right-only counterpart: the value minus the right radius goes into both
					// right keys, with no radius subtracted for type 3.
					double num = (this.Hooping_Type_Right == 3) ? 0.0 : (this.Hooping_Diameter_Right / 2.0);
					this.SetValue(HoopingH_2GcL_b2_RightProperty, value - num, false, false);
					this.SetValue(HoopingH_2GbL_b2_RightProperty, value - num, false, false);
				});
            }
        }






        /// <summary>
        /// 键槽是否贯通
        /// </summary>
        public int KeySlot_IsThrough
        {
            get
            {
                return (int)this.GetValue(KeySlot_IsThroughProperty);
            }
            set
            {
                // Stored directly with no linked keys.
                this.SetValue(KeySlot_IsThroughProperty, value, true, true);
            }
        }

        /// <summary>
        /// 与左侧实际步距
        /// </summary>
        public double FactStepDis
        {
            get
            {
                // The shown step is the clear gap, the stored spacing minus the slot height.
                // Example: spacing 150, height 50 shows 100.
                return this.KeySlot_Space - this.KeySlot_Height;
            }
            set
            {
                this.WantToModify(delegate
                {
					// Adds the left slot height back, so a gap of 100 with height 50 stores 150.
					this.SetValue(KeySlot_SpaceProperty, value + KeySlot_Height, false, false);
					// Only when both columns are on is the new left spacing copied to the right
					// side. KeySlot_Space is read after the write, so the right side receives 150,
					// and its own gap becomes 150 minus KeySlot_Height_Right.
					if (LeftPartChecked == 1 && RightPartChecked == 1)
					{
						this.SetValue(KeySlot_Space_RightProperty, KeySlot_Space, false, false);
					}
				});
            }
        }

        /// <summary>
        /// 与左侧实际底部距离
        /// </summary>
        public double FactBottomDis
        {
            get
            {
                // Shows the stored distance minus half the slot height. Example: stored 300,
                // height 50 shows 275.
                return this.KeySlot_Distance_ToBottom_Left - this.KeySlot_Height / 2.0;
            }
            set
            {
                this.WantToModify(delegate
                {
					//显示的值向上偏移半键槽宽，真实值=显示值+半键槽宽
					this.SetValue(KeySlot_Distance_ToBottom_LeftProperty, value + KeySlot_Height / 2.0, false, false);
					// As with the step, the right bottom distance follows the left one only when
					// both columns are checked; it is read after the write, so the new value is
					// copied.
					if (LeftPartChecked == 1 && RightPartChecked == 1)
					{
						this.SetValue(KeySlot_Distance_ToBottom_RightProperty, KeySlot_Distance_ToBottom_Left, false, false);
					}
				});
            }
        }

        /// <summary>
        /// 右侧比左侧改变步距（步距=键槽高 + 步距间距）
        /// </summary>
        public double FactStepDis_Right
        {
            get
            {
                // Uses the right slot's own height. Example: right spacing 150 with right height
                // 40 shows 110.
                return this.KeySlot_Space_Right - this.KeySlot_Height_Right;
            }
            set
            {
                this.WantToModify(delegate
                {
					// Writes only the right spacing; nothing is copied back to the left side.
					this.SetValue(KeySlot_Space_RightProperty, value + KeySlot_Height_Right, false, false);
				});
            }
        }

        /// <summary>
        /// 右侧比左侧改变同侧键槽离底距离
        /// </summary>
        public double FactBottomDis_Right
        {
            get
            {
                // Right-side display, the stored distance minus half the right slot height.
                return this.KeySlot_Distance_ToBottom_Right - this.KeySlot_Height_Right / 2.0;
            }
            set
            {
                this.WantToModify(delegate
                {
					// Adds half the right slot height back. Example: 275 with height 50 stores
					// 300; the left side is not changed.
					this.SetValue(KeySlot_Distance_ToBottom_RightProperty, value + KeySlot_Height_Right / 2.0, false, false);
				});
            }
        }
    }
}

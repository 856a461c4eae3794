/*
 * Holds the floor slab family symbol's parametric data: actual size, thicknesses, materials, four
 * rebar layers (bottom, middle, and two stool layers), stool offsets, hook types and rebar
 * overhang lengths. Most properties read and write through GetValue/SetValue keyed by a matching
 * *Property object. Derived values such as A2, B2, MarkSpan, MarkWidth and the unified overhangs
 * are recomputed on every read from the stored ones. FloorType and Level2_Type choose which
 * overhang fields and hook rules apply. Cascading setters for stool visibility and settings write
 * several properties inside WantToModify and then raise one change notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    public partial class FloorFamilySymbolEnt:BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>
        , IBeePCHost_Floor, IBeePCHost
    {
        /// <summary>
        /// 重写基类复制参数化实例，将自身的成员变量设置为给定参数化实例的成员变量的值
        /// </summary>
        /// <param name="ent">目标</param>
        protected override void OnCopyFS_FamilySymbol(IBeePCFamilySymbolEnt ent)
        {
            // The base copy runs first, so the shared symbol members are taken over before the
            // floor-specific truss list is rebuilt.
            base.OnCopyFS_FamilySymbol(ent);
            // The truss list is replaced only when the source is also a FloorFamilySymbolEnt; any
            // other source leaves this object's list as it was.
            if (ent is FloorFamilySymbolEnt f)
            {
                // Clearing first makes the result match the source list instead of being appended
                // to this object's old entries.
                TrussRebarCodeEnts.Clear();
                foreach (TrussRebarCodeEnt i in f.TrussRebarCodeEnts)
                {
                    // Each entry is rebuilt through the TrussRebarCodeEnt constructor that takes
                    // an entry, so the two symbols end up with separate lists holding separate
                    // entry objects.
                    TrussRebarCodeEnts.Add(new TrussRebarCodeEnt(i));
                }
            }
        }

        //属性//////////////////////////////////////////////////////////////////////////////////////////////////////////

        #region 板类型
        /// <summary>
        /// 板类型可见性
        /// </summary>
        public bool IsVisibile_FloorTypeName => FloorType ==0||FloorType ==4;

        /// <summary>
        /// 板类型
        /// </summary>
        public string FloorTypeName
        {
            get
            {
               // Codes 0 to 4 map to fixed display names, and the setter below accepts exactly
               // these strings back. Any other code falls through to the default name.
               switch (FloorType)
               {
                   case 0:
                       return "单向板";
                   case 1:
                       return "双向边板(上拼)";
                   case 2:
                       return "双向边板(下拼)";
                   case 3:
                       return "双向中板";
                   case 4:
                       return "双向板(直筋)";
                   default:
                       return "未知板";
               }
            }
            set
            {
                // Only the five exact names produced by the getter are recognised. Any other
                // string leaves FloorType unchanged, but both notifications below are still
                // raised.
                switch (value)
                {
                    case "单向板":
                        FloorType = 0;
                        break;
                    case "双向边板(上拼)":
                        FloorType = 1;
                        break;
                    case "双向边板(下拼)":
                        FloorType = 2;
                        break;
                    case "双向中板":
                        FloorType = 3;
                        break;
                    case "双向板(直筋)":
                        FloorType = 4;
                        break;
                }
                // Both properties are raised by name because they are computed from FloorType and
                // have no stored value of their own.
                OnPropertyChanged("IsVisibile_FloorTypeName");
                OnPropertyChanged("FloorTypeName");
            }
        }
        #endregion

        #region 实际尺寸
        /// <summary>
        /// 实际宽度
        /// </summary>
        public double ActualWidth
        {
            get => (double)GetValue(ActualWidthProperty);
            set
            {
                SetValue(ActualWidthProperty, value);
                // Changing the width clears Name. The other size, thickness, bottom-rebar
                // diameter/spacing and bottom overhang setters in this file do the same, while the
                // middle and stool layer setters do not.
                this.Name = "";
            }
        }
        /// <summary>
        /// 实际跨度
        /// </summary>
        public double ActualSpan
        {
            get => (double)GetValue(ActualSpanProperty);
            set
            {
                SetValue(ActualSpanProperty, value);
                this.Name = "";
            }
        }
        #endregion

        #region 拐角马凳调整
        /// <summary>
        /// 第一道A1值
        /// </summary>
        public double A1
        {
            get
            {
                return (double)GetValue(A1Property);
            }
            set
            {
                SetValue(A1Property, value);
            }
        }

        /// <summary>
        /// 上根筋与A2相等
        /// </summary>
        public bool A1EqualsA2
        {
            get
            {
                // The flag is stored as an int. Only a stored 1 reads as true; 0 or any other
                // value reads as false.
                return (int)GetValue(A1EqualsA2Property) == 1;
            }
            set
            {
                if (value)
                {
                    // Writes 1 or 0 so the stored int keeps the same encoding the getter reads.
                    SetValue(A1EqualsA2Property, 1);
                }
                else
                {
                    SetValue(A1EqualsA2Property, 0);
                }
            }
        }

        /// <summary>
        /// 第一道A2值
        /// </summary>
        public double A2
        {
            get
            {
                // Counts how many bottom-rebar spacings fit between A1 and the right stool
                // distance, rounded up minus one, and returns what remains of the span. Example:
                // span 3000, A1 100, Level3_Distance_Right 50, spacing 200: (3000-100-50)/200 =
                // 14.25, ceiling 15, minus 1 is 14, and 3000-14*200-100 = 100. With a spacing of
                // 0, double division yields infinity or NaN rather than throwing.
                return ActualSpan - Level1_Distance *
                    (Math.Ceiling((ActualSpan - A1 - Level3_Distance_Right) /
                    Level1_Distance) - 1) - A1;
            }
        }

        /// <summary>
        /// 第一道A1Use值，得到的是用户修改后的上层筋右侧偏移值
        /// </summary>
        public double A1_User
        {
            // Presents A1 as an offset measured from the left stool distance. Example: A1 80 with
            // Level3_Distance_Left 50 reads as 30.
            get => A1 - Level3_Distance_Left;
            set
            {
                // A negative offset is ignored and A1 stays unchanged. Otherwise A1 is stored as
                // the offset plus the left stool distance, so setting 30 with a left distance of
                // 50 stores A1 = 80.
                if (value < 0)
                {
                    return;
                }

                A1 = value + Level3_Distance_Left;
            }
        }

        /// <summary>
        /// 第一道A2Use用户修改后下层筋右侧偏移值
        /// </summary>
        public double A2_User => A2 - Level3_Distance_Right;
        #endregion

        #region 端头马凳调整

        /// <summary>
        /// 第二道B1值
        /// </summary>
        public double B1
        {
            get
            {
                return (double)GetValue(B1Property);
            }
            set
            {
                SetValue(B1Property, value);
            }
        }

        /// <summary>
        /// 第二道B2值
        /// </summary>
        public double B2
        {
            get
            {
                // Same scheme as A2, applied across the width with middle-rebar spacing. Example:
                // width 1200, Level4_Distance_Top 50, B1 100, spacing 200: (1200-50-100)/200 =
                // 5.25, ceiling 6, minus 1 is 5, and 1200-5*200-100 = 100.
                return ActualWidth - Level2_Distance *
                    (Math.Ceiling((ActualWidth- Level4_Distance_Top - B1) /
                    Level2_Distance) - 1) - B1;
            }
        }

        /// <summary>
        /// 上根筋与下根筋相等
        /// </summary>
        public bool B1EqualsB2
        {
            get
            {
                // Same int flag encoding as A1EqualsA2: only a stored 1 reads as true.
                return (int)GetValue(B1EqualsB2Property) == 1;
            }
            set
            {
                if (value)
                {
                    SetValue(B1EqualsB2Property, 1);
                }
                else
                {
                    SetValue(B1EqualsB2Property, 0);
                }
            }
        }
        #endregion

        /// <summary>
        /// 标注跨度(考虑伸出长度)
        /// </summary>
        public double MarkSpan
        {
            get
            {
                // Level2_Type picks which left/right overhang pair (the S or D variant) is added
                // to the span. Example: Level2_Type 1, span 3000, Level2_DLeft 200, Level2_SRight
                // -50 gives 3000+200+0 = 3200.
                switch (Level2_Type)
                {
                    case 0:
                    {
                        // Each overhang is added only when positive, so a zero or negative
                        // overhang never shortens the marked span below ActualSpan.
                        return ActualSpan + (Level2_SLeft > 0? Level2_SLeft: 0) + (Level2_SRight>0? Level2_SRight:0);
                    }
                    case 1:
                    {
                        return ActualSpan + (Level2_DLeft > 0 ? Level2_DLeft : 0) + (Level2_SRight > 0 ? Level2_SRight : 0);
                    }
                    case 2:
                    {
                        return ActualSpan + (Level2_SLeft > 0 ? Level2_SLeft : 0) + (Level2_DRight > 0 ? Level2_DRight : 0);
                    }
                    case 3:
                    {
                        return ActualSpan + (Level2_DLeft > 0 ? Level2_DLeft : 0) + (Level2_DRight > 0 ? Level2_DRight : 0);
                    }
                    // Any Level2_Type outside 0 to 3 marks the bare span with no overhang.
                    default:
                    {
                        return ActualSpan;
                    }
                }
            }
        }

        /// <summary>
        /// 标注宽度(考虑伸出长度)
        /// </summary>
        public double MarkWidth
        {
            get
            {
                // FloorType 0 and 4 add the S (single-direction) up/down overhangs, and 1 to 3 add
                // the D pair. Example: FloorType 3, width 1200, Level1_DUp 150, Level1_DDown 0
                // gives 1350.
                switch (FloorType)
                {
                    case 0:
                    {
                        // As in MarkSpan, negative overhangs count as zero.
                        return ActualWidth + (Level1_SUp > 0 ? Level1_SUp : 0) + (Level1_SDown > 0 ? Level1_SDown : 0);
                    }
                    case 1:
                    {
                        return ActualWidth + (Level1_DUp > 0 ? Level1_DUp : 0) + (Level1_DDown > 0 ? Level1_DDown : 0);
                    }
                    case 2:
                    {
                        return ActualWidth + (Level1_DUp > 0 ? Level1_DUp : 0) + (Level1_DDown > 0 ? Level1_DDown : 0);
                    }
                    case 3:
                    {
                        return ActualWidth + (Level1_DUp > 0 ? Level1_DUp : 0) + (Level1_DDown > 0 ? Level1_DDown : 0);
                    }
                    case 4:
                    {
                        return ActualWidth + (Level1_SUp > 0 ? Level1_SUp : 0) + (Level1_SDown > 0 ? Level1_SDown : 0);
                    }
                    default:
                    {
                        // Unrecognised floor types mark the bare width.
                        return ActualWidth;
                    }
                }
            }
        }

        /// <summary>
        /// 定义角度(v1 v2构成的旋转面到y轴平行线的夹角，v1，v2均在旋转面上)
        /// </summary>
        public double DirectionAngle
        {
            get => (double)GetValue(DirectionAngleProperty);
            set => SetValue(DirectionAngleProperty, value);
        }

        /// <summary>
        /// 抗震等级
        /// </summary>
        public string AseismaticLevel
        {
            get => (string)GetValue(AseismaticLevelProperty);
            set => SetValue(AseismaticLevelProperty, value);
        }

        /// <summary>
        /// 桁架厚度
        /// </summary>
        public double YZThickness
        {
            get { return (double)GetValue(YZThicknessProperty); }
            set
            {
                SetValue(YZThicknessProperty, value);
                this.Name = "";
            }
        }

        /// <summary>
        /// 叠合层厚度
        /// </summary>
        public double DHThickness
        {
            get { return (double)GetValue(DHThicknessProperty); }
            set
            {
                SetValue(DHThicknessProperty, value);
                this.Name = "";
            }
        }

        /// <summary>
        /// 保护层厚度
        /// </summary>
        public double ProtectedThickness
        {
            get { return (double)GetValue(ProtectedThicknessProperty); }
            set
            {
                SetValue(ProtectedThicknessProperty, value);
            }
        }

        /// <summary>
        /// 混凝土强度等级
        /// </summary>
        public string Strength
        {
            get { return (string)GetValue(StrengthProperty); }
            set
            {
                SetValue(StrengthProperty, value);
            }
        }

        /// <summary>
        /// 板混凝土材料
        /// </summary>
        public ElementId FloorMaterial
        {
            get { return (ElementId)GetValue(FloorMaterialProperty); }
            set
            {
                // A null material is stored as InvalidElementId, so the getter returns
                // InvalidElementId rather than null after a null assignment. The rebar material
                // setters below follow the same rule.
                SetValue(FloorMaterialProperty, value == null? ElementId.InvalidElementId:value);
            }
        }

        #region 底层筋
        /// <summary>
        /// 钢筋
        /// </summary>
        public ElementId Level1_Material
        {
            get { return (ElementId)GetValue(Level1_MaterialProperty); }
            set
            {
                // Null is mapped to InvalidElementId, as with FloorMaterial.
                SetValue(Level1_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double Level1_Diameter
        {
            get { return (double)GetValue(Level1_DiameterProperty); }
            set
            {
                SetValue(Level1_DiameterProperty, value);
                // The diameter feeds the 35*diameter+10 base of the double-direction overhangs, so
                // changing it shifts Level1_DUpOut, Level1_DDownOut and the unified overhangs too.
                this.Name = "";
            }
        }

        /// <summary>
        /// 钢筋代号
        /// </summary>
        public string Level1_Level
        {
            get { return (string)GetValue(Level1_LevelProperty); }
            set
            {
                SetValue(Level1_LevelProperty, value);
                // After storing the code, the same code is copied into all four per-side labels.
                // Any side label customised earlier is overwritten.
                SetLevel1Level();
            }
        }

        /// <summary>
        /// 钢筋间距
        /// </summary>
        public double Level1_Distance
        {
            get { return (double)GetValue(Level1_DistanceProperty); }
            set
            {
                SetValue(Level1_DistanceProperty, value);
                // The spacing is the divisor in A2, so changing it also changes A2 and A2_User.
                this.Name = "";
            }
        }

        /// <summary>
        /// 上层筋左侧(可显示设置）
        /// </summary>
        public string Level1_Level_a
        {
            get { return (string)GetValue(Level1_Level_aProperty); }
            set
            {
                SetValue(Level1_Level_aProperty, value);
            }
        }

        /// <summary>
        /// 上层筋右侧(可显示设置)
        /// </summary>
        public string Level1_Level_b
        {
            get { return (string)GetValue(Level1_Level_bProperty); }
            set
            {
                SetValue(Level1_Level_bProperty, value);
            }
        }

        /// <summary>
        /// 下层筋左侧(可显示设置)
        /// </summary>
        public string Level1_Level_c
        {
            get { return (string)GetValue(Level1_Level_cProperty); }
            set
            {
                SetValue(Level1_Level_cProperty, value);
            }
        }

        /// <summary>
        /// 下层筋右侧
        /// </summary>
        public string Level1_Level_d
        {
            get { return (string)GetValue(Level1_Level_dProperty); }
            set
            {
                SetValue(Level1_Level_dProperty, value);
            }
        }

        /// <summary>
        /// 上层筋左侧显隐(显隐：0隐藏，1显示)
        /// </summary>
        public int Level1_Visible_Left
        {
            get => (int)GetValue(Level1_Visible_LeftProperty);
            set => SetValue(Level1_Visible_LeftProperty, value);
        }

        /// <summary>
        /// 上层筋右侧显隐(显隐：0隐藏，1显示)
        /// </summary>
        public int Level1_Visible_Right
        {
            get => (int)GetValue(Level1_Visible_RightProperty);
            set => SetValue(Level1_Visible_RightProperty, value);
        }

        /// <summary>
        /// 上层筋最后一根显隐(显隐：0隐藏，1显示)
        /// </summary>
        public int Level1_Visible_Last
        {
            get => (int)GetValue(Level1_Visible_LastProperty);
            set => SetValue(Level1_Visible_LastProperty, value);
        }

        /// <summary>
        /// 统一底层钢筋标注
        /// </summary>
        private void SetLevel1Level()
        {
            // Assigns through the public a–d setters, one after another, so each side label goes
            // through its own SetValue call.
            Level1_Level_a = Level1_Level;
            Level1_Level_b = Level1_Level;
            Level1_Level_c = Level1_Level;
            Level1_Level_d = Level1_Level;
        }
        #endregion

        #region 中间层
        /// <summary>
        /// 钢筋
        /// </summary>
        public ElementId Level2_Material
        {
            get { return (ElementId)GetValue(Level2_MaterialProperty); }
            set
            {
                SetValue(Level2_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double Level2_Diameter 
        {
            get { return (double)GetValue(Level2_DiameterProperty); }
            set
            {
                SetValue(Level2_DiameterProperty, value);
            }
        }

        /// <summary>
        /// 钢筋代号
        /// </summary>
        public string Level2_Level
        {
            get { return (string)GetValue(Level2_LevelProperty); }
            set
            {
                SetValue(Level2_LevelProperty, value);
                // As with Level1_Level, setting the middle code copies it into all four per-side
                // labels.
                SetLevel2Level();
            }
        }

        /// <summary>
        /// 钢筋间距
        /// </summary>
        public double Level2_Distance
        {
            get { return (double)GetValue(Level2_DistanceProperty); }
            set
            {
                // The spacing is the divisor in B2, so changing it also changes B2.
                SetValue(Level2_DistanceProperty, value);
            }
        }

        /// <summary>
        /// 上侧钢筋左侧(可显示设置）
        /// </summary>
        public string Level2_Level_a
        {
            get { return (string)GetValue(Level2_Level_aProperty); }
            set
            {
                SetValue(Level2_Level_aProperty, value);
            }
        }

        /// <summary>
        /// 上侧钢筋右侧(可显示设置）
        /// </summary>
        public string Level2_Level_b
        {
            get { return (string)GetValue(Level2_Level_bProperty); }
            set
            {
                SetValue(Level2_Level_bProperty, value);
            }
        }

        /// <summary>
        /// 下侧钢筋左侧(可显示设置）
        /// </summary>
        public string Level2_Level_c
        {
            get { return (string)GetValue(Level2_Level_cProperty); }
            set
            {
                SetValue(Level2_Level_cProperty, value);
            }
        }

        /// <summary>
        /// 下侧钢筋右侧(可显示设置）
        /// </summary>
        public string Level2_Level_d
        {
            get { return (string)GetValue(Level2_Level_dProperty); }
            set
            {
                SetValue(Level2_Level_dProperty, value);
            }
        }

        /// <summary>
        /// 上侧钢筋是否显隐(显隐：0隐藏,1显示)
        /// </summary>
        public int Level2_Visible_Up
        {
            get => (int)GetValue(Level2_Visible_UpProperty);
            set => SetValue(Level2_Visible_UpProperty, value);
        }

        /// <summary>
        /// 下侧钢筋是否显隐(显隐：0隐藏,1显示)
        /// </summary>
        public int Level2_Visible_Down
        {
            get => (int)GetValue(Level2_Visible_DownProperty);
            set => SetValue(Level2_Visible_DownProperty, value);
        }

        /// <summary>
        /// 中心线最后一根是否显示(显隐：0隐藏，1显示)
        /// </summary>
        public int Level2_Last_IsVisible
        {
            get => (int)GetValue(Level2_Last_IsVisibleProperty);
            set=>SetValue(Level2_Last_IsVisibleProperty,value);
        }

        /// <summary>
        /// 统一中间钢筋标注
        /// </summary>
        private void SetLevel2Level()
        {
            // Assigns the middle code to the four side labels through their setters, overwriting
            // any customised side text.
            Level2_Level_a = Level2_Level;
            Level2_Level_b = Level2_Level;
            Level2_Level_c = Level2_Level;
            Level2_Level_d = Level2_Level;
        }
        #endregion

        #region 上根筋马凳
        /// <summary>
        /// 钢筋
        /// </summary>
        public ElementId Level3_Material
        {
            get { return (ElementId)GetValue(Level3_MaterialProperty); }
            set
            {
                SetValue(Level3_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double Level3_Diameter
        {
            get { return (double)GetValue(Level3_DiameterProperty); }
            set
            {
                SetValue(Level3_DiameterProperty, value);
            }
        }

        /// <summary>
        /// 钢筋代号
        /// </summary>
        public string Level3_Level
        {
            get { return (string)GetValue(Level3_LevelProperty); }
            set
            {
                SetValue(Level3_LevelProperty, value);
                // The upper stool layer has a single side label, which is synced here.
                SetLevel3Level();
            }
        }

        /// <summary>
        /// 马凳左侧表达描述
        /// </summary>
        public string Level3_Level_a
        {
            get { return (string)GetValue(Level3_Level_aProperty); }
            set
            {
                SetValue(Level3_Level_aProperty, value);
            }
        }

        /// <summary>
        /// 马凳左端蹬展开是否可见
        /// </summary>
        public int Level3_Visible_Left
        {
            get => (int)GetValue(Level3_Visible_LeftProperty);
            set => SetValue(Level3_Visible_LeftProperty, value);
        }

        /// <summary>
        /// 马凳右端头蹬展开是否可见
        /// </summary>
        public int Level3_Visible_Right
        {
            get => (int)GetValue(Level3_Visible_RightProperty);
            set => SetValue(Level3_Visible_RightProperty, value);
        }

        /// <summary>
        /// 马凳到左端距离
        /// </summary>
        public double Level3_Distance_Left
        {
            get => (double)GetValue(Level3_Distance_LeftProperty);
            set => SetValue(Level3_Distance_LeftProperty, value);
        }

        /// <summary>
        /// 马凳到右端距离
        /// </summary>
        public double Level3_Distance_Right
        {
            get => (double)GetValue(Level3_Distance_RightProperty);
            set => SetValue(Level3_Distance_RightProperty, value);
        }

        /// <summary>
        /// 统一上层筋马凳标注
        /// </summary>
        private void SetLevel3Level()
        {
            // Only Level3_Level_a exists for this layer, so this is the only label kept in step
            // with the code.
            Level3_Level_a = Level3_Level;
        }

        /// <summary>
        /// 马凳配置显隐(显隐：0底层筋, 1马凳（默认）, 2中心线左，3中心线右）
        /// </summary>
        public int Level3_Visible
        {
            get => level3_Visible;
            // The whole mode change runs inside WantToModify. The four visibility writes use the
            // four-argument SetValue, and one notification for this property is raised at the end.
            set => WantToModify(() =>
            {
                // The mode is kept in a plain backing field rather than through GetValue. A value
                // outside 0 to 3 is still stored, but the switch below then leaves every
                // visibility flag as it was.
                level3_Visible = value;
                switch (value)
                {
                    case 0:
                    {
                        // Mode 0 shows the bottom-rebar ends on both sides and hides both stool
                        // ends.
                        SetValue(Level1_Visible_LeftProperty, 1, false, false);
                        SetValue(Level1_Visible_RightProperty, 1, false, false);
                        SetValue(Level3_Visible_LeftProperty, 0, false, false);
                        SetValue(Level3_Visible_RightProperty, 0, false, false);
                        break;
                    }
                    case 1:
                    {
                        // Mode 1 is the reverse of mode 0: both stool ends are shown and both
                        // bottom-rebar ends are hidden.
                        SetValue(Level1_Visible_LeftProperty, 0, false, false);
                        SetValue(Level1_Visible_RightProperty, 0, false, false);
                        SetValue(Level3_Visible_LeftProperty, 1, false, false);
                        SetValue(Level3_Visible_RightProperty, 1, false, false);
                        break;
                    }
                    case 2:
                    {
                        // Mode 2 shows the stool on the left and the bottom rebar on the right, so
                        // each side shows exactly one of the two.
                        SetValue(Level1_Visible_LeftProperty, 0, false, false);
                        SetValue(Level1_Visible_RightProperty, 1, false, false);
                        SetValue(Level3_Visible_LeftProperty, 1, false, false);
                        SetValue(Level3_Visible_RightProperty, 0, false, false);
                        break;
                    }
                    case 3:
                    {
                        // Mode 3 mirrors mode 2: bottom rebar on the left, stool on the right.
                        SetValue(Level1_Visible_LeftProperty, 1, false, false);
                        SetValue(Level1_Visible_RightProperty, 0, false, false);
                        SetValue(Level3_Visible_LeftProperty, 0, false, false);
                        SetValue(Level3_Visible_RightProperty, 1, false, false);
                        break;
                    }
                }
                // A single notification is raised after all flags are written, whichever case ran.
                OnPropertyChanged("Level3_Visible");
            }); 
        }

        /// <summary>
        /// 马凳配置描述(描述已失去逆解析能力) 格式：配筋代号 + 直径（如A10, B18, C14）
        /// </summary>
        public string Level3_Setting
        {
            get => (string)GetValue(Level3_SettingProperty);
            set
            {
                WantToModify(() =>
                {
                    // The first entry of Level3_Settings is treated as the default choice. It
                    // makes the upper stool take the bottom rebar's code and diameter instead of
                    // parsing the text.
                    if (value == Level3_Settings[0])
                    {
                        SetValue(Level3_SettingProperty, value, false, false);
                        // The values are copied from Level1 at this moment. A later change to
                        // Level1_Level or Level1_Diameter does not flow back here.
                        SetValue(Level3_LevelProperty, Level1_Level, false, false);
                        SetValue(Level3_DiameterProperty, Level1_Diameter, false, false);
                    }
                    else
                    {
                        // The array holds the looked-up code value in slot 0 and the parsed
                        // diameter in slot 1. Both stay null until parsing succeeds.
                        object[] temp = new object[2];
                        try
                        {
                            string s = value;
                            // The first character of the text is matched against RebarLevelDic
                            // keys, and the first matching entry's value becomes the layer code.
                            // An empty string throws at s[0], which the catch below absorbs.
                            foreach (KeyValuePair<string,string> i in RebarLevelDic)
                            {
                                if (i.Key == s[0].ToString())
                                {
                                    temp[0] = i.Value;
                                    break;
                                }
                            }

                            // An unmatched leading character raises an exception, so nothing is
                            // stored for this setting.
                            if (temp[0] == null)
                            {
                                throw new Exception();
                            }

                            // The remainder after the first character is parsed as the diameter.
                            // Example: "A10" looks up "A" and parses "10" as 10.0. A one-character
                            // text such as "A" leaves an empty remainder, which fails to parse and
                            // stores nothing.
                            if (double.TryParse(s.Substring(1, s.Count() - 1), out var d))
                            {
                                temp[1] = d;
                            }
                            else
                            {
                                throw new Exception();
                            }
                            // The three values are written only after both parts parsed, so a
                            // setting is never stored with a stale code or diameter. The code is
                            // written straight to Level3_LevelProperty, which skips
                            // SetLevel3Level, so Level3_Level_a keeps its previous text.
                            SetValue(Level3_SettingProperty, value, false, false);
                            SetValue(Level3_LevelProperty, temp[0], false, false);
                            SetValue(Level3_DiameterProperty, temp[1], false, false);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The notification is raised on both branches, including when parsing failed
                    // and nothing changed.
                    OnPropertyChanged("Level3_Setting");
                });
            }
        }
        #endregion

        #region 下根筋马凳 
        /// <summary>
        /// 钢筋
        /// </summary>
        public ElementId Level4_Material
        {
            get { return (ElementId)GetValue(Level4_MaterialProperty); }
            set
            {
                SetValue(Level4_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        /// <summary>
        /// 钢筋直径
        /// </summary>
        public double Level4_Diameter
        {
            get { return (double)GetValue(Level4_DiameterProperty); }
            set
            {
                SetValue(Level4_DiameterProperty, value);
            }
        }

        /// <summary>
        /// 钢筋代号
        /// </summary>
        public string Level4_Level
        {
            get { return (string)GetValue(Level4_LevelProperty); }
            set
            {
                SetValue(Level4_LevelProperty, value);
                // Setting the lower stool code copies it into its single side label.
                SetLevel4Level();
            }
        }

        /// <summary>
        /// 马凳左侧表达描述
        /// </summary>
        public string Level4_Level_a
        {
            get { return (string)GetValue(Level4_Level_aProperty); }
            set
            {
                SetValue(Level4_Level_aProperty, value);
            }
        }

        /// <summary>
        /// 马凳配置上侧是否显示
        /// </summary>
        public int Level4_Visible_Top
        {
            get => (int)GetValue(Level4_Visible_TopProperty);
            set => SetValue(Level4_Visible_TopProperty, value);
        }

        /// <summary>
        /// 马凳配置下侧是否显示
        /// </summary>
        public int Level4_Visible_Bottom
        {
            get => (int)GetValue(Level4_Visible_BottomProperty);
            set => SetValue(Level4_Visible_BottomProperty, value);
        }

        /// <summary>
        /// 马凳配置上侧距离
        /// </summary>
        public double Level4_Distance_Top
        {
            get => (double)GetValue(Level4_Distance_TopProperty);
            set => SetValue(Level4_Distance_TopProperty, value);
        }

        /// <summary>
        /// 马凳配置下侧距离
        /// </summary>
        public double Level4_Distance_Bottom
        {
            get => (double)GetValue(Level4_Distance_BottomProperty);
            set => SetValue(Level4_Distance_BottomProperty, value);
        }

        /// <summary>
        /// 统一下层筋马凳标注
        /// </summary>
        private void SetLevel4Level()
        {
            // Only Level4_Level_a exists for this layer, so it is the only label synced.
            Level4_Level_a = Level4_Level;
        }

        /// <summary>
        /// 马凳配置显隐(显隐：0底层筋, 1马凳（默认）, 2中心线左，3中心线右）
        /// </summary>
        public int Level4_Visible
        {
            get => level4_Visible;
            // Works the same way as Level3_Visible, but pairs the middle layer's up/down flags
            // with this stool's top/bottom flags. Modes outside 0 to 3 are stored without touching
            // any flag.
            set => WantToModify(() =>
            {
                level4_Visible = value;
                switch (value)
                {
                    case 0:
                    {
                        // Mode 0 shows the middle rebar on both sides and hides both stool sides.
                        SetValue(Level2_Visible_UpProperty, 1, false, false);
                        SetValue(Level2_Visible_DownProperty, 1, false, false);
                        SetValue(Level4_Visible_TopProperty, 0, false, false);
                        SetValue(Level4_Visible_BottomProperty, 0, false, false);
                        break;
                    }
                    case 1:
                    {
                        // Mode 1 shows both stool sides and hides both middle rebar sides.
                        SetValue(Level2_Visible_UpProperty, 0, false, false);
                        SetValue(Level2_Visible_DownProperty, 0, false, false);
                        SetValue(Level4_Visible_TopProperty, 1, false, false);
                        SetValue(Level4_Visible_BottomProperty, 1, false, false);
                        break;
                    }
                    case 2:
                    {
                        // Mode 2 shows the stool on top and the middle rebar on the bottom.
                        SetValue(Level2_Visible_UpProperty, 0, false, false);
                        SetValue(Level2_Visible_DownProperty, 1, false, false);
                        SetValue(Level4_Visible_TopProperty, 1, false, false);
                        SetValue(Level4_Visible_BottomProperty, 0, false, false);
                        break;
                    }
                    case 3:
                    {
                        // Mode 3 shows the middle rebar on top and the stool on the bottom.
                        SetValue(Level2_Visible_UpProperty, 1, false, false);
                        SetValue(Level2_Visible_DownProperty, 0, false, false);
                        SetValue(Level4_Visible_TopProperty, 0, false, false);
                        SetValue(Level4_Visible_BottomProperty, 1, false, false);
                        break;
                    }
                }
                OnPropertyChanged("Level4_Visible");
            });
        }

        /// <summary>
        /// 马凳配置描述(描述已失去逆解析能力) 格式：配筋代号 + 直径（如A10, B18, C14）
        /// </summary>
        public string Level4_Setting
        {
            get => (string)GetValue(Level4_SettingProperty);
            set
            {
                WantToModify(() =>
                {
                    // The default entry of Level4_Settings copies the middle layer's code and
                    // diameter at this moment, not the bottom layer's.
                    if (value == Level4_Settings[0])
                    {
                        SetValue(Level4_SettingProperty, value, false, false);
                        SetValue(Level4_LevelProperty, Level2_Level, false, false);
                        SetValue(Level4_DiameterProperty, Level2_Diameter, false, false);
                    }
                    else
                    {
                        object[] temp = new object[2];
                        try
                        {
                            string s = value;
                            // Parsing follows Level3_Setting: a leading letter is looked up in
                            // RebarLevelDic and the rest is parsed as the diameter. Any failure
                            // stores nothing, and the exception is absorbed below.
                            foreach (KeyValuePair<string, string> i in RebarLevelDic)
                            {
                                if (i.Key == s[0].ToString())
                                {
                                    temp[0] = i.Value;
                                    break;
                                }
                            }

                            if (temp[0] == null)
                            {
                                throw new Exception();
                            }

                            if (double.TryParse(s.Substring(1, s.Count() - 1), out var d))
                            {
                                temp[1] = d;
                            }
                            else
                            {
                                throw new Exception();
                            }
                            // Stored only when both parts parsed. The direct write to
                            // Level4_LevelProperty skips SetLevel4Level, so Level4_Level_a is not
                            // updated here.
                            SetValue(Level4_SettingProperty, value, false, false);
                            SetValue(Level4_LevelProperty, temp[0], false, false);
                            SetValue(Level4_DiameterProperty, temp[1], false, false);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    OnPropertyChanged("Level4_Setting");
                });
            }
        }
        #endregion

        #region 底层弯钩类型角度
        /// <summary>
        /// 初始化尚未设置(-1)的底层筋弯钩类型
        /// </summary>
        private void InitLevel1()
        {
            // Only a hook type still at -1 is filled in, so a type already set by the user or by a
            // copy survives this call.
            if (Level1_HookAngleType_Up == -1)
            {
                switch (FloorType)
                {
                    case 0:
                    case 2:
                    case 4:
                    {
                        SetValue(Level1_HookAngleType_UpProperty, 0, false, false);
                        break;
                    }
                    case 1:
                    case 3:
                    {
                        // For FloorType 1 and 3 the upper hook type depends on the upper hook
                        // angle. It becomes 1 when the angle is within 0.00328 of 90 and 2
                        // otherwise. Example: 90.002 gives 1, 135 gives 2.
                        SetValue(Level1_HookAngleType_UpProperty,
                            (Level1_HookAngle_Up.IsAlmostEqualTo(90, 0.00328) ? 1 : 2), false, false);
                        break;
                    }
                }
            }
            // For the lower hook, the angle-dependent codes are 2 and 3 instead of 1 and 3, so
            // each double-direction edge type gets a hook only on its own side(s). A FloorType
            // outside 0 to 4 leaves the value at -1.
            if (Level1_HookAngleType_Down == -1)
            {
                switch (FloorType)
                {
                    case 0:
                    case 1:
                    case 4:
                    {
                        SetValue(Level1_HookAngleType_DownProperty, 0, false, false);
                        break;
                    }
                    case 2:
                    case 3:
                    {
                        // Same tolerance rule as the upper hook, applied to the lower hook angle.
                        SetValue(Level1_HookAngleType_DownProperty,
                            (Level1_HookAngle_Down.IsAlmostEqualTo(90, 0.00328) ? 1 : 2), false, false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 根据板类型刷新底层筋弯钩类型
        /// </summary>
        private void UpdateLevel1()
        {
            // Unlike InitLevel1, this overwrites both hook types whatever they hold, using the
            // same FloorType-to-type mapping. Any manual hook type is replaced for FloorType
            // values 0 to 4.
            switch (FloorType)
            {
                case 0:
                case 2:
                case 4:
                {
                    SetValue(Level1_HookAngleType_UpProperty, 0, false, false);
                    break;
                }
                case 1:
                    case 3:
                    {
                        SetValue(Level1_HookAngleType_UpProperty,
                            (Level1_HookAngle_Up.IsAlmostEqualTo(90, 0.00328) ? 1 : 2), false, false);
                        break;
                    }
            }

            // The lower hook uses the mirrored grouping: 0, 1 and 4 get type 0, and 2 and 3 are
            // decided by the lower angle.
            switch (FloorType)
            {
                case 0:
                case 1:
                case 4:
                {
                    SetValue(Level1_HookAngleType_DownProperty, 0, false, false);
                    break;
                }
                case 2:
                case 3:
                {
                    SetValue(Level1_HookAngleType_DownProperty,
                        (Level1_HookAngle_Down.IsAlmostEqualTo(90, 0.00328) ? 1 : 2), false, false);
                    break;
                }
            }
        }

        /// <summary>
        /// 弯钩类型(0：不显示，1：两道 2：一道 3：无)
        /// </summary>
        public int Level1_HookAngleType_Up
        {
            // Plain stored value. Reads as -1 until InitLevel1 or UpdateLevel1 assigns a type,
            // which is the sentinel InitLevel1 checks.
            get => (int)GetValue(Level1_HookAngleType_UpProperty);
            set => SetValue(Level1_HookAngleType_UpProperty, value);
        }

        /// <summary>
        /// 弯钩类型(0：不显示，1：两道 2：一道 3：无)
        /// </summary>
        public int Level1_HookAngleType_Down
        {
            get => (int)GetValue(Level1_HookAngleType_DownProperty);
            set => SetValue(Level1_HookAngleType_DownProperty, value);
        }

        /// <summary>
        /// 上侧弯钩角度
        /// </summary>
        public double Level1_HookAngle_Up
        {
            get => (double)GetValue(Level1_HookAngle_UpProperty);
            // The angle is only compared against 90 when hook types are initialised or refreshed,
            // so changing it alone does not change the stored hook type.
            set => SetValue(Level1_HookAngle_UpProperty, value);
        }

        /// <summary>
        /// 下侧弯钩角度
        /// </summary>
        public double Level1_HookAngle_Down
        {
            get => (double)GetValue(Level1_HookAngle_DownProperty);
            set => SetValue(Level1_HookAngle_DownProperty, value);
        }
        #endregion

        /// <summary>
        /// 板类型(Up/Down)
        /// （单向板，与双向边板（上拼，下拼共用同一值），双向中板）
        /// 0：单向板， 1：双向边板（上拼） 2：双向边板（下拼） 3：双向中板(默认) 4:双向直筋板
        /// </summary>
        public int FloorType
        {
            get => (int)GetValue(FloorTypeProperty);
            // Storing a new code does not recompute hook types here. They keep their previous
            // values until UpdateLevel1 runs.
            set => SetValue(FloorTypeProperty, value);
        }

        #region 底层筋伸出值
        /// <summary>
        /// 单向板
        /// </summary>
        public double Level1_SUp
        {
            get => (double)GetValue(Level1_SUpProperty);
            set
            {
                SetValue(Level1_SUpProperty, value);
                // Single-direction overhangs are stored directly and are returned unchanged by
                // Level1_UpOut for FloorType 0 and 4.
                this.Name = "";
            }
        }

        /// <summary>
        /// 单向板
        /// </summary>
        public double Level1_SDown
        {
            get => (double)GetValue(Level1_SDownProperty);
            set
            {
                SetValue(Level1_SDownProperty, value);
                this.Name = "";
            }
        }

        /// <summary>
        /// 双向板
        /// </summary>
        public double Level1_DUp
        {
            get => (double)GetValue(Level1_DUpProperty);
            set
            {
                SetValue(Level1_DUpProperty, value);
                this.Name = "";
            }
        }

        /// <summary>
        /// 双向板
        /// </summary>
        public double Level1_DDown
        {
            get => (double)GetValue(Level1_DDownProperty);
            set
            {
                SetValue(Level1_DDownProperty, value);
                this.Name = "";
            }
        }


        /// <summary>
        /// 双向边板（上拼）
        /// </summary>
        public double Level1_CiGeMa1
        {
            get => (double)GetValue(Level1_CiGeMa1Property);
            set
            {
                // Stores the user adjustment on top of the 35*diameter+10 base. Level1_DUpOut and
                // Level1_UpOut add that base back when read.
                SetValue(Level1_CiGeMa1Property, value);
                this.Name = "";
            }
        }

        /// <summary>
        /// 双向边板（下拼）
        /// </summary>
        public double Level1_CiGeMa2
        {
            get => (double)GetValue(Level1_CiGeMa2Property);
            set
            {
                SetValue(Level1_CiGeMa2Property, value);
                this.Name = "";
            }
        }

        /// <summary>
        /// 双向板上侧伸出值
        /// </summary>
        public double Level1_DUpOut
        {
            get
            {
                // Example: diameter 8 and CiGeMa1 20 give 35*8+10+20 = 310.
                return 35 * Level1_Diameter + 10 + Level1_CiGeMa1;
            }
            set
            {
                // Only the difference from the base is stored. Setting 320 with diameter 8 stores
                // CiGeMa1 = 30, and a later diameter change moves the overhang while the
                // adjustment stays.
                Level1_CiGeMa1 = value - (35 * Level1_Diameter + 10);
            }
        }

        /// <summary>
        /// 双向板下侧伸出值
        /// </summary>
        public double Level1_DDownOut
        {
            get
            {
                // Same base-plus-adjustment rule as the upper side, using CiGeMa2.
                return 35 * Level1_Diameter + 10 + Level1_CiGeMa2;
            }
            set
            {
                Level1_CiGeMa2 = value - (35 * Level1_Diameter + 10);
            }
        }

        /// <summary>
        /// 上侧伸出值（统）
        /// </summary>
        public double Level1_UpOut
        {
            get
            {
                // Routes to the storage used by the current floor type. 0 and 4 use the
                // single-direction value, 1 derives it from diameter and CiGeMa1, 2 uses the
                // stored DUp, and 3 or any other code derives it like 1.
                if (FloorType == 0 || FloorType == 4)
                {
                    return Level1_SUp;
                }
                else if (FloorType == 1)
                {
                    // Example for type 1: diameter 10 and CiGeMa1 0 give 35*10+10 = 360.
                    return 35 * Level1_Diameter + 10 + Level1_CiGeMa1;
                }
                else if (FloorType == 2)
                {
                    // Type 2 is the only double-direction type whose upper overhang is a stored
                    // value rather than derived from the diameter.
                    return Level1_DUp;
                }
                else
                {
                    return 35 * Level1_Diameter + 10 + Level1_CiGeMa1;
                }
            }
            set
            {
                if (FloorType == 0 || FloorType == 4)
                {
                    // Writes through SetValue rather than the Level1_SUp setter. The Name clearing
                    // at the end of this setter covers that case.
                    SetValue(Level1_SUpProperty, value);
                }
                else if (FloorType == 1)
                {
                    // Types 1 and 3 store only the adjustment over the 35*diameter+10 base.
                    // Setting 400 with diameter 10 stores CiGeMa1 = 40.
                    Level1_CiGeMa1 = value - (35 * Level1_Diameter + 10);
                }
                else if (FloorType == 2)
                {
                    SetValue(Level1_DUpProperty, value);
                }
                else
                {
                    Level1_CiGeMa1 = value - (35 * Level1_Diameter + 10);
                }
                // Runs for every branch, so the name is cleared whichever storage was written.
                this.Name = "";
            }
        }

        /// <summary>
        /// 下侧伸出值（统）
        /// </summary>
        public double Level1_DownOut
        {
            get
            {
                // Mirrors Level1_UpOut with the derived and stored roles swapped. Type 1 reads the
                // stored DDown, while types 2, 3 and any other code derive from diameter and
                // CiGeMa2.
                if (FloorType == 0 || FloorType == 4)
                {
                    return Level1_SDown;
                }
                else if (FloorType == 1)
                {
                    return Level1_DDown;
                }
                else if (FloorType == 2)
                {
                    return 35 * Level1_Diameter + 10 + Level1_CiGeMa2;
                }
                else
                {
                    return 35 * Level1_Diameter + 10 + Level1_CiGeMa2;
                }
            }
            set
            {
                if (FloorType == 0 || FloorType == 4)
                {
                    SetValue(Level1_SDownProperty, value);
                }
                else if (FloorType == 1)
                {
                    // For type 1 the lower overhang is kept as a stored value, matching what the
                    // getter reads.
                    SetValue(Level1_DDownProperty, value);
                }
                else if (FloorType == 2)
                {
                    // Types 2, 3 and others store only the adjustment: setting 300 with diameter 8
                    // stores CiGeMa2 = 300-290 = 10.
                    Level1_CiGeMa2 = value - (35 * Level1_Diameter + 10);
                }
                else
                {
                    Level1_CiGeMa2 = value - (35 * Level1_Diameter + 10);
                }
                // Cleared on every branch, as in Level1_UpOut.
                this.Name = "";
            }
        }
        #endregion

        #region 中间层弯钩类型角度
        /// <summary>
        /// 初始化尚未设置(-1)的中间层弯钩类型
        /// </summary>
        private void InitLevel2()
        {
            // Same -1 sentinel rule as InitLevel1, but keyed on Level2_Type and the left/right
            // hooks. Types outside 0 to 4 leave the sentinel in place.
            if (Level2_HookAngleType_Left == -1)
            {
                switch (Level2_Type)
                {
                    case 0:
                    case 2:
                    case 4:
                    {
                        SetValue(Level2_HookAngleType_LeftProperty, 0, false, false);
                        break;
                    }
                    case 1:
                    case 3:
                    {
                        // For Level2_Type 1 and 3 the left hook type is 1 when the left angle is
                        // within 0.00328 of 90, and 2 otherwise.
                        SetValue(Level2_HookAngleType_LeftProperty,
                            (Level2_HookAngle_Left.IsAlmostEqualTo(90, 0.00328) ? 1 : 2), false, false);
                        break;
                    }
                }
            }
            if (Level2_HookAngleType_Right == -1)
            {
                switch (Level2_Type)
                {
                    case 0:
                    case 1:
                    case 4:
                    {
                        SetValue(Level2_HookAngleType_RightProperty, 0, false, false);
                        break;
                    }
                    case 2:
                    case 3:
                    {
                        // For Level2_Type 2 and 3 the right hook type follows the right hook angle
                        // with the same tolerance.
                        SetValue(Level2_HookAngleType_RightProperty,
                            (Level2_HookAngle_Right.IsAlmostEqualTo(90, 0.00328) ? 1 : 2), false, false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 根据中间层类型刷新弯钩类型
        /// </summary>
        private void UpdateLevel2()
        {
            // Overwrites both middle-layer hook types from Level2_Type regardless of their current
            // values, using the same grouping as InitLevel2.
            switch (Level2_Type)
            {
                case 0:
                case 2:
                case 4:
                {
                    SetValue(Level2_HookAngleType_LeftProperty, 0, false, false);
                    break;
                }
                case 1:
                case 3:
                {
                    SetValue(Level2_HookAngleType_LeftProperty,
                        (Level2_HookAngle_Left.IsAlmostEqualTo(90, 0.00328) ? 1 : 2), false, false);
                    break;
                }
            }

            // The right hook uses the mirrored grouping: 0, 1 and 4 get type 0, and 2 and 3 are
            // decided by the right angle.
            switch (Level2_Type)
            {
                case 0:
                case 1:
                case 4:
                {
                    SetValue(Level2_HookAngleType_RightProperty, 0, false, false);
                    break;
                }
                case 2:
                case 3:
                {
                    SetValue(Level2_HookAngleType_RightProperty,
                        (Level2_HookAngle_Right.IsAlmostEqualTo(90, 0.00328) ? 1 : 2), false, false);
                    break;
                }
            }
        }

        /// <summary>
        /// 弯钩类型(0：不显示，1：两道 2：一道 3：无)
        /// </summary>
        public int Level2_HookAngleType_Left
        {
            // Reads -1 until InitLevel2 or UpdateLevel2 assigns a type.
            get => (int)GetValue(Level2_HookAngleType_LeftProperty);
            set => SetValue(Level2_HookAngleType_LeftProperty, value);
        }

        /// <summary>
        /// 弯钩类型(0：不显示，1：两道 2：一道 3：无)
        /// </summary>
        public int Level2_HookAngleType_Right
        {
            get => (int)GetValue(Level2_HookAngleType_RightProperty);
            set => SetValue(Level2_HookAngleType_RightProperty, value);
        }

        /// <summary>
        /// 左侧弯钩角度
        /// </summary>
        public double Level2_HookAngle_Left
        {
            // Compared against 90 only when the middle-layer hook types are initialised or
            // refreshed.
            get => (double)GetValue(Level2_HookAngle_LeftProperty);
            set => SetValue(Level2_HookAngle_LeftProperty, value);
        }


        #endregion
    }
}

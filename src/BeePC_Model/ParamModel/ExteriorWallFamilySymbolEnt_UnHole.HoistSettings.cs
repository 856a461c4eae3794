/*
 * Adds to this partial wall entity a group of properties stored through a keyed GetValue/SetValue
 * pair: material ids, hanging-point distances and the data for three lifting checks. The
 * hanging-point properties describe up to four points along the length L, with Left/Left1 measured
 * from the left end and Right/Right1 from the right end. When Hoist_IsAssignCore is non-zero,
 * several setters move points in pairs so they sit at equal distances on either side of a centre
 * computed from the two leaf volumes. InitHoist must run before the ring lookups, because it fills
 * RingEnts and replaces -1 sentinels with defaults. The ring check reads that table, while the nut
 * and sling checks and the Qr values read text columns of the hoist product whose family symbol id
 * matches Nut_ElementId or Sling_ElementId. Each check compares capacity times DDCount with Weight
 * times an adjustment ratio.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙通用模型全实体类：实体化属性
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt,IBeePCHost_ExteriorWall_UnHole
    {

        /// <summary>
        /// 外层内叶墙水平筋材质
        /// </summary>
        public ElementId Rebar3La_Material
        {
            get
            {
                return (ElementId)GetValue(Rebar3La_MaterialProperty);
            }
            set
            {
                // Null is stored as ElementId.InvalidElementId, so a value set through this
                // property reads back as an id, never null; the other material setters in this
                // group follow the same rule.
                this.SetValue(Rebar3La_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }
        /// <summary>
        /// 外层内叶墙水平筋材质
        /// </summary>
        public ElementId Rebar3Lb_Material
        {
            get
            {
                return (ElementId)GetValue(Rebar3Lb_MaterialProperty);
            }
            set
            {
                this.SetValue(Rebar3Lb_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }
        /// <summary>
        /// 外层内叶墙水平筋材质
        /// </summary>
        public ElementId Rebar3Lc_Material
        {
            get
            {
                return (ElementId)GetValue(Rebar3Lc_MaterialProperty);
            }
            set
            {
                this.SetValue(Rebar3Lc_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }
        /// <summary>
        /// 外层外叶墙材质
        /// <value>
        /// The outer leaf wall material.
        /// </value>
        /// </summary>
        public ElementId Outerleaf_Material
        {
            get
            {
                return (ElementId)GetValue(Outerleaf_MaterialProperty);
            }
            set
            {
                this.SetValue(Outerleaf_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        /// <summary>
        /// 外层墙水平钢筋材质
        /// </summary>
        public ElementId OuterleafHRebar_Material
        {
            get
            {
                return (ElementId)GetValue(OuterleafHRebar_MaterialProperty);
            }
            set
            {
                this.SetValue(OuterleafHRebar_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }
        /// <summary>
        /// 外层墙垂直钢筋材质
        /// </summary>
        public ElementId OuterleafVRebar_Material
        {
            get
            {
                return (ElementId)GetValue(OuterleafVRebar_MaterialProperty);
            }
            set
            {
                this.SetValue(OuterleafVRebar_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }
        /// <summary>
        /// 保温层材质
        /// </summary>
        public ElementId KeepWarm_Material
        {
            get
            {
                return (ElementId)GetValue(KeepWarm_MaterialProperty);
            }
            set
            {
                this.SetValue(KeepWarm_MaterialProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        /// <summary>
        /// The getter reports only Rebar3d_Material, but the setter writes the same id to Rebar3d,
        /// Rebar3e and Rebar3f in one WantToModify call, so the getter describes the whole group
        /// only while those three hold the same id.
        /// </summary>
        public ElementId H_Material
        {
            get
            {
                return Rebar3d_Material;
            }
            set
            {
                WantToModify(() =>
                {
                    var vvalue = value == null ? ElementId.InvalidElementId : value;
                    SetValue(Rebar3d_MaterialProperty, vvalue, false, false);
                    SetValue(Rebar3e_MaterialProperty, vvalue, false, false);
                    SetValue(Rebar3f_MaterialProperty, vvalue, false, false);
                });

            }
        }

        /// <summary>
        /// Same pattern as H_Material: reads Rebar3a_Material and writes one id to Rebar3a, Rebar3b
        /// and Rebar3c.
        /// </summary>
        public ElementId V_Material
        {
            get
            {
                return Rebar3a_Material;
            }
            set
            {
                WantToModify(() =>
                {
                    var vvalue = value == null ? ElementId.InvalidElementId : value;
                    SetValue(Rebar3a_MaterialProperty, vvalue, false, false);
                    SetValue(Rebar3b_MaterialProperty, vvalue, false, false);
                    SetValue(Rebar3c_MaterialProperty, vvalue, false, false);
                });

            }
        }

        /// <summary>
        /// Same pattern again: reads Rebar3La_Material and writes one id to Rebar3La, Rebar3Lb and
        /// Rebar3Lc.
        /// </summary>
        public ElementId L_Material
        {
            get
            {
                return Rebar3La_Material;
            }
            set
            {
                WantToModify(() =>
                {
                    var vvalue = value == null ? ElementId.InvalidElementId : value;
                    SetValue(Rebar3La_MaterialProperty, vvalue, false, false);
                    SetValue(Rebar3Lb_MaterialProperty, vvalue, false, false);
                    SetValue(Rebar3Lc_MaterialProperty, vvalue, false, false);
                });

            }
        }

        /// <summary>
        /// Besides direct assignment, this value and Hoist_QrRight are both overwritten with the
        /// sling product's ColumnValue6 by Type_HangingPoint, AdjustHoist and Sling_ElementId
        /// whenever the type is 1 and a product matches.
        /// </summary>
        public double Hoist_QrLeft
        {
            get
            {
                return (double)GetValue(Hoist_QrLeftProperty);
            }
            set
            {
                this.SetValue(Hoist_QrLeftProperty, value);
            }
        }
        public double Hoist_QrRight
        {
            get
            {
                return (double)GetValue(Hoist_QrRightProperty);
            }
            set
            {
                this.SetValue(Hoist_QrRightProperty, value);
            }
        }

        /// <summary>
        /// The getter forwards to Type_HangingPoint and the setter body is empty, so assigning
        /// through this override changes nothing; the type has to be changed through
        /// Type_HangingPoint.
        /// </summary>
        public override int Hoist_Type
        {
            get
            {
                return Type_HangingPoint;
            }
            set
            {
            }
        }

        public int Type_HangingPoint
        {
            get
            {
                return (int)GetValue(HangingPointProperty);
            }
            set
            {
                WantToModify(() =>
                {
                    SetValue(HangingPointProperty, value);

                    // Hoist_Type reads back the value stored on the line above, so this branch
                    // runs exactly when the new type is 1.
                    if (Hoist_Type == 1)
                    {
                        // Takes the first hoist product whose family symbol id equals
                        // Sling_ElementId, skipping products with no symbol; with no match both Qr
                        // values keep their old contents.
                        var item = FamilyEnt.WallViewModel.HoistProductEnts
                            .FirstOrDefault(p => p.Fs != null
                            && p.Fs.Id == Sling_ElementId);
                        if (item != null)
                        {
                            this.SetValue(Hoist_QrLeftProperty, Convert.ToDouble(item.ProductInfo.ColumnValue6), false, false);
                            this.SetValue(Hoist_QrRightProperty, Convert.ToDouble(item.ProductInfo.ColumnValue6), false, false);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Number of hanging points; the ring, nut and sling checks all multiply their per-piece
        /// capacity by it.
        /// </summary>
        public int DDCount
        {
            get
            {
                return (int)GetValue(DDCountProperty);
            }
            set
            {
                this.SetValue(DDCountProperty, value);
            }
        }

        /// <summary>
        /// Fills the ring table and replaces unset (-1) selections with defaults; the order matters
        /// because the level default is read from Ring_Levels, which looks up the table filled
        /// first.
        /// </summary>
        public void InitHoist()
        {
            double c = 10;
            // Each row is keyed by its first argument, which lookups compare with Ring_Diameter;
            // the other two table values are divided by c, so 6.54 becomes 0.654. Calling this
            // method again appends nine more rows, and since lookups use FirstOrDefault the first
            // matching row is the one used.
            this.RingEnts.Add(new RingEnt(8, 6.54 / c, 0));
            this.RingEnts.Add(new RingEnt(10, 10.21 / c, 0));
            this.RingEnts.Add(new RingEnt(12, 14.71 / c, 0));
            this.RingEnts.Add(new RingEnt(14, 20.02 / c, 0));
            this.RingEnts.Add(new RingEnt(16, 26.15 / c, 20.11 / c));
            this.RingEnts.Add(new RingEnt(18, 33.09 / c, 25.45 / c));
            this.RingEnts.Add(new RingEnt(20, 40.85 / c, 31.43 / c));
            this.RingEnts.Add(new RingEnt(22, 49.43 / c, 38.03 / c));
            this.RingEnts.Add(new RingEnt(25, 63.83 / c, 49.1 / c));

            // -1 marks a type that has not been chosen; it becomes 1.
            if (Ring_SelectedType == -1)
            {
                this.SetValue(Ring_SelectedTypeProperty, (int)1, false, false);
            }

            if (Ring_SelectedLevel == "-1")
            {
                // If no row matches Ring_Diameter, Ring_Levels is empty and FirstOrDefault stores
                // null here, because this direct SetValue does not pass through the null/empty
                // guard in the Ring_SelectedLevel setter.
                this.SetValue(Ring_SelectedLevelProperty, Ring_Levels.FirstOrDefault(), false, false);
            }

            // The ratios are doubles, so the -1 sentinel is compared with IsAlmostEqualTo; each
            // unset ratio becomes 1.0, which leaves Weight unscaled in its check.
            if (CommonExpand.IsAlmostEqualTo(Ring_AdjustRatio, -1))
            {
                this.SetValue(Ring_AdjustRatioProperty, 1.0, false, false);
            }
            if (CommonExpand.IsAlmostEqualTo(Nut_AdjustRatio, -1))
            {
                this.SetValue(Nut_AdjustRatioProperty, 1.0, false, false);
            }
            if (CommonExpand.IsAlmostEqualTo(Sling_AdjustRatio, -1))
            {
                this.SetValue(Sling_AdjustRatioProperty, 1.0, false, false);
            }
        }

        /// <summary>
        /// Re-reads the Qr values from the sling product for type 1, the same refresh
        /// Type_HangingPoint performs when the type is assigned; for other types, or with no
        /// matching product, nothing changes.
        /// </summary>
        public override void AdjustHoist()
        {
            if (Hoist_Type == 1)
            {
                var item = FamilyEnt.WallViewModel.HoistProductEnts
                            .FirstOrDefault(p => p.Fs != null
                            && p.Fs.Id == Sling_ElementId);
                if (item != null)
                {
                    WantToModify(() =>
                    {
                        this.SetValue(Hoist_QrLeftProperty, Convert.ToDouble(item.ProductInfo.ColumnValue6), false, false);
                        this.SetValue(Hoist_QrRightProperty, Convert.ToDouble(item.ProductInfo.ColumnValue6), false, false);
                    });
                }
            }
        }

        /// <summary>
        /// Types 1 and 4 both report the sling check, 2 the ring check and 3 the nut check; any
        /// other type returns an empty string.
        /// </summary>
        public override string GetHoistInfo()
        {
            if (Hoist_Type == 1)
            {
                return Sling_WeightCalcInfo;
            }
            else if (Hoist_Type == 2)
            {
                return Ring_WeightCalcInfo;
            }
            else if (Hoist_Type == 3)
            {
                return Nut_WeightCalcInfo;
            }
            else if (Hoist_Type == 4)
            {
                return Sling_WeightCalcInfo;
            }
            return "";
        }

        /// <summary>
        /// Stored directly; HangingPointEdge_Diff is its complement with respect to Thickness.
        /// </summary>
        public double HangingPointEdge
        {
            get
            {
                return (double)GetValue(HangingPointEdgeProperty);
            }
            set
            {
                this.SetValue(HangingPointEdgeProperty, value);
            }
        }

        /// <summary>
        /// Left is the distance from the left end to the first point and Left1 the step from there
        /// to the next point; Right and Right1 mirror this from the right end. Together with L they
        /// give the gaps reported by the Hoist_2, Hoist_3 and Hoist_4 properties.
        /// </summary>
        public double Distance_HangingPoint_Left
        {
            get
            {
                return (double)GetValue(HangingPointLeftProperty);
            }
            set
            {
                this.SetValue(HangingPointLeftProperty, value);
            }
        }

        public double Distance_HangingPoint_Right
        {
            get
            {
                return (double)GetValue(HangingPointRightProperty);
            }
            set
            {
                this.SetValue(HangingPointRightProperty, value);
            }
        }

        public double Distance_HangingPoint_Left1
        {
            get
            {
                return (double)GetValue(HangingPointLeftProperty1);
            }
            set
            {
                this.SetValue(HangingPointLeftProperty1, value);
            }
        }

        public double Distance_HangingPoint_Right1
        {
            get
            {
                return (double)GetValue(HangingPointRightProperty1);
            }
            set
            {
                this.SetValue(HangingPointRightProperty1, value);
            }
        }

        /// <summary>
        /// 是否指定重心
        /// </summary>
        public int Hoist_IsAssignCore
        {
            // 0 lets points be placed freely; any other value makes the A and B setters keep
            // points symmetric about the computed centre, and makes the Hoist_2_D, Hoist_3_E,
            // Hoist_4_E and Hoist_4_F setters do nothing.
            get
            {
                return (int)GetValue(Hoist_IsAssignCoreProperty);
            }
            set
            {
                this.SetValue(Hoist_IsAssignCoreProperty, value);
            }
        }

        /// <summary>
        /// 标高到吊点位置偏移距离
        /// </summary>
        public double HangingPointEdge_Diff
        {
            get
            {
                // Thickness 200 with HangingPointEdge 50 reads 150; setting 120 stores
                // HangingPointEdge = 200 - 120 = 80.
                return this.Thickness - HangingPointEdge;
            }
            set
            {
                this.HangingPointEdge = this.Thickness - value;
            }
        }

        /// <summary>
        /// The shorter of the two distances from the wall ends to the computed centre.
        /// </summary>
        public double Hoist_Core_a1
        {
            get
            {
                return Math.Min(Hoist_Core_Left, Hoist_Core_Right);
            }
        }

        public double Hoist_Core_Left
        {
            get
            {
                // v1 and v2 are the volumes of the outer leaf and of the main body; their centres
                // are placed on one axis whose origin is the outer leaf's left edge, with the body
                // starting Outerleaf_OutLeft to the right of it.
                var v1 = this.OuterleafWidth * this.OuterleafHeight * this.Outerleaf_Thickness;
                var v2 = this.L * this.H_Actual * this.Thickness;

                var v3 = this.OuterleafWidth / 2;
                var v4 = this.L / 2 + this.Outerleaf_OutLeft;

                // A volume-weighted mean, shifted back by Outerleaf_OutLeft so it is measured from
                // the body's left end. Example: outer leaf 3000 x 2800 x 60 gives v1 = 504e6; body
                // 2800 x 2800 x 200 gives v2 = 1568e6; with an offset of 200, v3 = 1500 and v4 =
                // 1600, the mean is about 1575.68, and the result is 1375.68. If both volumes are
                // zero the division is 0/0 and yields NaN.
                return (v1 * v3 + v2 * v4) / (v1 + v2) - this.Outerleaf_OutLeft;
            }
        }
        public double Hoist_Core_Right
        {
            get
            {
                // With the example above, 2800 - 1375.68 = 1424.32.
                return this.L - Hoist_Core_Left;
            }
        }



        public double Hoist_2_A
        {
            get
            {
                return Distance_HangingPoint_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    // In free mode the value is stored through the two-argument SetValue with no
                    // range check.
                    if (Hoist_IsAssignCore == 0)
                    {
                        this.SetValue(HangingPointLeftProperty, value);
                    }
                    else
                    {
                        // With a fixed centre of gravity, the right point is moved so that both
                        // points stay the same distance from the centre. The value must lie left
                        // of the centre and the mirrored right distance must stay positive.
                        if (this.Hoist_Core_Left.IsGreaterThan(value) && (this.Hoist_Core_Right - (this.Hoist_Core_Left - value)).IsGreaterThan(0))
                        {
                            // Example: core left 1375.68, right 1424.32, value 500. The left point
                            // sits 875.68 from the centre, so Right becomes 1424.32 - 875.68 =
                            // 548.64, which is also 875.68 from the centre.
                            this.SetValue(HangingPointLeftProperty, value, false, false);
                            this.SetValue(HangingPointRightProperty, this.Hoist_Core_Right - (this.Hoist_Core_Left - value), false, false);
                        }
                        else
                        {
                            // On a rejected value nothing is stored; only the message is shown.
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }
        public double Hoist_2_B
        {
            get
            {
                // Distance from the left point to the centre; Hoist_2_C is the matching right-side
                // gap, and the two are equal after an assigned-centre edit through Hoist_2_A.
                return this.Hoist_Core_Left - Distance_HangingPoint_Left;
            }
        }
        public double Hoist_2_C
        {
            get
            {
                return this.Hoist_Core_Right - Distance_HangingPoint_Right;
            }
        }
        /// <summary>
        /// Editable only in free mode; in assigned-centre mode the right point follows Hoist_2_A.
        /// </summary>
        public double Hoist_2_D
        {
            get
            {
                return Distance_HangingPoint_Right;
            }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        this.SetValue(HangingPointRightProperty, value, false, false);
                    }
                });
            }
        }


        public double Hoist_3_A
        {
            get
            {
                return Distance_HangingPoint_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // Keeps the middle point fixed by moving Left and shrinking Left1 by the
                        // same amount: Left 500 and Left1 800 put the middle at 1300, and value
                        // 600 gives Left1 700. A value at or past the middle point is dropped
                        // without a message.
                        if (value.IsLessThan(Distance_HangingPoint_Left + Distance_HangingPoint_Left1))
                        {
                            this.SetValue(HangingPointLeftProperty1, Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - value, false, false);
                            this.SetValue(HangingPointLeftProperty, value, false, false);
                        }
                    }
                    else
                    {
                        if (this.Hoist_Core_Left.IsGreaterThan(value) && (this.Hoist_Core_Right - (this.Hoist_Core_Left - value)).IsGreaterThan(0))
                        {
                            // In assigned-centre mode the middle point is likewise kept, and the
                            // right point is mirrored about the centre as in Hoist_2_A.
                            this.SetValue(HangingPointLeftProperty1, Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - value, false, false);
                            this.SetValue(HangingPointLeftProperty, value, false, false);
                            this.SetValue(HangingPointRightProperty, this.Hoist_Core_Right - (this.Hoist_Core_Left - value), false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }

        public double Hoist_3_B
        {
            get
            {
                // The smaller of the left point's distance to the centre and the step to the
                // middle point.
                return Math.Min(this.Hoist_Core_Left - Distance_HangingPoint_Left, Distance_HangingPoint_Left1);
            }
            set
            {
                // Unlike the A setter, these writes are not wrapped in WantToModify.
                if (Hoist_IsAssignCore == 0)
                {
                    this.SetValue(HangingPointLeftProperty1, value, false, false);
                }
                else
                {
                    if (this.Hoist_Core_Left.IsGreaterThan(value))
                    {
                        // Left + Left1 is preserved, so the middle point stays put while the left
                        // point moves: Left 500, Left1 800, value 300 gives Left 1000 and Left1
                        // 300. Right is set to Core_Right - value.
                        this.SetValue(HangingPointLeftProperty, Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - value, false, false);
                        this.SetValue(HangingPointLeftProperty1, value, false, false);
                        this.SetValue(HangingPointRightProperty, this.Hoist_Core_Right - value, false, false);
                    }
                    else
                    {
                        BeePCMessageBox.Show("输入值过大");
                    }
                }
            }
        }
        public double Hoist_3_C
        {
            get
            {
                // Absolute distance between the middle point (Left + Left1) and the centre, so it
                // is non-negative on either side.
                return Math.Abs(Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - this.Hoist_Core_Left);
            }
        }
        public double Hoist_3_D
        {
            get
            {
                // The second term is the gap between the middle point and the right point, since L
                // minus the three known distances is what remains between them.
                return Math.Min(this.Hoist_Core_Right - Distance_HangingPoint_Right, this.L - Distance_HangingPoint_Left - Distance_HangingPoint_Left1 - Distance_HangingPoint_Right);
            }
            set
            {
                if (Hoist_IsAssignCore == 0)
                {
                    // Solves that gap for Left1: L 2800, Left 500, Right 500 and value 900 give
                    // Left1 = 900. Both branches store the same result.
                    this.SetValue(HangingPointLeftProperty1, this.L - Distance_HangingPoint_Left - value - Distance_HangingPoint_Right, false, false);
                }
                else
                {
                    this.SetValue(HangingPointLeftProperty1, this.L - Distance_HangingPoint_Left - value - Distance_HangingPoint_Right, false, false);
                }
            }
        }
        public double Hoist_3_E
        {
            get
            {
                // Editable only in free mode.
                return Distance_HangingPoint_Right;
            }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        this.SetValue(HangingPointRightProperty, value, false, false);
                    }
                });
            }
        }



        public double Hoist_4_A
        {
            get
            {
                return Distance_HangingPoint_Left;
            }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // Free mode works like Hoist_3_A: the second point stays fixed and Left1
                        // takes up the change, and a value at or past that point is dropped
                        // silently.
                        if (value.IsLessThan(Distance_HangingPoint_Left + Distance_HangingPoint_Left1))
                        {
                            this.SetValue(HangingPointLeftProperty1, Distance_HangingPoint_Left + Distance_HangingPoint_Left1 - value, false, false);
                            this.SetValue(HangingPointLeftProperty, value, false, false);
                        }
                    }
                    else
                    {
                        if (this.Hoist_Core_Left.IsGreaterThan(value) || this.Hoist_Core_Right.IsGreaterThan(this.Hoist_Core_Right - (this.Hoist_Core_Left - value)))
                        {
                            // d1 is how far the left point moves. The second and third points stay
                            // where they are because Left1 and Right1 shrink by d1, while Right
                            // grows by d1, so both outer points move inward together. Example:
                            // Left 300 to 400 gives d1 100, Left1 and Right1 600 to 500, and Right
                            // 300 to 400.
                            var d1 = value - Distance_HangingPoint_Left;

                            this.SetValue(HangingPointLeftProperty, value, false, false);
                            this.SetValue(HangingPointLeftProperty1, Distance_HangingPoint_Left1 - d1, false, false);
                            this.SetValue(HangingPointRightProperty1, Distance_HangingPoint_Right1 - d1, false, false);
                            this.SetValue(HangingPointRightProperty, Distance_HangingPoint_Right + d1, false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }

        public double Hoist_4_B
        {
            get
            {
                return Distance_HangingPoint_Left1;
            }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // The step is accepted only if the second point stays left of the centre:
                        // Left 300 with core left 1375.68 accepts values below 1075.68.
                        if ((value + Distance_HangingPoint_Left).IsLessThan(this.Hoist_Core_Left))
                        {
                            this.SetValue(HangingPointLeftProperty1, value, false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                    else
                    {
                        // In assigned-centre mode both inner steps get the same value, so each
                        // side is checked against its own half of the centre.
                        if ((value + Distance_HangingPoint_Left).IsLessThan(this.Hoist_Core_Left) && (value + Distance_HangingPoint_Right).IsLessThan(this.Hoist_Core_Right))
                        {
                            this.SetValue(HangingPointLeftProperty1, value, false, false);
                            this.SetValue(HangingPointRightProperty1, value, false, false);
                        }
                        else
                        {
                            BeePCMessageBox.Show("输入值过大");
                        }
                    }
                });
            }
        }
        public double Hoist_4_C
        {
            get
            {
                // Gap between the second point and the centre; Hoist_4_D is the same on the right
                // side.
                return this.Hoist_Core_Left - Distance_HangingPoint_Left - Distance_HangingPoint_Left1;
            }
        }
        public double Hoist_4_D
        {
            get
            {
                return this.Hoist_Core_Right - Distance_HangingPoint_Right - Distance_HangingPoint_Right1;
            }
        }
        public double Hoist_4_E
        {
            get
            {
                // Editable only in free mode, and then without any range check.
                return Distance_HangingPoint_Right1;
            }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        this.SetValue(HangingPointRightProperty1, value, false, false);
                    }
                });
            }
        }
        public double Hoist_4_F
        {
            get
            {
                return Distance_HangingPoint_Right;
            }
            set
            {
                WantToModify(() =>
                {
                    if (Hoist_IsAssignCore == 0)
                    {
                        // Keeps the third point fixed: Right 300, Right1 600 and value 400 give
                        // Right1 = 900 - 400 = 500.
                        this.SetValue(HangingPointRightProperty1, Distance_HangingPoint_Right + Distance_HangingPoint_Right1 - value, false, false);
                        this.SetValue(HangingPointRightProperty, value, false, false);
                    }
                });
            }
        }

        /// <summary>
        /// 吊环重量
        /// </summary>
        public double Ring_Weight
        {
            get
            {
                // Tolerance match on diameter; a diameter that is not in the table gives a weight
                // of 0, which fails the check.
                var item = RingEnts.FirstOrDefault(p => p.Diameter.IsAlmostEqualTo(Ring_Diameter));
                if (item == null) return 0;

                // Any level other than "HPB300", including an unset one, uses the Q235B value.
                if (Ring_SelectedLevel == "HPB300")
                {
                    return item.Load_HPB300;
                }
                else
                {
                    return item.Load_Q235B;
                }
            }
        }
        /// <summary>
        /// 吊环验算
        /// </summary>
        public string Ring_WeightCalc
        {
            get
            {
                // Passes only if total capacity exceeds Weight scaled by the ratio: 2.5 x 4 = 10
                // passes against Weight 8 with ratio 1.0, while a tie fails.
                if ((Ring_Weight * DDCount).IsGreaterThan(this.Weight * Ring_AdjustRatio))
                {
                    return "验算通过";
                }
                else
                {
                    return "验算不通过";
                }
            }
        }
        /// <summary>
        /// 吊环验算
        /// </summary>
        public string Ring_WeightCalcInfo
        {
            get
            {
                // Same comparison as Ring_WeightCalc; the failing text prints "<" even when the
                // two sides are equal.
                if ((Ring_Weight * DDCount).IsGreaterThan(this.Weight * Ring_AdjustRatio))
                {
                    return $"{Ring_Weight}*{DDCount}>{Weight}*{Ring_AdjustRatio}    验算通过";
                }
                else
                {
                    return $"{Ring_Weight}*{DDCount}<{Weight}*{Ring_AdjustRatio}    验算不通过";
                }
            }
        }
        /// <summary>
        /// 吊环类型
        /// </summary>
        public IEnumerable<string> Ring_Levels
        {
            get
            {
                var result = new List<string>() { };
                var item = RingEnts.FirstOrDefault(p => p.Diameter.IsAlmostEqualTo(Ring_Diameter));
                if (item == null) return result;

                // A grade is offered only where the matching row has a non-zero value for it, so
                // rows with 0 in their third value list only HPB300.
                if (!item.Load_HPB300.IsAlmostEqualTo(0))
                {
                    result.Add("HPB300");
                }
                if (!item.Load_Q235B.IsAlmostEqualTo(0))
                {
                    result.Add("Q235B");
                }
                return result;
            }
        }
        /// <summary>
        /// 吊环直径
        /// </summary>
        public IEnumerable<double> Ring_Diameters
        {
            get
            {
                // Deferred Select over RingEnts, so it reflects rows added later by InitHoist.
                return this.RingEnts.Select(p => p.Diameter);
            }
        }

        /// <summary>
        /// 吊环类型
        /// </summary>
        public int Ring_SelectedType
        {
            get
            {
                return (int)GetValue(Ring_SelectedTypeProperty);
            }
            set
            {
                this.SetValue(Ring_SelectedTypeProperty, value);
            }
        }

        /// <summary>
        /// 吊环型号
        /// </summary>
        public string Ring_SelectedLevel
        {
            get
            {
                return (string)GetValue(Ring_SelectedLevelProperty);
            }
            set
            {
                // Null or empty input is dropped and the previous level is kept.
                if (!string.IsNullOrEmpty(value))
                {
                    this.SetValue(Ring_SelectedLevelProperty, value);
                }
            }
        }

        public double Ring_AdjustRatio
        {
            get
            {
                // -1 means unset; InitHoist replaces it with 1.0. The same holds for the nut and
                // sling ratios.
                return (double)GetValue(Ring_AdjustRatioProperty);
            }
            set
            {
                this.SetValue(Ring_AdjustRatioProperty, value);
            }
        }

        public double Ring_Diameter
        {
            get
            {
                // Key for every RingEnts lookup, so changing it can change both Ring_Weight and
                // the grades listed in Ring_Levels.
                return (double)GetValue(Ring_DiameterProperty);
            }
            set
            {
                this.SetValue(Ring_DiameterProperty, value);
            }
        }

        public double Ring_Length_H
        {
            get
            {
                return (double)GetValue(Ring_Length_HProperty);
            }
            set
            {
                this.SetValue(Ring_Length_HProperty, value);
            }
        }

        public double Ring_Height_Top
        {
            get
            {
                return (double)GetValue(Ring_Height_TopProperty);
            }
            set
            {
                this.SetValue(Ring_Height_TopProperty, value);
            }
        }

        public double Ring_TurnDiameter
        {
            get
            {
                return (double)GetValue(Ring_TurnDiameterProperty);
            }
            set
            {
                this.SetValue(Ring_TurnDiameterProperty, value);
            }
        }

        public double Ring_Height_Bottom
        {
            get
            {
                return (double)GetValue(Ring_Height_BottomProperty);
            }
            set
            {
                this.SetValue(Ring_Height_BottomProperty, value);
            }
        }

        public double Ring_TurnDiameter_Bottom
        {
            get
            {
                return (double)GetValue(Ring_TurnDiameter_BottomProperty);
            }
            set
            {
                this.SetValue(Ring_TurnDiameter_BottomProperty, value);
            }
        }

        public double Ring_HookLength_Bottom
        {
            get
            {
                return (double)GetValue(Ring_HookLength_BottomProperty);
            }
            set
            {
                this.SetValue(Ring_HookLength_BottomProperty, value);
            }
        }

        /// <summary>
        /// 螺母重量
        /// </summary>
        public double Nut_Weight
        {
            get
            {
                // Looks up the nut product by Nut_ElementId; no match gives 0.
                var item = FamilyEnt.WallViewModel.HoistProductEnts
                            .FirstOrDefault(p => p.Fs != null
                            && p.Fs.Id == Nut_ElementId);
                if (item == null) return 0;
                // A missing or unparsable ColumnValue8 leaves result at 0, which makes the nut
                // check fail.
                _ = double.TryParse(item.ProductInfo.ColumnValue8, out var result);
                return result;
            }
        }
        /// <summary>
        /// 螺母验算
        /// </summary>
        public string Nut_WeightCalc
        {
            get
            {
                // Same strict comparison as the ring check, using Nut_Weight and Nut_AdjustRatio.
                if ((Nut_Weight * DDCount).IsGreaterThan(this.Weight * Nut_AdjustRatio))
                {
                    return "验算通过";
                }
                else
                {
                    return "验算不通过";
                }
            }
        }
        /// <summary>
        /// 螺母验算
        /// </summary>
        public string Nut_WeightCalcInfo
        {
            get
            {
                // Same as Nut_WeightCalc, with the compared values written out; ties print "<".
                if ((Nut_Weight * DDCount).IsGreaterThan(this.Weight * Nut_AdjustRatio))
                {
                    return $"{Nut_Weight}*{DDCount}>{Weight}*{Nut_AdjustRatio}    验算通过";
                }
                else
                {
                    return $"{Nut_Weight}*{DDCount}<{Weight}*{Nut_AdjustRatio}    验算不通过";
                }
            }
        }

        public double Nut_AdjustRatio
        {
            get
            {
                return (double)GetValue(Nut_AdjustRatioProperty);
            }
            set
            {
                this.SetValue(Nut_AdjustRatioProperty, value);
            }
        }

        /// <summary>
        /// Serialised through DataMember and as an XML element at order 200, named by the shared
        /// property-name constant.
        /// </summary>
        [DataMember]
        [XmlElement(Order = 200, ElementName = ExteriorWallFamilySymbolEnt_UnHoleProperty.Nut_ElementId)]
        public override ElementId Nut_ElementId
        {
            get
            {
                return (ElementId)GetValue(Nut_ElementIdProperty);
            }
            set
            {
                // Null is refused while the current id still resolves to an element in
                // Fs.Document; otherwise null is stored as InvalidElementId.
                if(value== null&& Fs.Document.GetElement(Nut_ElementId) != null) { return; };//屏蔽不合理赋值
                this.SetValue(Nut_ElementIdProperty, value == null ? ElementId.InvalidElementId : value);
            }
        }

        /// <summary>
        /// 绳验算
        /// </summary>
        public double Sling_Weight
        {
            get
            {
                // Looks up the sling product by Sling_ElementId; no match gives 0.
                var item = FamilyEnt.WallViewModel.HoistProductEnts
                            .FirstOrDefault(p => p.Fs != null
                            && p.Fs.Id == Sling_ElementId);
                if (item == null) return 0;
                // A missing or unparsable ColumnValue10 leaves result at 0.
                _ = double.TryParse(item.ProductInfo.ColumnValue10, out var result);
                return result;
            }
        }
        /// <summary>
        /// 绳验算
        /// </summary>
        public string Sling_WeightCalc
        {
            get
            {
                // Same strict comparison as the ring check, using Sling_Weight and
                // Sling_AdjustRatio.
                if ((Sling_Weight * DDCount).IsGreaterThan(this.Weight * Sling_AdjustRatio))
                {
                    return "验算通过";
                }
                else
                {
                    return "验算不通过";
                }
            }
        }
        /// <summary>
        /// 绳验算
        /// </summary>
        public string Sling_WeightCalcInfo
        {
            get
            {
                // Types 1 and 4 both report this text through GetHoistInfo; ties print "<".
                if ((Sling_Weight * DDCount).IsGreaterThan(this.Weight * Sling_AdjustRatio))
                {
                    return $"{Sling_Weight}*{DDCount}>{Weight}*{Sling_AdjustRatio}    验算通过";
                }
                else
                {
                    return $"{Sling_Weight}*{DDCount}<{Weight}*{Sling_AdjustRatio}    验算不通过";
                }
            }
        }


        public double Sling_AdjustRatio
        {
            get
            {
                return (double)GetValue(Sling_AdjustRatioProperty);
            }
            set
            {
                this.SetValue(Sling_AdjustRatioProperty, value);
            }
        }

        /// <summary>
        /// Serialised like Nut_ElementId, at XML order 400.
        /// </summary>
        [DataMember]
        [XmlElement(Order = 400, ElementName = ExteriorWallFamilySymbolEnt_UnHoleProperty.Sling_ElementId)]
        public override ElementId Sling_ElementId
        {
            get
            {
                return (ElementId)GetValue(Sling_ElementIdProperty);
            }
            set
            {
                // Same null guard as Nut_ElementId: a null is dropped while the current sling id
                // still resolves in the document.
                if(value== null && Fs.Document.GetElement(Sling_ElementId) != null) { return; };//屏蔽不合理赋值
                WantToModify(() =>
                {
                    // Must be stored first, because the lookup below reads Sling_ElementId back to
                    // find the new product.
                    this.SetValue(Sling_ElementIdProperty, value == null ? ElementId.InvalidElementId : value);
                    var item = FamilyEnt.WallViewModel.HoistProductEnts
                            .FirstOrDefault(p => p.Fs != null
                            && p.Fs.Id == Sling_ElementId);
                    if (item != null)
                    {
                        this.SetValue(Hoist_QrLeftProperty, Convert.ToDouble(item.ProductInfo.ColumnValue6), false, false);
                        this.SetValue(Hoist_QrRightProperty, Convert.ToDouble(item.ProductInfo.ColumnValue6), false, false);
                    }

                    // Sling_Weight and Sling_WeightCalc are computed properties with no stored
                    // value of their own, so their change notifications are raised here after the
                    // id changes.
                    OnPropertyChanged(nameof(Sling_Weight));
                    OnPropertyChanged(nameof(Sling_WeightCalc));
                });

            }
        }
    }
}

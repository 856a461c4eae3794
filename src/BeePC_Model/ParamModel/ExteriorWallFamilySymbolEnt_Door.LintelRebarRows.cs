/*
 * Edits the side settings of a door wall type's lumbar and bottom rebar rows, and the properties
 * for its grooves, key slots and hoists. The lumbar getters read only the first rebar of the first
 * row, while their setters write the same value to every rebar in every lumbar row. Length changes
 * then recompute the two end stirrup counts through Reset1GCount. InitRebar_Bottom and
 * InitRebar_Lumbar fill the shared Rebar_Bottom_Rows and Rebar_Lumbar_Rows lists, which the offset
 * and anchorage passes later walk. Most other properties wrap GetValue/SetValue; the two-sided
 * ones write both parameters inside WantToModify.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙类族类型实体(门)
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door
    {
        /// <summary>
        /// 腰筋可选排列值
        /// </summary>
        public List<int> Rebar_Lumbar_RowCounts
        {
            // A new list is built on each read, so a caller that edits the returned list leaves
            // later reads unchanged. It holds the nine choices 0 through 8.
            get { return new List<int> { 0, 1, 2, 3, 4, 5, 6, 7, 8 }; }
        }

        /// <summary>
        /// 腰筋外出类型-左边
        /// </summary>
        public string Rebar_Lumbar_OutType_Left
        {
            // The result is an index into RebarH_OutTypes, read from the first rebar of the first
            // row alone: 1 when the hook angle is nonzero within the 0.00328 tolerance, else 2
            // when Left_Type is 3, else 0. The hook test runs first, so a rebar with both a hook
            // and type 3 reports 1.
            get
            {
                // An empty row list falls back to the first out type. A row with no rebars is not
                // guarded and would fail on the [0] index.
                if (Rebar_Lumbar_Rows.Count() == 0) return RebarH_OutTypes[0];
                var rebarType = 0;
                if (!Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Left_Angle_Hook.IsAlmostEqualTo(0, 0.00328))
                    rebarType = 1;
                else if (Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Left_Type == 3)
                    rebarType = 2;
                return RebarH_OutTypes[rebarType];
            }
            // This is the reverse of the getter. Choosing RebarH_OutTypes[1] gives a 90 degree
            // hook and type 0, choosing [2] gives no hook and type 3, and any other value clears
            // both. Every rebar in every row is written, so rows that differed before end up the
            // same.
            set
            {
                WantToModify(() =>
                {
                    var angle = (value == RebarH_OutTypes[1] ? 90.0 : 0);
                    foreach (var r in Rebar_Lumbar_Rows)
                    {
                        foreach (var l in r.Reber_Lumbars)
                        {
                            // Left_Length is left as it is. Adding or removing the hook therefore
                            // moves the reported Rebar_Lumbar_OutLength_Left by 3 × Diameter.
                            l.SetValue(l.Left_Angle_HookProperty, angle, false, false);
                            l.SetValue(l.Left_TypeProperty, (value == RebarH_OutTypes[2] ? 3 : 0), false, false);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 腰筋外出类型-右边
        /// </summary>
        public string Rebar_Lumbar_OutType_Right
        {
            // This mirrors the left getter on the Right_ fields: index 1 for a nonzero right hook
            // angle, else 2 for Right_Type 3, else 0.
            get
            {
                if (Rebar_Lumbar_Rows.Count() == 0) return RebarH_OutTypes[0];
                var rebarType = 0;
                if (!Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Right_Angle_Hook.IsAlmostEqualTo(0, 0.00328))
                    rebarType = 1;
                else if (Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Right_Type == 3)
                    rebarType = 2;
                return RebarH_OutTypes[rebarType];
            }
            // This mirrors the left setter: 90 degrees for RebarH_OutTypes[1], type 3 for [2],
            // otherwise both cleared on every lumbar rebar.
            set
            {
                WantToModify(() =>
                {
                    var angle = (value == RebarH_OutTypes[1] ? 90.0 : 0);
                    foreach (var r in Rebar_Lumbar_Rows)
                    {
                        foreach (var l in r.Reber_Lumbars)
                        {
                            l.SetValue(l.Right_Angle_HookProperty, angle, false, false);
                            l.SetValue(l.Right_TypeProperty, (value == RebarH_OutTypes[2] ? 3 : 0), false, false);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 腰筋外出长度-左边
        /// </summary>
        public double Rebar_Lumbar_OutLength_Left
        {
            // The reported out length includes the hook allowance. It is Left_Length plus 3 ×
            // Diameter when the first rebar has a nonzero hook angle. For example, a length of 200
            // with a 90 degree hook and diameter 10 reads as 230.
            get
            {
                if (Rebar_Lumbar_Rows.Count == 0) return 0;
                return Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Left_Length + (!Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Left_Angle_Hook.IsAlmostEqualTo(0, 0.00328) ? 3 * Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter : 0);
            }
            // The setter removes the same allowance, using each rebar's own hook and diameter, so
            // writing 230 back stores 200 in the example. Rebars without a hook store the full
            // value.
            set
            {
                WantToModify(() =>
                {
                    foreach (var r in Rebar_Lumbar_Rows)
                    {
                        foreach (var l in r.Reber_Lumbars)
                        {
                            l.SetValue(l.Left_LengthProperty, value - (!l.Left_Angle_Hook.IsAlmostEqualTo(0, 0.00328) ? 3 * l.Diameter : 0), false, false);
                        }
                    }
                    // The end stirrup count depends on the longest rebar length, so it is
                    // recomputed after the lengths change.
                    Reset1GCount();
                });
            }
        }

        /// <summary>
        /// 腰筋外出长度-右边
        /// </summary>
        public double Rebar_Lumbar_OutLength_Right
        {
            // This mirrors the left length: Right_Length plus 3 × Diameter when the first rebar's
            // right hook angle is nonzero.
            get
            {
                if (Rebar_Lumbar_Rows.Count == 0) return 0;
                return Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Right_Length + (!Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Right_Angle_Hook.IsAlmostEqualTo(0, 0.00328) ? 3 * Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter : 0);
            }
            // Each rebar's stored right length is the value minus its own 3 × Diameter hook
            // allowance. The end stirrup counts are then recomputed.
            set
            {
                WantToModify(() =>
                {
                    foreach (var r in Rebar_Lumbar_Rows)
                    {
                        foreach (var l in r.Reber_Lumbars)
                        {
                            l.SetValue(l.Right_LengthProperty, value - (!l.Right_Angle_Hook.IsAlmostEqualTo(0, 0.00328) ? 3 * l.Diameter : 0), false, false);
                        }
                    }
                    Reset1GCount();
                });
            }
        }

        /// <summary>
        /// 腰筋外出角度-左边
        /// </summary>
        public double Rebar_Lumbar_OutAngle_Left
        {
            // Returns the raw left hook angle of the first rebar in the first row, or 0 when there
            // are no rows.
            get
            {
                if (Rebar_Lumbar_Rows.Count == 0) return 0;
                return Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Left_Angle_Hook;
            }
            // Only the hook angle is written. Left_Type and Left_Length are left alone, so the out
            // type and out length that are read back can change as a side effect.
            set
            {
                WantToModify(() =>
                {
                    foreach (var r in Rebar_Lumbar_Rows)
                    {
                        foreach (var l in r.Reber_Lumbars)
                        {
                            l.SetValue(l.Left_Angle_HookProperty, value, false, false);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 腰筋外出角度-右边
        /// </summary>
        public double Rebar_Lumbar_OutAngle_Right
        {
            // Returns the raw right hook angle of the first rebar in the first row, or 0 when
            // there are no rows.
            get
            {
                if (Rebar_Lumbar_Rows.Count == 0) return 0;
                return Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Right_Angle_Hook;
            }
            // Writes the right hook angle to every lumbar rebar without touching Right_Type or
            // Right_Length.
            set
            {
                WantToModify(() =>
                {
                    foreach (var r in Rebar_Lumbar_Rows)
                    {
                        foreach (var l in r.Reber_Lumbars)
                        {
                            l.SetValue(l.Right_Angle_HookProperty, value, false, false);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 联动设置腰筋距地高度
        /// </summary>
        private void LinkSetRebar_Lumbar_Height()
        {
        }

        /// <summary>
        /// 联动设置纵筋间距
        /// </summary>
        /// <param name="row"></param>
        /// <param name="property"></param>
        private void LinkSetRebar_Bottoms_Distance(RebarBottomRowEnt row, RevitParamProperty property)
        {
        }

        /// <summary>
        /// 联动设置纵筋间距
        /// </summary>
        /// <param name="rebar"></param>
        private void LinkSetRebar_Bottoms_Distance(RebarBottomEnt rebar)
        {
        }



        /// <summary>
        /// 联动设置纵筋间距
        /// </summary>
        private void LinkSetRebar_Bottoms_Distance()
        {
        }

        /// <summary>
        /// Finds the largest Left_Length and the largest Right_Length over all bottom and lumbar
        /// rebars. Each count is then floor((longest − distance to edge) / space) + 1. For example,
        /// a longest length of 500, an edge distance of 50 and a space of 100 give 4 + 1 = 5
        /// stirrups.
        /// </summary>
        private void Reset1GCount()
        {
            // The maxima start at double.MinValue so that any real length replaces them.
            var leftLength = double.MinValue;
            var rightLength = double.MinValue;
            foreach (var row in Rebar_Bottom_Rows)
            {
                foreach (var reb in row.Reber_Bottoms)
                {
                    if (reb.Left_Length > leftLength) leftLength = reb.Left_Length;
                    if (reb.Right_Length > rightLength) rightLength = reb.Right_Length;
                }
            }
            foreach (var row in Rebar_Lumbar_Rows)
            {
                foreach (var reb in row.Reber_Lumbars)
                {
                    if (reb.Left_Length > leftLength) leftLength = reb.Left_Length;
                    if (reb.Right_Length > rightLength) rightLength = reb.Right_Length;
                }
            }
            // The int cast truncates toward zero, which drops a partial spacing. The + 1 when the
            // value is stored adds the stirrup at the start point.
            var leftCount = (int)((leftLength - this.HoopingV_1G_Left_Distance_ToEdge) / this.HoopingV_1G_Left_Space);
            var rightCount = (int)((rightLength - this.HoopingV_1G_Right_Distance_ToEdge) / this.HoopingV_1G_Right_Space);
            this.SetValue(HoopingV_1G_Left_CountProperty, leftCount + 1, false, false);
            this.SetValue(HoopingV_1G_Right_CountProperty, rightCount + 1, false, false);
        }

        /// <summary>
        /// 归属梁族类型
        /// </summary>
        public int BeamType { get; private set; }

        /// <summary>
        /// 归属梁族类型名称
        /// </summary>
        public string BeamTypeName
        {
            // Maps the two known beam codes to their names. Any other value, including the default
            // 0, gives the unknown-beam name.
            get
            {
                switch (BeamType)
                {
                    case 30003:
                        return "框架梁";
                    case 30002:
                        return "次梁";
                    default:
                        return "未知梁";
                };
            }
        }

        /// <summary>
        /// 附属扭转钢筋族类型
        /// </summary>
        public int TorsionType { get; private set; }

        /// <summary>
        /// 初始化底筋
        /// </summary>
        private void InitRebar_Bottom()
        {
            // The row constructor is given its index only through the static StaticRowIndex, so
            // each assignment must come right before its matching new. This method always adds
            // three bottom rows, indexed "0" to "2".
            RebarBottomRowEnt.StaticRowIndex = "0";
            Rebar_Bottom_Rows.Add(new RebarBottomRowEnt(Fs, this));
            RebarBottomRowEnt.StaticRowIndex = "1";
            Rebar_Bottom_Rows.Add(new RebarBottomRowEnt(Fs, this));
            RebarBottomRowEnt.StaticRowIndex = "2";
            Rebar_Bottom_Rows.Add(new RebarBottomRowEnt(Fs, this));
            // Every row forwards its changing and changed events to this entity's handlers. The
            // result of OnParamChanging becomes e.Cancel, which lets the parent veto a row edit.
            // Calling this method again would append three more rows and subscribe those handlers
            // again.
            foreach (var boruRow in Rebar_Bottom_Rows)
            {
                boruRow.ParamChanging += (e) => { e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value); };
                boruRow.ParamChanged += (e) => { OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh); };
            }
        }

        /// <summary>
        /// 初始化底筋间距
        /// </summary>
        /// <param name="row"></param>
        private void InitRebar_Bottom_Distance(RebarBottomRowEnt row)
        {
            // Holds the five gap properties in order between columns 0 and 5. ColumnCount − 1
            // indexes this list, so a row is limited to six columns.
            var checks = new List<RevitParamProperty> { row.Rebar_Bottom_Row_Distance01Property, row.Rebar_Bottom_Row_Distance12Property, row.Rebar_Bottom_Row_Distance23Property, row.Rebar_Bottom_Row_Distance34Property, row.Rebar_Bottom_Row_Distance45Property };
            var leftDis = this.Rebar_Bottom_0ToEdge;
            // The clear span runs from the edge offset of the first bar to the centre of the last
            // bar. That is the bottom stirrup distance plus half the stirrup diameter plus half
            // the last bar's diameter.
            var rightDis = Hooping_Distance_Bottom + HoopingV_1G_Diameter / 2 + row.Reber_Bottoms[row.Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2;
            // Example: Thickness 200, left 40, stirrup distance 30, stirrup diameter 10 and last
            // bar 16 give a right part of 30 + 5 + 8 = 43, so the width is 117.
            var width = Thickness - leftDis - rightDis;
            var allDis = 0.0;
            for (int i = 0; i < row.Rebar_Bottom_Row_ColumnCount - 1; i++)
            {
                allDis += (double)row.GetValue(checks[i]);
            }
            // The existing gaps are kept when they already add up to the width. Otherwise each gap
            // is set to the width split evenly, so four columns in the example get three gaps of
            // 39.
            if (!allDis.IsAlmostEqualTo(width, 0.00328))
            {
                var every = width / (row.Rebar_Bottom_Row_ColumnCount - 1);
                for (int i = 0; i < row.Rebar_Bottom_Row_ColumnCount - 1; i++)
                {
                    row.SetValue(checks[i], every, false, false);
                }
            }
        }

        /// <summary>
        /// 初始化腰筋
        /// </summary>
        private void InitRebar_Lumbar()
        {
            // Uses the same static-index handshake as the bottom rows, here for eight lumbar rows
            // indexed "0" to "7". StaticRowIndex must be set before each constructor call.
            RebarLumbarRowEnt.StaticRowIndex = "0";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "1";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "2";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "3";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "4";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "5";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "6";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            RebarLumbarRowEnt.StaticRowIndex = "7";
            Rebar_Lumbar_Rows.Add(new RebarLumbarRowEnt(Fs, this));
            // Lumbar row edits go through the same parent veto and notification path as the bottom
            // rows.
            foreach (var lumRow in Rebar_Lumbar_Rows)
            {
                lumRow.ParamChanging += (e) => { e.Cancel = OnParamChanging(e.Source, e.RevitParamProperty, e.Value); };
                lumRow.ParamChanged += (e) => { OnParamChanged(e.Source, e.RevitParamProperty, e.Value, e.IsToRefresh); };
            }
        }

        /// <summary>
        /// 修正各种锚固值(纵筋)
        /// </summary>
        private void AdjustAnchorageValue()
        {
            // Calls Adjust on every bottom rebar first and then on every lumbar rebar.
            // UpdateAnchorageValue has the same shape but calls Update.
            foreach (var row in Rebar_Bottom_Rows)
            {
                row.Reber_Bottoms.ForEach(b => b.Adjust());
            }
            foreach (var row in Rebar_Lumbar_Rows)
            {
                row.Reber_Lumbars.ForEach(b => b.Adjust());
            }
        }

        /// <summary>
        /// 更新锚固值(纵筋)
        /// </summary>
        private void UpdateAnchorageValue()
        {
            // Calls Update on every rebar, bottom rows before lumbar rows, matching the order used
            // by AdjustAnchorageValue.
            foreach (var row in Rebar_Bottom_Rows)
            {
                row.Reber_Bottoms.ForEach(b => b.Update());
            }
            foreach (var row in Rebar_Lumbar_Rows)
            {
                row.Reber_Lumbars.ForEach(b => b.Update());
            }
        }

        /// <summary>
        /// 更新纵筋左右偏移值
        /// </summary>
        public void UpdateBottomLumbarOffset()
        {
            // Every bottom rebar's left and right offsets are first reset to 0. When
            // BeamReabr_IsCurve is nonzero, only the first bar and the bar at the last used column
            // are shifted again, so earlier shifts do not pile up over repeated calls.
            foreach (var row in Rebar_Bottom_Rows)
            {
                int len = row.Reber_Bottoms.Count;
                for (int i = 0; i < len; i++)
                {
                    var rebar = row.Reber_Bottoms[i];
                    rebar.SetValue(rebar.Left_Offset_LeftProperty, 0.0, false, false);
                    rebar.SetValue(rebar.Right_Offset_LeftProperty, 0.0, false, false);
                }
                if (BeamReabr_IsCurve == 0) continue;
                // The reference is the position of the first bar's centre: cover plus stirrup
                // diameter plus half the bar diameter. Each end's target is the centre from the
                // matching 2ZaL bar: its edge distance plus half its diameter plus half the bar
                // diameter.
                var stdLength = Protect_Thickness+ HoopingV_1G_Diameter+row.Reber_Bottoms[0].Diameter / 2;
                var leftlength = RebarV_2ZaL_Distance_ToEdgeY + RebarV_2ZaL_Diameter_Left / 2 + row.Reber_Bottoms[0].Diameter / 2;
                var rightlength = RebarV_R2ZaL_Distance_ToEdgeY + RebarV_2ZaL_Diameter_Right / 2 + row.Reber_Bottoms[0].Diameter / 2;
                // The first bar moves by target minus reference and the last column bar moves by
                // the opposite amount. For example, a reference of 38 and a left target of 45 give
                // +7 for the first bar and −7 for the last.
                row.Reber_Bottoms[0].SetValue(row.Reber_Bottoms[0].Left_Offset_LeftProperty, leftlength - stdLength, false, false);
                row.Reber_Bottoms[0].SetValue(row.Reber_Bottoms[0].Right_Offset_LeftProperty, rightlength - stdLength, false, false);
                // This check keeps the last-column index inside the rebar list. With a single
                // column the index is 0, so the negated value replaces the first bar's offset.
                if (row.Rebar_Bottom_Row_ColumnCount <= row.Reber_Bottoms.Count)
                {
                    var index = row.Rebar_Bottom_Row_ColumnCount - 1;
                    row.Reber_Bottoms[index].SetValue(row.Reber_Bottoms[index].Left_Offset_LeftProperty, stdLength - leftlength, false, false);
                    row.Reber_Bottoms[index].SetValue(row.Reber_Bottoms[index].Right_Offset_LeftProperty, stdLength - rightlength, false, false);
                }
            }
            // Lumbar rows get the same treatment as bottom rows: reset every offset to 0, then,
            // for curved beams, shift the first and last-column bars in opposite directions.
            foreach (var row in Rebar_Lumbar_Rows)
            {
                int len = row.Reber_Lumbars.Count;
                for (int i = 0; i < len; i++)
                {
                    var rebar = row.Reber_Lumbars[i];
                    rebar.SetValue(rebar.Left_Offset_LeftProperty, 0.0, false, false);
                    rebar.SetValue(rebar.Right_Offset_LeftProperty, 0.0, false, false);
                }
                if (BeamReabr_IsCurve == 0) continue;
                var stdLength = Protect_Thickness + HoopingV_1G_Diameter+ row.Reber_Lumbars[0].Diameter / 2;
                var leftlength = RebarV_2ZaL_Distance_ToEdgeY + RebarV_2ZaL_Diameter_Left / 2 + row.Reber_Lumbars[0].Diameter / 2;
                var rightlength = RebarV_R2ZaL_Distance_ToEdgeY + RebarV_2ZaL_Diameter_Right / 2 + row.Reber_Lumbars[0].Diameter / 2;
                row.Reber_Lumbars[0].SetValue(row.Reber_Lumbars[0].Left_Offset_LeftProperty, leftlength - stdLength, false, false);
                row.Reber_Lumbars[0].SetValue(row.Reber_Lumbars[0].Right_Offset_LeftProperty, rightlength - stdLength, false, false);
                if (row.Rebar_Lumbar_Row_ColumnCount <= row.Reber_Lumbars.Count)
                {
                    var index = row.Rebar_Lumbar_Row_ColumnCount - 1;
                    row.Reber_Lumbars[index].SetValue(row.Reber_Lumbars[index].Left_Offset_LeftProperty, stdLength - leftlength, false, false);
                    row.Reber_Lumbars[index].SetValue(row.Reber_Lumbars[index].Right_Offset_LeftProperty, stdLength - rightlength, false, false);
                }
            }

            // For non-curved beams the side cover grows instead of the bars moving. This branch
            // needs at least one bottom row holding at least one rebar.
            if (BeamReabr_IsCurve == 0)
            {
                // The required clearance here is cover plus stirrup diameter plus the full
                // diameter of the first bottom bar.
                var stdLength = Protect_Thickness + HoopingV_1G_Diameter + Rebar_Bottom_Rows[0].Reber_Bottoms[0].Diameter ;
                var leftlength = RebarV_2ZaL_Distance_ToEdgeY - RebarV_2ZaL_Diameter_Left / 2;
                var rightlength = RebarV_R2ZaL_Distance_ToEdgeY - RebarV_2ZaL_Diameter_Right / 2;
                // The cover is raised by exactly the shortfall. Example: a clearance of 20 + 10 +
                // 16 = 46 against 50 − 12/2 = 44 adds 2 to Protect_Thickness_Left.
                if (leftlength.IsLessThan(stdLength,0.00328))
                {
                    SetValue(Protect_Thickness_LeftProperty, Protect_Thickness_Left + stdLength - leftlength, false, false);
                }
                if (rightlength.IsLessThan(stdLength, 0.00328))
                {
                    SetValue(Protect_Thickness_RightProperty, Protect_Thickness_Right + stdLength - rightlength, false, false);
                }
            }
        }
        #region 槽口属性相关
        /// <summary>
        /// 凹槽厚度
        /// </summary>
        public double LeftGrooveThickness
        {
            // Single-side groove and key slot properties write straight through SetValue with both
            // flags true. The two-sided setters below instead pass false inside WantToModify.
            get { return (double)GetValue(LeftGrooveThicknessProperty); }
            set
            {
                SetValue(LeftGrooveThicknessProperty, value, true, true);
            }
        }

        /// <summary>
        /// 凹槽宽度
        /// </summary>
        public double LeftGrooveWidth
        {
            get { return (double)GetValue(LeftGrooveWidthProperty); }
            set
            {
                SetValue(LeftGrooveWidthProperty, value, true, true);
            }
        }

        /// <summary>
        /// 凹槽厚度
        /// </summary>
        public double RightGrooveThickness
        {
            get { return (double)GetValue(RightGrooveThicknessProperty); }
            set
            {
                SetValue(RightGrooveThicknessProperty, value, true, true);
            }
        }

        /// <summary>
        /// 凹槽宽度
        /// </summary>
        public double RightGrooveWidth
        {
            get { return (double)GetValue(RightGrooveWidthProperty); }
            set
            {
                SetValue(RightGrooveWidthProperty, value, true, true);
            }
        }

        /// <summary>
        /// 两边槽口深度
        /// </summary>
        public double GrooveThickness
        {
            // Only the left value is reported, even when the right side has been set differently.
            get { return LeftGrooveThickness; }
            set
            {
                // One value is written to both sides as a single change.
                WantToModify(() =>
                {
                    SetValue(LeftGrooveThicknessProperty, value, false, false);
                    SetValue(RightGrooveThicknessProperty, value, false, false);
                });
            }
        }

        /// <summary>
        /// 两边槽口宽度
        /// </summary>
        public double GrooveWidth
        {
            // Returns the left width alone as the shared value.
            get { return LeftGrooveWidth; }
            set
            {
                // One width is written to both sides inside a single WantToModify call.
                WantToModify(() =>
                {
                    SetValue(LeftGrooveWidthProperty, value, false, false);
                    SetValue(RightGrooveWidthProperty, value, false, false);
                });
            }
        }
        #endregion
        #region 键槽属性相关
        /// <summary>
        /// 键槽是否需要 默认不需要
        /// </summary>
        public int KeySlot_IsNeed
        {
            // Returns the stored flag. Only the value 1 triggers the edge-distance check in the
            // setter.
            get { return (int)GetValue(KeySlot_IsNeedProperty); }
            set
            {
                // The value is stored first, so the warning below only advises and never blocks
                // the change.
                SetValue(KeySlot_IsNeedProperty, value, true, true);
                if (value == 1)
                {
                    // Warns when either first-column distance on the key-slot side is under 50.
                    // The message asks for 50 so that end tie bars stay out of the key slot.
                    if (RebarV_2ZbL_Distance_ToLeft_Left < 50.0 || RebarV_2ZbL_Distance_ToLeft_Right < 50.0)
                    {
                        BeePCMessageBox.Show("键槽端第一列纵筋宜调整为距边50，避免端部拉筋伸入键槽内");
                    }
                }
            }
        }

        /// <summary>
        /// 键槽宽度
        /// </summary>
        public double KeySlot_Width
        {
            // The key slot size and position properties read and write their parameters directly.
            // When both sides are checked, KeyslotLink copies the left values to the right.
            get { return (double)GetValue(KeySlot_WidthProperty); }
            set
            {
                SetValue(KeySlot_WidthProperty, value, true, true);
            }
        }

        /// <summary>
        /// 键槽高度
        /// </summary>
        public double KeySlot_Height
        {
            get { return (double)GetValue(KeySlot_HeightProperty); }
            set
            {
                SetValue(KeySlot_HeightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 左边键槽自上往下第二个顶部的距离
        /// </summary>
        public double KeySlot_Space
        {
            get { return (double)GetValue(KeySlot_SpaceProperty); }
            set
            {
                SetValue(KeySlot_SpaceProperty, value, true, true);
            }
        }

        /// <summary>
        /// 左边第一个键槽底部到端部距离
        /// </summary>
        public double KeySlot_ThicknessDiff
        {
            // Plain pass-through to KeySlot_ThicknessDiffProperty.
            get { return (double)GetValue(KeySlot_ThicknessDiffProperty); }
            set
            {
                SetValue(KeySlot_ThicknessDiffProperty, value, true, true);
            }
        }

        /// <summary>
        /// 键槽深度
        /// </summary>
        public double KeySlot_Depth
        {
            get { return (double)GetValue(KeySlot_DepthProperty); }
            set
            {
                SetValue(KeySlot_DepthProperty, value, true, true);
            }
        }

        /// <summary>
        /// 右键槽宽度
        /// </summary>
        public double KeySlot_Width_Right
        {
            // The right-side key slot fields can be set on their own. They are overwritten from
            // the left side only through KeyslotLink.
            get { return (double)GetValue(KeySlot_Width_RightProperty); }
            set
            {
                SetValue(KeySlot_Width_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 右键槽高度
        /// </summary>
        public double KeySlot_Height_Right
        {
            get { return (double)GetValue(KeySlot_Height_RightProperty); }
            set
            {
                SetValue(KeySlot_Height_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 右边键槽自上往下第二个顶部的距离
        /// </summary>
        public double KeySlot_Space_Right
        {
            get { return (double)GetValue(KeySlot_Space_RightProperty); }
            set
            {
                SetValue(KeySlot_Space_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 右边第一个键槽底部到端部距离
        /// </summary>
        public double KeySlot_ThicknessDiff_Right
        {
            // Plain pass-through to KeySlot_ThicknessDiff_RightProperty.
            get { return (double)GetValue(KeySlot_ThicknessDiff_RightProperty); }
            set
            {
                SetValue(KeySlot_ThicknessDiff_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 左边第一个键槽底部的位置距离底部的实际值
        /// </summary>
        public double KeySlot_Distance_ToBottom_Left
        {
            // Stores the centre-based value. The _User variant below converts it to the edge-based
            // value shown to the user.
            get { return (double)GetValue(KeySlot_Distance_ToBottom_LeftProperty); }
            set
            {
                SetValue(KeySlot_Distance_ToBottom_LeftProperty, value, true, true);
            }
        }

        /// <summary>
        /// 右边第一个键槽底部的位置距离底部的实际值
        /// </summary>
        public double KeySlot_Distance_ToBottom_Right
        {
            get { return (double)GetValue(KeySlot_Distance_ToBottom_RightProperty); }
            set
            {
                SetValue(KeySlot_Distance_ToBottom_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 右键槽深度
        /// </summary>
        public double KeySlot_Depth_Right
        {
            get { return (double)GetValue(KeySlot_Depth_RightProperty); }
            set
            {
                SetValue(KeySlot_Depth_RightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 左边第一个键槽底部的高度距离面层顶部 用户交互
        /// </summary>
        public double KeySlot_Distance_ToBottom_Left_User
        {
            // The user value is half a slot height lower than the stored one. For example, a
            // stored 120 with a height of 40 reads as 100.
            get { return (double)KeySlot_Distance_ToBottom_Left - KeySlot_Height / 2; }
            set
            {
                WantToModify(() =>
                {
                    // Adds half the current height back. Changing KeySlot_Height afterwards leaves
                    // the stored value alone, so the user value moves by half that change.
                    SetValue(KeySlot_Distance_ToBottom_LeftProperty, value + KeySlot_Height / 2, false, false);
                });
            }
        }

        /// <summary>
        /// 右边第一个键槽底部的位置距离底部的实际值
        /// </summary>
        public double KeySlot_Distance_ToBottom_Right_User
        {
            // Converts the right stored value in the same way, using KeySlot_Height for the
            // half-height.
            get { return (double)KeySlot_Distance_ToBottom_Right - KeySlot_Height / 2; }
            set
            {
                WantToModify(() =>
                {
                    // Stores the user value plus half of KeySlot_Height.
                    SetValue(KeySlot_Distance_ToBottom_RightProperty, value + KeySlot_Height / 2, false, false);
                });
            }
        }

        /// <summary>
        /// 左边指定的键槽之间距离 用户交互
        /// </summary>
        public double KeySlot_Distance_User
        {
            // The user-facing spacing is the clear gap, the stored top-to-top space minus one slot
            // height. For example, a space of 150 with a height of 40 reads as 110.
            get { return (double)KeySlot_Space - KeySlot_Height; }
            set
            {
                WantToModify(() =>
                {
                    // The slot height is added back so the stored top-to-top space stays
                    // consistent with the getter.
                    SetValue(KeySlot_SpaceProperty, value + KeySlot_Height, false, false);
                });
            }
        }

        /// <summary>
        /// 是否为粗糙面
        /// </summary>
        public int IsRoughFace
        {
            // Rough-face flag stored directly as an int parameter.
            get { return (int)GetValue(IsRoughFaceProperty); }
            set
            {
                SetValue(IsRoughFaceProperty, value, true, true);
            }
        }

        #endregion

        /// <summary>
        /// 左右键槽联动
        /// </summary>
        /// <param name="e"></param>
        private void KeyslotLink(BeePC_Model.ParamModel.Base.ParamChangedEventArgs e)
        {
            // Linking only happens when both the left and right parts are checked, and only from
            // left to right. Edits to the right-side properties are never copied back.
            if (this.LeftPartChecked == 0 || this.RightPartChecked == 0) return;
            // Parameters are matched by ParamName rather than by instance. The value copied is
            // read back from the left property, not taken from e.Value.
            if (e.RevitParamProperty.ParamName == KeySlot_WidthProperty.ParamName)
            {
                this.SetValue(KeySlot_Width_RightProperty, this.KeySlot_Width, false, false);
            }
            if (e.RevitParamProperty.ParamName == KeySlot_HeightProperty.ParamName)
            {
                this.SetValue(KeySlot_Height_RightProperty, this.KeySlot_Height, false, false);
            }
            if (e.RevitParamProperty.ParamName == KeySlot_SpaceProperty.ParamName)
            {
                this.SetValue(KeySlot_Space_RightProperty, this.KeySlot_Space, false, false);
            }
            if (e.RevitParamProperty.ParamName == KeySlot_ThicknessDiffProperty.ParamName)
            {
                this.SetValue(KeySlot_ThicknessDiff_RightProperty, this.KeySlot_ThicknessDiff, false, false);
            }
            if (e.RevitParamProperty.ParamName == KeySlot_DepthProperty.ParamName)
            {
                this.SetValue(KeySlot_Depth_RightProperty, this.KeySlot_Depth, false, false);
            }
        }
        #region 吊钩及吊钩加固筋

        /// <summary>
        /// 吊钩左右端点距离侧边距离
        /// </summary>
        public double Hoist_QrLeft
        {
            // The hoist end distances are plain parameters. Hoist_Type can overwrite both when it
            // switches to type 1.
            get { return (double)GetValue(Hoist_QrLeftProperty); }
            set
            {
                SetValue(Hoist_QrLeftProperty, value, true, true);
            }
        }

        /// <summary>
        /// 吊钩左右端点距离侧边距离
        /// </summary>
        public double Hoist_QrRight
        {
            get { return (double)GetValue(Hoist_QrRightProperty); }
            set
            {
                SetValue(Hoist_QrRightProperty, value, true, true);
            }
        }

        /// <summary>
        /// 吊钩数量
        /// </summary>
        public int Hoist_Count
        {
            // Plain pass-through to Hoist_CountProperty.
            get { return (int)GetValue(Hoist_CountProperty); }
            set
            {
                SetValue(Hoist_CountProperty, value, true, true);
            }
        }


        /// <summary>
        /// 吊装方式 : 0-底部 1-顶部 2-上孔洞
        /// </summary>
        public override int Hoist_Type
        {
            // The stored code, documented as 0 bottom, 1 top and 2 upper hole.
            get { return (int)GetValue(Hoist_TypeProperty); }
            set
            {
                WantToModify(() =>
                {
                    SetValue(Hoist_TypeProperty, value, true, true);
                    // The stored value is read back after the write, so this branch follows what
                    // SetValue actually kept.
                    if (Hoist_Type == 1)
                    {
                        // Takes the first hoist product whose family symbol Id equals
                        // Sling_ElementId. Entries with a null Fs are skipped to avoid a null
                        // dereference.
                        var sling = FamilyEnt.WallViewModel.HoistProductEnts.FirstOrDefault(p => p.Fs != null && p.Fs.Id == Sling_ElementId);
                        // When no matching product is found, both end distances keep their
                        // previous values.
                        if (sling != null)
                        {
                            SetValue(Hoist_QrLeftProperty, Convert.ToDouble(sling.ProductInfo.ColumnValue6), false, false);
                            SetValue(Hoist_QrRightProperty, Convert.ToDouble(sling.ProductInfo.ColumnValue6), false, false);
                        }
                    }
                });
            }
        }
        #endregion
    }
}

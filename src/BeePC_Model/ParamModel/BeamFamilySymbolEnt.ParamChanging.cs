/*
 * Validates and adjusts beam rebar and hoop parameters as they change in the partial
 * BeamFamilySymbolEnt class. OnPC_ParamChanging routes each change by parameter name to an
 * IsNeedCancel_ check. Each check compares the proposed value with the beam's current dimensions
 * and rebar layout, shows a message box when the value is rejected, and returns true so the change
 * is cancelled. The private helpers fill in default grades, reset unused bottom rows, and call
 * Adjust or Update on every bottom and lumbar bar. InitExpandData loads four integer flags stored
 * as schema strings on Fs.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class BeamFamilySymbolEnt
    {
        /// <summary>
        /// Any empty grade for the hoop, bottom or lumbar rebar is given the standard grade HRB400;
        /// grades that already have a value are left as they are.
        /// </summary>
        private void AdjustRebar_Level()
        {
            if (string.IsNullOrEmpty(this.Hooping_Level))
            {
                this.SetValue(BeamFamilySymbolEnt.Hooping_LevelProperty, "HRB400", false,false);
            }
            if (string.IsNullOrEmpty(this.Rebar_Bottom_Level))
            {
                this.SetValue(BeamFamilySymbolEnt.Rebar_Bottom_LevelProperty, "HRB400", false,false);
            }
            if (string.IsNullOrEmpty(this.Rebar_Lumbar_Level))
            {
                this.SetValue(BeamFamilySymbolEnt.Rebar_Lumbar_LevelProperty, "HRB400", false,false);
            }
        }

        /// <summary>
        /// Rows at or beyond Rebar_Bottom_RowCount are reset to 2 columns, the lowest count the
        /// column-count check accepts. If the list holds no more rows than the count, nothing
        /// changes.
        /// </summary>
        private void AdjustRebar_Bottom_Row_ColumnCount()
        {
            for(int i = Rebar_Bottom_RowCount;i < Rebar_Bottom_Rows.Count;i++)
            {
                Rebar_Bottom_Rows[i].SetValue(Rebar_Bottom_Rows[i].Rebar_Bottom_Row_ColumnCountProperty,2,false,false);
            }
        }

        /// <summary>
        /// Calls Adjust on every bar in every bottom and lumbar row, including rows and bars beyond
        /// the active counts.
        /// </summary>
        private void AdjustAnchorageValue()
        {
            foreach(var row in Rebar_Bottom_Rows)
            {
                row.Reber_Bottoms.ForEach(p=> {
                    p.Adjust();
                });
            }
            foreach (var row in Rebar_Lumbar_Rows)
            {
                row.Reber_Lumbars.ForEach(p => {
                    p.Adjust();
                });
            }
        }

        /// <summary>
        /// Same traversal as AdjustAnchorageValue, but calls Update on each bar instead of Adjust.
        /// </summary>
        private void UpdateAnchorageValue()
        {
            foreach (var row in Rebar_Bottom_Rows)
            {
                row.Reber_Bottoms.ForEach(p => {
                    p.Update();
                });
            }
            foreach (var row in Rebar_Lumbar_Rows)
            {
                row.Reber_Lumbars.ForEach(p => {
                    p.Update();
                });
            }
        }

        private void InitExpandData() 
        {
            // An empty stored string becomes 0. int.Parse throws if a non-empty value is not an
            // integer.
            var rule = RevitExpand.ReadSchemaPFromElement(Fs, nameof(IsLumbarRule));
            this.IsLumbarRule = string.IsNullOrEmpty(rule) ? 0 : int.Parse(rule);

            var bottom_symmetry = RevitExpand.ReadSchemaPFromElement(Fs, nameof(IsRebar_Bottom_Symmetry));
            this.IsRebar_Bottom_Symmetry = string.IsNullOrEmpty(bottom_symmetry) ? 0 : int.Parse(bottom_symmetry);

            var yg1_symmetry = RevitExpand.ReadSchemaPFromElement(Fs, nameof(IsRebar_YG1_Symmetry));
            this.IsRebar_YG1_Symmetry = string.IsNullOrEmpty(yg1_symmetry) ? 0 : int.Parse(yg1_symmetry);

            var lumbar_symmetry = RevitExpand.ReadSchemaPFromElement(Fs, nameof(IsRebar_Lumbar_Symmetry));
            this.IsRebar_Lumbar_Symmetry = string.IsNullOrEmpty(lumbar_symmetry) ? 0 : int.Parse(lumbar_symmetry);
        }

        /// <summary>
        /// Parameter names are matched exactly through nameof for the row count, row distance and
        /// column count, and by substring for the rest, so one check covers both the Left and Right
        /// variants. Each matching check assigns e.Cancel in turn. The casts throw if e.Value is
        /// not the expected int or double.
        /// </summary>
        protected override void OnPC_ParamChanging(ParamChangingEventArgs e)
        {
            if(e.RevitParamProperty.ParamName == nameof(Rebar_Bottom_RowCount))
            {
                e.Cancel = IsNeedCancel_Rebar_Bottom_RowCount((int)e.Value);
            }
            if (e.RevitParamProperty.ParamName == nameof(Rebar_Bottom_RowDistance))
            {
                e.Cancel = IsNeedCancel_Rebar_Bottom_RowDistance((double)e.Value);
            }
            if (e.RevitParamProperty.ParamName == nameof(BeamFamilySymbolEnt.RebarBottomRowEnt.Rebar_Bottom_Row_ColumnCount))
            {
                e.Cancel = IsNeedCancel_Rebar_Bottom_Row_ColumnCount((int)e.Value,e.Source as RebarBottomRowEnt);
            }
            if(e.RevitParamProperty.ParamName.Contains("Rebar_Bottom_Row_Distance"))
            {
                e.Cancel = IsNeedCancel_Rebar_Bottoms_Distance(e.Source as RebarBottomRowEnt,e.RevitParamProperty,(double)e.Value);
            }
            if(e.RevitParamProperty.ParamName.Contains("Hooping_Encryption_Length"))
            {
                e.Cancel = IsNeedCancel_Hooping_Encryption_Length((double)e.Value);
            }
            if (e.RevitParamProperty.ParamName.Contains("Hooping_Encryption_Distance"))
            {
                // The side is chosen by whether the parameter name contains "Left"; any other name
                // is treated as the right side.
                e.Cancel = IsNeedCancel_Hooping_Encryption_Distance((double)e.Value,e.RevitParamProperty.ParamName.Contains("Left"));
            }
            if(e.RevitParamProperty.ParamName.Contains("KeySlot_Width_Top"))
            {
                e.Cancel = IsNeedCancel_KeySlot_Width_Top((double)e.Value);
            }
            if(e.RevitParamProperty.ParamName.Contains("CB右") || e.RevitParamProperty.ParamName.Contains("CB"))
            {
                e.Cancel = IsNeedCancel_KeySlot_Width((double)e.Value);
            }
        }

        private bool IsNeedCancel_KeySlot_Width(double value)
        {
            // 60 × tan(30°) ≈ 34.64. With Width 200 and value 85, the remainder is 200 − 170 = 30,
            // which is below 34.64, so the change is rejected.
            double top_wc_2 = 60 * Math.Tan(Math.PI * 30 / 180);

            if(top_wc_2 > Width - value * 2)
            {
                BeePCMessageBox.Show("键槽宽度过小");
                return true;
            }
            return false;

        }

        private bool IsNeedCancel_KeySlot_Width_Top(double value)
        {
            // Values equal to Width within a tolerance of 0.00328 are rejected too, so the top
            // width must be strictly less than Width.
            if(value > Width  || CommonExpand.IsAlmostEqualTo(value, Width, 0.00328))
            {
                BeePCMessageBox.Show("上键槽宽度需小于梁宽");
                return true;
            }
            return false;
        }


        private bool IsNeedCancel_Rebar_Bottom_RowCount(int value)
        {
            // yg1 is the height left after the floor thickness and ModifyHeight are removed. With
            // Height 600, FloorThickness 120 and ModifyHeight 0, yg1 is 480. Edge distances of 50
            // and 50 with a row distance of 100 give 50 + 50 + 4 × 100 = 500 for five rows, which
            // exceeds 480 and is rejected.
            double yg1 = this.Height - this.FloorThickness - this.ModifyHeight;
            if(this.Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Lumbar_Distance_Row0ToTop + (value - 1) * Rebar_Bottom_RowDistance > yg1)
            {
                BeePCMessageBox.Show(value + "行底筋会导致超出YG1范围，请减小后底筋间距后设置");
                return true;
            }
            return false;

        }

        private bool IsNeedCancel_Rebar_Bottom_RowDistance(double value)
        {
            // Same limit as the row-count check, but with the new spacing and the current row
            // count.
            double yg1 = this.Height - this.FloorThickness - this.ModifyHeight;
            if (this.Rebar_Bottom_Distance_Row0ToBottom + this.Rebar_Lumbar_Distance_Row0ToTop + (Rebar_Bottom_RowCount - 1) * value > yg1)
            {
                BeePCMessageBox.Show(value + "底筋间距会导致超出YG1范围");
                return true;
            }
            return false;

        }

        private bool IsNeedCancel_Rebar_Bottom_Row_ColumnCount(int value,RebarBottomRowEnt row)
        {
            // Besides the 2 to 10 range, column counts may not increase from one row to the next:
            // the previous row must have at least as many columns and the next row no more.
            if (value < 2 || value > 10)
            {
                BeePCMessageBox.Show("列数范围为2~10");
                return true;
            }
            int index = Rebar_Bottom_Rows.IndexOf(row);
            if (index - 1 >= 0 && Rebar_Bottom_Rows[index - 1].Rebar_Bottom_Row_ColumnCount < value)
            {
                BeePCMessageBox.Show("第" + index + "排列数需小于等于第" + (index - 1) + "排列数");
                return true;
            }
            if(index + 1 < Rebar_Bottom_RowCount && Rebar_Bottom_Rows[index + 1].Rebar_Bottom_Row_ColumnCount > value)
            {
                BeePCMessageBox.Show("第" + index + "排列数需大于等于第" + (index + 1) + "排列数");
                return true;
            }

            return false;

        }

        private bool IsNeedCancel_Rebar_Bottoms_Distance(RebarBottomRowEnt row,RevitParamProperty property,double value)
        {
            // The nine properties are the gaps between neighbouring bars, so the position in this
            // list is the gap's position.
            List<RevitParamProperty> properties = new List<RevitParamProperty>()
            {
                row.Rebar_Bottom_Row_Distance01Property,
                row.Rebar_Bottom_Row_Distance12Property,
                row.Rebar_Bottom_Row_Distance23Property,
                row.Rebar_Bottom_Row_Distance34Property,
                row.Rebar_Bottom_Row_Distance45Property,
                row.Rebar_Bottom_Row_Distance56Property,
                row.Rebar_Bottom_Row_Distance67Property,
                row.Rebar_Bottom_Row_Distance78Property,
                row.Rebar_Bottom_Row_Distance89Property
            };

            int index = properties.IndexOf(property);
            // A row of n bars has n − 1 gaps. With 2 bars there is only one gap, and the last gap
            // (position n − 2) can never be edited.
            if (row.Rebar_Bottom_Row_ColumnCount == 2)
            {
                BeePCMessageBox.Show("当一行只有两个底筋时，间距不可修改");
                return true;
            }
            if (index == row.Rebar_Bottom_Row_ColumnCount - 2)
            {
                BeePCMessageBox.Show("最后两个钢筋的间距无法修改");
                return true;
            }
            double distance_left = this.Rebar_Bottom_Distance_Row0ToBottom;
            // The right margin is the hoop's bottom distance plus half the hoop diameter plus half
            // the diameter of the row's last active bar.
            double distance_right = this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + row.Reber_Bottoms[row.Rebar_Bottom_Row_ColumnCount - 1].Diameter / 2;
            double total = this.Width - distance_left - distance_right;
            double left = 0;
            double right = 0;
            // The edited gap and the gap right after it are left out of the sums, so the following
            // gap absorbs the change. With Width 300, margins of 40 each and four bars spaced 60,
            // 60, 60, editing gap 0 gives 220 − 0 − 60, so at most 160.
            for(int i = 0; i < row.Rebar_Bottom_Row_ColumnCount - 1;i++)
            {
                if(i < index)
                {
                    left += (double)row.GetValue(properties[i]);
                }
                if (i > index + 1)
                {
                    right += (double)row.GetValue(properties[i]);
                }
            }
            if(value > total - left - right)
            {
                BeePCMessageBox.Show("间距值过大，无法修改");
                return true;
            }
            return false;
        }

        private bool IsNeedCancel_Rebar_bottom_Diameter(RebarBottomEnt rebar,double value)
        {
            // Collects the diameters of the other active bars in the same row and adds the
            // proposed one. Existing diameters 20, 20 and 18 with a new 16 give three distinct
            // values, so the change is rejected.
            List<double> values = rebar.RebarBottomRowEnt.Reber_Bottoms.Where(p => p != rebar && rebar.RebarBottomRowEnt.Reber_Bottoms.IndexOf(p) < rebar.RebarBottomRowEnt.Rebar_Bottom_Row_ColumnCount).Select(p => p.Diameter).ToList();
            values.Add(value);
            if(values.Distinct().ToList().Count > 2)
            {
                BeePCMessageBox.Show("底筋同一排只支持两种直径");
                return true;
            }
            return false;
        }

        private bool IsNeedCancel_Hooping_Encryption_Length(double value)
        {
            // The tolerance lets values just above half the beam length through; anything larger
            // is rejected.
            if (value > this.Length / 2 && !CommonExpand.IsAlmostEqualTo(value, this.Length / 2, 0.00328))
            {
                BeePCMessageBox.Show("加密区长度应不大于梁长的一半(" + this.Length / 2 + ")");
                return true;
            }
            return false;
        }

        private bool IsNeedCancel_Hooping_Encryption_Distance(double value,bool isLeft)
        {
            // Half the proposed spacing must fit within the encryption length minus the hoop's
            // distance to that end. With a left length of 500 and DistanceToLeft 50, a spacing of
            // 1000 gives 500 > 450, so it is rejected.
            if (value/2 > (isLeft ? this.Hooping_Encryption_Length_Left - this.Hooping_DistanceToLeft : this.Hooping_Encryption_Length_Right - this.Hooping_DistanceToRight))
            {
                BeePCMessageBox.Show("加密区间距应不大于加密区长度");
                return true;
            }
            return false;
        }
    }



}

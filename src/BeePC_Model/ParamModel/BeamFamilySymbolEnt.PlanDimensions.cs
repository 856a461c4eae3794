/*
 * Builds the dimension annotations for a beam type as lists of BeePCChildEnt_Dimension objects.
 * Each dimension carries two Revit XYZ end points in the beam's local frame, a value, a text
 * placement and the parameter property it shows. In that frame, X runs along the beam from 0 to
 * Length, extended by LeftAside, RightAside and the Cube's XNegative/XPositive. Y runs across the
 * width from -Width/2 to +Width/2, and the bottom face sits at Z = -Height. GetDimension_FromTop
 * chains the overall, hanging-point, length and width-wise cover dimensions, and
 * GetDimension_FromTop_LeftPart chains the bar spacings of one bottom rebar row. Every call builds
 * new objects from the current property values, so the lists must be rebuilt after a parameter
 * changes.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;
using System.Collections;
using System.Collections.Generic;
using BeePC_Model.ParamModel.Base;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 梁族类数据实体
    /// </summary>
    public partial class BeamFamilySymbolEnt : BeePCFamilySymbolEnt_Hoist<BeamFamilyEnt, BeamFamilyInstanceEnt>, IBeePCHost_Beam
    {
        /// <summary>
        /// Places one width dimension on the bottom face (Z = -Height) at X = 0, running from
        /// +Width/2 to -Width/2. Its value therefore equals Width and is bound to WidthProperty. A
        /// new one-item list is built on every call.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromRight_Hooping()
        {
            return new List<IBeePCChild_Dimension>()
                    {
                        //创建一个实体标注，标注内容在右方旋转90度，为梁宽度，用于表达箍筋宽度。
                        new BeePCChildEnt_Dimension(this,
                            new XYZ(0,this.Width/2,-this.Height),
                            new XYZ(0,-this.Width/2,-this.Height),
                            0.6,
                            WidthProperty,
                            this.Width,
                            DimensionTextLocationModeENUM.Bottom)
                    };
        }

        /// <summary>
        /// Builds the plan-view dimension set in a fixed order: overall and hanging-point
        /// dimensions along the +Width/2 edge, then the length chain along the -Width/2 edge, then
        /// width-wise dimensions at the far left end. The last group reads the first bottom rebar
        /// row, so Rebar_Bottom_Rows must hold at least one row with at least one bar.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop()
        {
            // signW is the fourth argument of the overall dimension and arrowD that of every
            // hanging-point dimension. wide, half of Width, is added to the offset of 50 in
            // Distance_First for every dimension along the two long edges.
            var retVal = new List<IBeePCChild_Dimension>();
            // Cube supplies XNegative and XPositive, the extents beyond the beam's start and end.
            // They are used in the length chain and also fix the X position of the width-wise
            // dimensions.
            var cube = this.Cube;
            //梁半宽
            var wide = this.Width / 2;
            //标记中符号及文字宽度
            var signW = 0.5;
            //箭头及数字距离梁边缘的距离
            var arrowD = 0.3;
            #region 定义横截面左右宽度、吊点标注。

            // The overall dimension spans from -LeftAside to Length + RightAside, so Length 6000
            // with both asides at 200 shows 6400. It is the one dimension here marked not
            // editable. Being a sum of other parameters, it gets a newly registered double
            // property rather than a named one.
            retVal.Add(new BeePCChildEnt_Dimension(this,
                                new XYZ(-LeftAside, this.Width / 2, 0),
                                new XYZ(Length + RightAside, this.Width / 2, 0),
                                signW, RevitParamProperty.Register(null, typeof(double), null),
                                Length + RightAside + LeftAside,
                                DimensionTextLocationModeENUM.Top)
            {
                IsEditable = false,
                Distance_First = 50 + wide
            });

            // HangingPoint_Distance_Left1 is measured inward from the left end at -LeftAside. It
            // and the matching right dimension are added whatever HangingPoint_Count is. For
            // counts other than 2, 3 or 4, the top edge therefore carries only the overall
            // dimension and these two end dimensions.
            retVal.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(-LeftAside + HangingPoint_Distance_Left1, this.Width / 2, 0),
                    new XYZ(-LeftAside, this.Width / 2, 0),
                    arrowD,
                    HangingPoint_Distance_Left1Property,
                    HangingPoint_Distance_Left1,
                    DimensionTextLocationModeENUM.Top)
            {
                Distance_First = 50 + wide
            });

            // HangingPoint_Distance_Right1 mirrors the left one, measured inward from the right
            // end at Length + RightAside.
            retVal.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(Length + RightAside - HangingPoint_Distance_Right1, this.Width / 2, 0),
                    new XYZ(Length + RightAside, this.Width / 2, 0),
                    arrowD,
                    HangingPoint_Distance_Right1Property,
                    HangingPoint_Distance_Right1,
                    DimensionTextLocationModeENUM.Top)
            {
                Distance_First = 50 + wide
            });
            // With two hanging points, the middle segment spans the gap between the first left and
            // first right points. Its value is the total minus Left1 minus Right1, e.g. 6400 -
            // 1000 - 1000 = 4400.
            if (this.HangingPoint_Count == 2)
            {
                retVal.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(-LeftAside + HangingPoint_Distance_Left1, this.Width / 2, 0),
                    new XYZ(Length + RightAside - HangingPoint_Distance_Right1, this.Width / 2, 0),
                    arrowD,
                    RevitParamProperty.Register_Double(null, null, minValue: -100000,maxValue: 100000),
                    LeftAside + RightAside + Length - HangingPoint_Distance_Left1 - HangingPoint_Distance_Right1,
                    DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + wide
                });
            }
            else if (this.HangingPoint_Count == 3)
            {
                // With three points, a second left point sits Left2 further in from the first left
                // point. This dimension measures Left2 between those two points.
                retVal.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(-LeftAside + HangingPoint_Distance_Left1 + HangingPoint_Distance_Left2, this.Width / 2, 0),
                    new XYZ(-LeftAside + HangingPoint_Distance_Left1, this.Width / 2, 0),
                    arrowD,
                    HangingPoint_Distance_Left2Property,
                    HangingPoint_Distance_Left2,
                    DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + wide
                });
                // The middle segment now starts at the second left point, so its value also
                // subtracts Left2. If either end point formula changes, the value expression must
                // change with it, or the shown number will not match the drawn span.
                retVal.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(-LeftAside + HangingPoint_Distance_Left1 + HangingPoint_Distance_Left2, this.Width / 2, 0),
                    new XYZ(Length + RightAside - HangingPoint_Distance_Right1, this.Width / 2, 0),
                    arrowD,
                    RevitParamProperty.Register_Double(null, null, minValue: -100000, maxValue: 100000),
                    LeftAside + RightAside + Length - HangingPoint_Distance_Left1 - HangingPoint_Distance_Left2 - HangingPoint_Distance_Right1,
                    DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + wide
                });
            }
            else if (this.HangingPoint_Count == 4)
            {
                // With four points, both sides get a second point: Left2 inward from Left1, and
                // Right2 inward from Right1.
                retVal.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(-LeftAside + HangingPoint_Distance_Left1 + HangingPoint_Distance_Left2, this.Width / 2, 0),
                    new XYZ(-LeftAside + HangingPoint_Distance_Left1, this.Width / 2, 0),
                    arrowD,
                    HangingPoint_Distance_Left2Property,
                    HangingPoint_Distance_Left2,
                    DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + wide
                });
                retVal.Add(new BeePCChildEnt_Dimension(this,
                    new XYZ(Length + RightAside - HangingPoint_Distance_Right1 - HangingPoint_Distance_Right2, this.Width / 2, 0),
                    new XYZ(Length + RightAside - HangingPoint_Distance_Right1, this.Width / 2, 0),
                    arrowD,
                    HangingPoint_Distance_Right2Property,
                    HangingPoint_Distance_Right2,
                    DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + wide
                });
                // The middle segment subtracts all four distances, so the top chain still sums to
                // the overall length. For example, asides of 200, Length 6000 and each distance
                // 1000 give 6400 - 4000 = 2400.
                retVal.Add(new BeePCChildEnt_Dimension(this,
                   new XYZ(-LeftAside + HangingPoint_Distance_Left1 + HangingPoint_Distance_Left2, this.Width / 2, 0),
                    new XYZ(Length + RightAside - HangingPoint_Distance_Right1 - HangingPoint_Distance_Right2, this.Width / 2, 0),
                    arrowD,
                    RevitParamProperty.Register_Double(null, null, minValue: -100000, maxValue: 100000),
                    LeftAside + RightAside + Length - HangingPoint_Distance_Left1 - HangingPoint_Distance_Left2 - HangingPoint_Distance_Right1 - HangingPoint_Distance_Right2,
                    DimensionTextLocationModeENUM.Top)
                {
                    Distance_First = 50 + wide
                });
            }

            #endregion

            #region 梁从左向右长度标注


            // The length chain sits on the opposite edge, -Width/2: Length from 0 to Length, then
            // LeftAside to its left and RightAside to its right. Each of the three is bound to its
            // own named property.
            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(0, -this.Width / 2, 0),
                new XYZ(this.Length, -this.Width / 2, 0),
                0.4,
                LengthProperty,
                this.Length,
                DimensionTextLocationModeENUM.Bottom)
            {
                Distance_First = 50 + wide
            });

            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(-LeftAside, -this.Width / 2, 0),
                new XYZ(0, -this.Width / 2, 0),
                0.4,
                LeftAsideProperty,
                LeftAside,
                DimensionTextLocationModeENUM.Bottom)
            {
                Distance_First = 50 + wide
            });

            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(Length, -this.Width / 2, 0),
                new XYZ(Length + RightAside, -this.Width / 2, 0),
                0.4,
                RightAsideProperty,
                RightAside,
                DimensionTextLocationModeENUM.Bottom)
            {
                Distance_First = 50 + wide
            });

            // The cube extent before the start is measured from X = 0, not from -LeftAside, and
            // uses cube.XNegative as its value with a fresh double property. The next dimension
            // does the same for XPositive, starting at X = Length.
            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(0, -this.Width / 2, 0),
                new XYZ(-cube.XNegative, -this.Width / 2, 0),
                0.4,
                RevitParamProperty.Register(null, typeof(double), null),
                cube.XNegative,
                DimensionTextLocationModeENUM.Bottom)
            {
                Distance_First = 50 + wide
            });

            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(Length, -this.Width / 2, 0),
                new XYZ(Length + cube.XPositive, -this.Width / 2, 0),
                0.4,
                RevitParamProperty.Register(null, typeof(double), null),
                cube.XPositive,
                DimensionTextLocationModeENUM.Bottom)
            {
                Distance_First = 50 + wide
            });
            #endregion
            #region 梁宽度及底部钢筋配筋距离边距标注
            //第一个标注是梁的宽度标注
            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(-LeftAside - cube.XNegative, -this.Width / 2, 0),
                new XYZ(-LeftAside - cube.XNegative, this.Width / 2, 0),
                1.5,
                WidthProperty,
                this.Width,
                DimensionTextLocationModeENUM.Left)
            {
                Distance_First = -cube.XNegative / 2 + 50
            });
            //第二个标注是下侧配筋与侧面距离标注
            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(-LeftAside - cube.XNegative, -this.Width / 2, 0),
                new XYZ(-LeftAside - cube.XNegative, -this.Width / 2 + this.Rebar_Bottom_Distance_Row0ToBottom, 0),
                0.9,
                RevitParamProperty.Register(null, typeof(double), null),
                this.Rebar_Bottom_Distance_Row0ToBottom,
                DimensionTextLocationModeENUM.Left)
            {
                // The cover dimensions use the offset -XNegative/2 + 100, while the overall width
                // dimension uses +50, which keeps the two groups at different offsets. The first
                // two width-wise dimensions lie at Z = 0; the next two lie at Z = -Height.
                Distance_First = -cube.XNegative / 2 + 100
            });
            //第三个标注是底排配筋到顶部的标注
            var h = this.Rebar_Bottom_Rows[0].Reber_Bottoms[this.Rebar_Bottom_Rows[0].Rebar_Bottom_Row_ColumnCount - 1].Diameter;
            //底筋标注，标记器内部距离
            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(-LeftAside - cube.XNegative, this.Width / 2, -(this.Height)),
                new XYZ(-LeftAside - cube.XNegative, this.Width / 2 - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + h / 2), -(this.Height)),
                0.9,
                RevitParamProperty.Register(null, typeof(double), null),
                this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + h / 2,
                DimensionTextLocationModeENUM.Left)
            {
                Distance_First = -cube.XNegative / 2 + 100
            });
            // h is the diameter of the last bar in row 0, at index Rebar_Bottom_Row_ColumnCount -
            // 1. The previous dimension measures inward from +Width/2 by Hooping_Distance_Bottom +
            // Hooping_Diameter/2 + h/2, e.g. 25 + 4 + 10 = 39. This one fills the span from the
            // row-0 offset up to that point. With Width 300 and Rebar_Bottom_Distance_Row0ToBottom
            // 39 it shows 300 - 39 - 39 = 222, so the three cover dimensions add up to Width.
            retVal.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(-LeftAside - cube.XNegative, -this.Width / 2 + this.Rebar_Bottom_Distance_Row0ToBottom, -(this.Height)),
                new XYZ(-LeftAside - cube.XNegative, this.Width / 2 - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + h / 2), -(this.Height)),
                0.9,
                RevitParamProperty.Register(null, typeof(double), null),
                this.Width - this.Rebar_Bottom_Distance_Row0ToBottom - (this.Hooping_Distance_Bottom + this.Hooping_Diameter / 2 + h / 2),
                DimensionTextLocationModeENUM.Left)
            {
                Distance_First = -cube.XNegative / 2 + 100
            });
            #endregion

            // The list keeps the order in which items were added above; nothing is filtered or
            // sorted.
            return retVal;
        }

        /// <summary>
        /// Builds spacing dimensions between adjacent bars of one bottom rebar row, drawn as a
        /// chain across the width at a fixed X. Only indices below Rebar_Bottom_RowCount produce
        /// dimensions, taken from Rebar_Bottom_Rows[rowIndex].
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_LeftPart(int rowIndex)
        {
            var retVal = new List<IBeePCChild_Dimension>();
            if (rowIndex < this.Rebar_Bottom_RowCount)
            {
                var row = this.Rebar_Bottom_Rows[rowIndex];
                var cols = new List<double>();

                // X is the same 600 for every bar, so the whole chain lies on one line across the
                // beam.
                var x = 600;    //强制约束钢筋正投影到梁支座右侧600mm。
                // Despite the names, z is the Y coordinate across the width, and y, always 0, is
                // the Z coordinate. The chain starts at the first bar, which sits
                // Rebar_Bottom_Distance_Row0ToBottom above the -Width/2 edge.
                var z = -this.Width / 2 + this.Rebar_Bottom_Distance_Row0ToBottom;
                var y = 0;

                cols.Add(z);
                // Each block adds the gap after bar k only when the row has at least k+2 bars, and
                // z then advances by that gap. Target ties every dimension to the row object whose
                // distance property it shows. IsEditable is false only for the last gap of the
                // row; with 4 bars, the 01 and 12 gaps are editable and the 23 gap is not.
                if (row.Rebar_Bottom_Row_ColumnCount >= 2)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance01, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance01Property,
                                        row.Rebar_Bottom_Row_Distance01,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 2 ? false : true
                    });
                }
                // Worked example: Width 300 with a row offset of 39 gives a start of z = -111.
                // Gaps of 74 then put the bars at -111, -37, 37 and 111.
                z += row.Rebar_Bottom_Row_Distance01;
                cols.Add(z);
                if (row.Rebar_Bottom_Row_ColumnCount >= 3)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance12, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance12Property,
                                        row.Rebar_Bottom_Row_Distance12,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 3 ? false : true
                    });
                }
                z += row.Rebar_Bottom_Row_Distance12;
                cols.Add(z);
                if (row.Rebar_Bottom_Row_ColumnCount >= 4)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance23, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance23Property,
                                        row.Rebar_Bottom_Row_Distance23,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 4 ? false : true
                    });
                }
                z += row.Rebar_Bottom_Row_Distance23;
                cols.Add(z);
                if (row.Rebar_Bottom_Row_ColumnCount >= 5)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance34, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance34Property,
                                        row.Rebar_Bottom_Row_Distance34,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 5 ? false : true
                    });
                }
                z += row.Rebar_Bottom_Row_Distance34;
                cols.Add(z);
                if (row.Rebar_Bottom_Row_ColumnCount >= 6)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance45, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance45Property,
                                        row.Rebar_Bottom_Row_Distance45,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 6 ? false : true
                    });
                }
                z += row.Rebar_Bottom_Row_Distance45;
                cols.Add(z);
                if (row.Rebar_Bottom_Row_ColumnCount >= 7)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance56, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance56Property,
                                        row.Rebar_Bottom_Row_Distance56,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 7 ? false : true
                    });
                }
                z += row.Rebar_Bottom_Row_Distance56;
                cols.Add(z);
                if (row.Rebar_Bottom_Row_ColumnCount >= 8)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance67, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance67Property,
                                        row.Rebar_Bottom_Row_Distance67,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 8 ? false : true
                    });
                }
                z += row.Rebar_Bottom_Row_Distance67;
                cols.Add(z);
                if (row.Rebar_Bottom_Row_ColumnCount >= 9)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance78, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance78Property,
                                        row.Rebar_Bottom_Row_Distance78,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 9 ? false : true
                    });
                }
                z += row.Rebar_Bottom_Row_Distance78;
                // At most ten bars are covered. A row with more than ten columns still gets only
                // the nine gaps 01 through 89.
                if (row.Rebar_Bottom_Row_ColumnCount >= 10)
                {
                    retVal.Add(new BeePCChildEnt_Dimension(this,
                                        new XYZ(x, z, y),
                                        new XYZ(x, z + row.Rebar_Bottom_Row_Distance89, y),
                                        0,
                                        row.Rebar_Bottom_Row_Distance89Property,
                                        row.Rebar_Bottom_Row_Distance89,
                        DimensionTextLocationModeENUM.Left)
                    {
                        IsDistance_Second_Percent = false,
                        Target = row,
                        IsEditable = row.Rebar_Bottom_Row_ColumnCount == 10 ? false : true
                    });
                }
                z += row.Rebar_Bottom_Row_Distance89;
                cols.Add(z);
            }
            else
            {
                rowIndex -= this.Rebar_Bottom_RowCount;
                var row = this.Rebar_Lumbar_Rows[this.Rebar_Lumbar_RowCount - 1 - rowIndex];
            }
            // A row with n bars, where n is 1 to 10, returns n - 1 dimensions; a single-bar row
            // returns none.
            return retVal;
        }

        public IEnumerable<IBeePCChild_Dimension> GetDimension_FromTop_RightPart(int rowIndex)
        {
            var retVal = new List<IBeePCChild_Dimension>();

            return retVal;
        }
    }
}

/*
 * Builds the dimension annotations for one floor family type. X runs along ActualSpan from 0 and Y
 * runs across ActualWidth from 0. The first group is always added: span chains on a line below the
 * plate at y = -A, the overhangs, the flange heights on the left edge, and the spacing chains on
 * the right edge. The tie-point, ring and truss-row dimensions are added only when isAssign is
 * true. Each entry gets the owner, two end points, the property it measures and its current value,
 * and every entry has its font size set just before the list is returned.
 */
using Autodesk.Revit.DB;

using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization.Json;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 楼承板族
    /// </summary>
    public partial class FloorFamilySymbolEnt : BeePCFamilySymbolEnt<FloorFamilyEnt, FloorFamilyInstanceEnt>, IBeePCHost_Floor
    {
        /// <summary>
        /// 获取尺寸标注组件
        /// </summary>
        /// <param name="isAssign">是否是赋值阶段</param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions(bool isAssign)
        {
            // A fresh list is built on each call. The order of the Add calls below is the order in
            // which the dimensions are returned.
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();
            // A sets how far below y = 0 the horizontal dimension line sits. Every span and
            // overhang dimension below is drawn at y = -A, so they all share one line.
            double A = 0;
            // FloorType 0 and 4 take the SDown flange and FloorType 1 takes the DDown flange, each
            // clamped so a negative value becomes 0. FloorType 2 and 3 use DDownOut as given. Any
            // other FloorType leaves A at 0, so the line falls on the plate edge.
            switch (FloorType)
            {
                case 0:
                    A = Level1_SDown > 0 ? Level1_SDown : 0;
                    break;
                case 1:
                    A = Level1_DDown > 0 ? Level1_DDown : 0;
                    break;
                case 2:
                    A = Level1_DDownOut;
                    break;
                case 3:
                    A = Level1_DDownOut;
                    break;
                case 4:
                    A = Level1_DDown > 0 ? Level1_DDown : 0;
                    break;
            }

            // The two Level3 edge distances are drawn on a fixed line at y = 300. The left one
            // runs from 0 and the right one runs back from ActualSpan.
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, 300, 0), new XYZ(Level3_Distance_Left, 300, 0), 0.35, Level3_Distance_LeftProperty, Level3_Distance_Left, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom));
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Level3_Distance_Right, 300, 0), new XYZ(ActualSpan, 300, 0), 0.35, Level3_Distance_RightProperty, Level3_Distance_Right, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom));
            // A1 is the first segment of the bottom chain, measured from x = 0.
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -A, 0), new XYZ(A1, -A, 0), 0.35, A1Property, A1, DimensionTextLocationModeENUM.Bottom));
            // When Level1_Visible_Last is not 1, the last spacing is folded into this end segment.
            // For example, with A2 = 200 and Level1_Distance = 200, the segment shows 400. The
            // shown value can exceed A2, so the dimension is bound to a property registered here
            // under the name A2 and marked not editable.
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - A2 - (Level1_Visible_Last == 1 ? 0 : Level1_Distance), -A, 0), new XYZ(ActualSpan, -A, 0), 0.35, RevitParamProperty.Register(null, typeof(double), nameof(A2)), A2 + (Level1_Visible_Last == 1 ? 0 : Level1_Distance), BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom) { IsEditable = false });
            // The middle chain runs from A1 to the start of the end segment. The count in the
            // suffix is ceil((ActualSpan - A1 - A2) / Level1_Distance), less 1 when the last
            // spacing is folded. For example, with ActualSpan = 6000, A1 = A2 = 200 and a spacing
            // of 200, the suffix is "x28=5600" when the last is visible and "x27=5400" when it is
            // not, and the drawn segment then runs from 200 to 5600. The count assumes a positive
            // Level1_Distance.
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(A1, -A, 0), new XYZ(ActualSpan - A2 - (Level1_Visible_Last == 1 ? 0 : Level1_Distance), -A, 0), 0.35, Level1_DistanceProperty, Level1_Distance, DimensionTextLocationModeENUM.Bottom)
            { Suffix = "x" + ((int)Math.Ceiling((ActualSpan - A1 - A2) / Level1_Distance) - (Level1_Visible_Last == 1 ? 0 : 1)) + "=" + ((ActualSpan - A1 - A2) - (Level1_Visible_Last == 1 ? 0 : Level1_Distance)) });
            // The overall span is drawn on the same line with the 0.7 argument, the value that the
            // other whole-edge dimensions (ActualWidth, B1 and the right-edge spacing chain) also
            // pass.
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, -A, 0), new XYZ(ActualSpan, -A, 0), 0.7, ActualSpanProperty, ActualSpan, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom));
            // The overhangs extend outside the span: Level2_LeftOut to the left of x = 0 and
            // Level2_RightOut to the right of ActualSpan. Later vertical dimensions sit on these
            // outer edges.
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, -A, 0), new XYZ(0, -A, 0), 0.7, RevitParamProperty.Register_Double(nameof(Level2_LeftOut)), Level2_LeftOut, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom));
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan, -A, 0), new XYZ(ActualSpan + Level2_RightOut, -A, 0), 0.7, RevitParamProperty.Register_Double(nameof(Level2_RightOut)), Level2_RightOut, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom));
            // Level2_Type 1 adds only the left cantilever, 2 adds only the right one and 3 adds
            // both. Any other value adds no cantilever dimension.
            switch (Level2_Type)
            {
                case 1:
                    //左挑
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_DLeft, -A, 0), new XYZ(0, -A, 0), 0.35, Level2_DLeftProperty, Level2_DLeft, DimensionTextLocationModeENUM.Bottom));
                    break;
                case 2:
                    //右挑
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan, -A, 0), new XYZ(ActualSpan + Level2_DRight, -A, 0), 0.35, Level2_DRightProperty, Level2_DRight, DimensionTextLocationModeENUM.Bottom));
                    break;
                case 3:
                    //双边挑
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_DLeft, -A, 0), new XYZ(0, -A, 0), 0.35, Level2_DLeftProperty, Level2_DLeft, DimensionTextLocationModeENUM.Bottom));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan, -A, 0), new XYZ(ActualSpan + Level2_DRight, -A, 0), 0.35, Level2_DRightProperty, Level2_DRight, DimensionTextLocationModeENUM.Bottom));
                    break;
            }

            // These two values are passed as the fourth argument of the flange-height dimensions.
            // Where two of those dimensions start from the same point, such as DUp and DUpOut from
            // y = ActualWidth in FloorType 1 and 3, one takes leftSpace and the other takes
            // rightSpace, so the pair never gets the same value.
            double leftSpace = 0.1;
            double rightSpace = 0.35;
            // Flange heights are drawn on the left outer edge x = -Level2_LeftOut. Upward flanges
            // run from ActualWidth to above it and downward flanges run from 0 to below it. Types
            // 0 and 4 use the S values, types 1 to 3 use the D values, and types 1, 2 and 3 also
            // add the corresponding Out values. A FloorType outside 0 to 4 adds none.
            switch (FloorType)
            {
                case 0://上翻板
                case 4://上下翻板
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, ActualWidth, 0), new XYZ(-Level2_LeftOut, ActualWidth + Level1_SUp, 0), rightSpace, Level1_SUpProperty, Level1_SUp, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, 0, 0), new XYZ(-Level2_LeftOut, -Level1_SDown, 0), rightSpace, Level1_SDownProperty, Level1_SDown, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    break;
                case 1://下翻板
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, ActualWidth, 0), new XYZ(-Level2_LeftOut, ActualWidth + Level1_DUp, 0), leftSpace, Level1_DUpProperty, Level1_DUp, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, ActualWidth, 0), new XYZ(-Level2_LeftOut, ActualWidth + Level1_DUpOut, 0), rightSpace, RevitParamProperty.Register(nameof(Level1_DUpOut), typeof(double)), Level1_DUpOut, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, 0, 0), new XYZ(-Level2_LeftOut, -Level1_DDown, 0), rightSpace, Level1_DDownProperty, Level1_DDown, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    break;
                case 2://上翻板下翻板
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, ActualWidth, 0), new XYZ(-Level2_LeftOut, ActualWidth + Level1_DUp, 0), rightSpace, Level1_DUpProperty, Level1_DUp, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, 0, 0), new XYZ(-Level2_LeftOut, -Level1_DDown, 0), leftSpace, Level1_DDownProperty, Level1_DDown, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, 0, 0), new XYZ(-Level2_LeftOut, -Level1_DDownOut, 0), rightSpace, RevitParamProperty.Register(nameof(Level1_DDownOut), typeof(double)), Level1_DDownOut, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    break;
                case 3://双边翻
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, ActualWidth, 0), new XYZ(-Level2_LeftOut, ActualWidth + Level1_DUp, 0), leftSpace, Level1_DUpProperty, Level1_DUp, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, ActualWidth, 0), new XYZ(-Level2_LeftOut, ActualWidth + Level1_DUpOut, 0), rightSpace, RevitParamProperty.Register(nameof(Level1_DUpOut), typeof(double)), Level1_DUpOut, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, 0, 0), new XYZ(-Level2_LeftOut, -Level1_DDown, 0), leftSpace, Level1_DDownProperty, Level1_DDown, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, 0, 0), new XYZ(-Level2_LeftOut, -Level1_DDownOut, 0), rightSpace, RevitParamProperty.Register(nameof(Level1_DDownOut), typeof(double)), Level1_DDownOut, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left));
                    break;
            }

            // The overall width is drawn on the left outer edge, after the flange heights.
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(-Level2_LeftOut, ActualWidth, 0), new XYZ(-Level2_LeftOut, 0, 0), 0.7, ActualWidthProperty, ActualWidth, DimensionTextLocationModeENUM.Left));

            // The right-edge group sits at x = ActualSpan + Level2_RightOut. Level4_Distance_Top
            // is measured down from the top, and Level4_Distance_Bottom and B1 are measured up
            // from 0.
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan + Level2_RightOut, ActualWidth, 0), new XYZ(ActualSpan + Level2_RightOut, ActualWidth - Level4_Distance_Top, 0), 0.5, Level4_Distance_TopProperty, Level4_Distance_Top, DimensionTextLocationModeENUM.Right));
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan + Level2_RightOut, 0, 0), new XYZ(ActualSpan + Level2_RightOut, Level4_Distance_Bottom, 0), 0.5, Level4_Distance_BottomProperty, Level4_Distance_Bottom, DimensionTextLocationModeENUM.Right));
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan + Level2_RightOut, 0, 0), new XYZ(ActualSpan + Level2_RightOut, B1, 0), 0.7, B1Property, B1, DimensionTextLocationModeENUM.Right));
            // n counts the spacing positions between B1 and B2. For example, ActualWidth 1200 with
            // B1 = B2 = 100 and Level2_Distance 200 gives 1000 / 200 = 5, so n = 6. Math.Round
            // uses round-half-to-even by default, so a quotient of 2.5 gives 2, not 3.
            int n = (int)1 + (int)Math.Round((ActualWidth - B1 - B2) / (double)Level2_Distance);
            // The chain starts at B1 and covers n - 1 spacings when the last one is visible, or n
            // - 2 when it is not. With n = 6 and a spacing of 200, that is 100 to 1100 with the
            // suffix "x5=1000", or 100 to 900 with the suffix "x4=800".
            dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan + Level2_RightOut, B1, 0), new XYZ(ActualSpan + Level2_RightOut, B1 + Level2_Distance * (n - (Level2_Last_IsVisible == 0 ? 2 : 1)), 0), 0.7, Level2_DistanceProperty, Level2_Distance, DimensionTextLocationModeENUM.Right)
            { Suffix = "x" + (n - (Level2_Last_IsVisible == 0 ? 2 : 1)) + "=" + (n - (Level2_Last_IsVisible == 0 ? 2 : 1)) * Level2_Distance });
            // When the last spacing is hidden, the closing dimension runs from the chain's end to
            // the top edge and shows Level2_Distance + B2. In the example it runs from 900 to 1200
            // and shows 300. This shown value equals the drawn length only when the spacings
            // divide ActualWidth - B1 - B2 exactly.
            if (Level2_Last_IsVisible == 0)
            {
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan + Level2_RightOut, B1 + (n - 2) * Level2_Distance, 0), new XYZ(ActualSpan + Level2_RightOut, ActualWidth, 0), 0.7, RevitParamProperty.Register_Double(), Level2_Distance + B2, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Right));
            }
            else
            {
                // When the last spacing is visible, only B2 is drawn, measured down from the top
                // edge.
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan + Level2_RightOut, ActualWidth, 0), new XYZ(ActualSpan + Level2_RightOut, ActualWidth - B2, 0), 0.7, RevitParamProperty.Register(null, typeof(double), nameof(B2)), B2, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Right));
            }
            #region 拉筋尺寸标注
            // Everything from here to the end of the region is added only in the assign stage.
            // When isAssign is false, the result holds only the outline dimensions above.
            if (isAssign)
            {
                // Point_Type 1 places the tie point by a rule along the span. Any other Point_Type
                // gives fixed ring distances measured from the plate corners.
                if (Point_Type == 1)
                {
                    //定位标准
                    if (Point_LocationMode == 0 || Point_LocationMode == 1)
                    {
                        // a / b is a double divided by an int, so the result is a double and is
                        // not truncated. A zero PointMultiple makes it non-finite.
                        double a = ActualSpan;
                        int b = PointMultiple;
                        //中间定位 mod(L/X+100,200)=50
                        double m = Math.Floor((a / b));
                        if (Point_LocationMode == 0)
                        {
                            // Mode 0 snaps L/b to the nearest value of the form 200k + 50. For
                            // example, 1500 gives (1450 / 200) = 7.25, so k = 7 with a remainder
                            // of 50, which is below 100, giving 1450. A value of 1600 gives k = 7
                            // with a remainder of 150, so k becomes 8, giving 1650.
                            int m1 = (int)Math.Floor(((a / b - 50) / 200));
                            m1 = (a / b - 50 - 200 * m1) >= 100 ? (m1 + 1) : m1;
                            m = m1 * 200 + 50;
                        }
                        else if (Point_LocationMode == 1)
                        {
                            // Mode 1 only floors L/b. This is the same value m was first given, so
                            // the assignment has no effect.
                            m = Math.Floor((a / b));
                        }
                        // The dimension runs along the first bottom truss row from 0 to m, but it
                        // is bound to PointMultiple and shows that value. The prefix "L/" and the
                        // suffix "±100=m" (mode 0) or "=m" (mode 1) surround it. For example, with
                        // PointMultiple 4 and m = 1450, mode 0 yields "L/", 4 and "±100=1450".
                        dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Truss_Distance1Down, 0), new XYZ(m, Truss_Distance1Down, 0),
                              0.3, PointMultipleProperty, PointMultiple, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Top)
                        { Prefix = "L/", Suffix = (Point_LocationMode == 1 ? "" : "±100") + "=" + m });
                    }
                    else if (Point_LocationMode == 2)
                    {
                        // Mode 2 dimensions the point directly by its distance from the left end.
                        // Any Point_LocationMode other than 0, 1 or 2 adds no point dimension.
                        dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Truss_Distance1Down, 0), new XYZ(PointDistanceToLeft, Truss_Distance1Down, 0),
                              0.3, PointDistanceToLeftProperty, PointDistanceToLeft, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Top));
                    }
                }
                else
                {
                    //固定距离
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, ActualWidth - Ring_DistanceToUp, 0), new XYZ(Ring_DistanceToLeft, ActualWidth - Ring_DistanceToUp, 0),
                       0.3, Ring_DistanceToLeftProperty, Ring_DistanceToLeft, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom)
                    { Distance_First = -50, IsDistance_Second_Percent = false, Distance_Second = 50 });

                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(Ring_DistanceToLeft, ActualWidth, 0), new XYZ(Ring_DistanceToLeft, ActualWidth - Ring_DistanceToUp, 0),
                       0.3, Ring_DistanceToUpProperty, Ring_DistanceToUp, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Right)
                    { Distance_First = 50, IsDistance_Second_Percent = false, Distance_Second = 50 });

                    // The second ring point is at (ActualSpan - Ring_DistanceToRight,
                    // Ring_DistanceToDown), and it is located from the right end and the bottom
                    // edge.
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Ring_DistanceToRight, Ring_DistanceToDown, 0), new XYZ(ActualSpan, Ring_DistanceToDown, 0),
                      0.3, Ring_DistanceToRightProperty, Ring_DistanceToRight, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom)
                    { Distance_First = -50, IsDistance_Second_Percent = false, Distance_Second = 50 });

                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Ring_DistanceToRight, 0, 0), new XYZ(ActualSpan - Ring_DistanceToRight, Ring_DistanceToDown, 0),
                        0.3, Ring_DistanceToDownProperty, Ring_DistanceToDown, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Left)
                    { Distance_First = 50, IsDistance_Second_Percent = false, Distance_Second = 50 });

                    // Only a PointCount of exactly 6 adds a middle ring point. It sits
                    // Ring_DistanceToLeft_Middle to the right of the first point and
                    // Ring_DistanceToUp_Middle below the top edge.
                    if (PointCount == 6)
                    {
                        dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(Ring_DistanceToLeft + Ring_DistanceToLeft_Middle, ActualWidth - Ring_DistanceToUp_Middle, 0), new XYZ(Ring_DistanceToLeft, ActualWidth - Ring_DistanceToUp_Middle, 0),
                         0.3, Ring_DistanceToLeft_MiddleProperty, Ring_DistanceToLeft_Middle, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Bottom)
                        { Distance_First = -50, IsDistance_Second_Percent = false, Distance_Second = 50 });

                        dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(Ring_DistanceToLeft + Ring_DistanceToLeft_Middle, ActualWidth, 0), new XYZ(Ring_DistanceToLeft + Ring_DistanceToLeft_Middle, ActualWidth - Ring_DistanceToUp_Middle, 0),
                           0.3, Ring_DistanceToUp_MiddleProperty, Ring_DistanceToUp_Middle, BeePC_Model.ParamModel.Interface.DimensionTextLocationModeENUM.Right)
                        { Distance_First = 50, IsDistance_Second_Percent = false, Distance_Second = 50 });
                    }
                }
            // These six flags set IsEditable on the truss row dimensions. isCellOn, isCellDown and
            // isCellCurve go to rows 1, 2 and 3 counted from the bottom (Distance1Down to 3Down).
            // The Middle flags go to the same rows counted from the top (Distance1Up to 3Up).
            // Every branch below sets all six flags.
            bool isCellOn = true;
            bool isCellDown = true;
            bool isCellCurve = true;
            bool isCellOnMiddle = true;
            bool isCellDownMiddle = true;
            bool isCellCurveMiddle = true;
            // IsDistanceEquel 1 makes every row editable, or only the bottom rows when
            // IsSymmetrical is set. A value of 4 makes none editable. Any other value keeps only
            // Distance1Down editable, plus Distance1Up when the layout is not symmetrical.
            if (IsDistanceEquel == 1)
            {
                if (!IsSymmetrical)
                {
                    isCellOn = true;
                    isCellDown = true;
                    isCellCurve = true;
                    isCellOnMiddle = true;
                    isCellDownMiddle = true;
                    isCellCurveMiddle = true;
                }
                else
                {
                    //对称系数
                    isCellOn = true;
                    isCellDown = true;
                    isCellCurve = true;
                    isCellOnMiddle = false;
                    isCellDownMiddle = false;
                    isCellCurveMiddle = false;
                }
            }
            else if (IsDistanceEquel == 4)
            {
                //自定义桁架关系
                isCellOn = false;
                isCellDown = false;
                isCellCurve = false;
                isCellOnMiddle = false;
                isCellDownMiddle = false;
                isCellCurveMiddle = false;
            }
            else
            {
                if (!IsSymmetrical)
                {
                    isCellOn = true;
                    isCellDown = false;
                    isCellCurve = false;
                    isCellOnMiddle = true;
                    isCellDownMiddle = false;
                    isCellCurveMiddle = false;
                }
                else
                {
                    //对称系数
                    isCellOn = true;
                    isCellDown = false;
                    isCellCurve = false;
                    isCellOnMiddle = false;
                    isCellDownMiddle = false;
                    isCellCurveMiddle = false;
                }

            }

            // Truss rows are added in the order bottom 1, top 1, bottom 2, top 2, bottom 3, top 3
            // as Truss_Count grows. Each is measured at x = ActualSpan / 2 from the nearer long
            // edge, and each passes 0 as the fourth argument.
            if (Truss_Count >= 2)
            {
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, 0, 0), new XYZ(ActualSpan / 2, Truss_Distance1Down, 0), 0, Truss_Distance1DownProperty, Truss_Distance1Down, DimensionTextLocationModeENUM.Left)
                { IsEditable = isCellOn });
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, ActualWidth, 0), new XYZ(ActualSpan / 2, ActualWidth - Truss_Distance1Up, 0), 0, Truss_Distance1UpProperty, Truss_Distance1Up, DimensionTextLocationModeENUM.Left)
                { IsEditable = isCellOnMiddle });
                // When Truss_Count equals the number of rows added so far, one more dimension
                // covers the gap left between the innermost bottom row and the innermost top row.
                // For example, with ActualWidth 1200 and 150 at each edge, it runs from 150 to
                // 1050 and shows 900. It is bound to a property registered without a name.
                if (Truss_Count == 2)
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, Truss_Distance1Down, 0), new XYZ(ActualSpan / 2, ActualWidth - Truss_Distance1Up, 0), 0, RevitParamProperty.Register(type: typeof(double)), (ActualWidth - Truss_Distance1Down - Truss_Distance1Up), DimensionTextLocationModeENUM.Left));
                }
                // The end distances of each row are dimensioned only when IsRule_TrussDistanceH is
                // 0. Left1/Right1 belong to the top row and Left6/Right6 to the bottom row. The
                // numbering 1 to 6 runs from the top row down to the bottom row.
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, ActualWidth - Truss_Distance1Up, 0), new XYZ(Truss_Distance_Left1, ActualWidth - Truss_Distance1Up, 0), 0.5, Truss_Distance_Left1Property, Truss_Distance_Left1, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Truss_Distance_Right1, ActualWidth - Truss_Distance1Up, 0), new XYZ(ActualSpan, ActualWidth - Truss_Distance1Up, 0), 0.5, Truss_Distance_Right1Property, Truss_Distance_Right1, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
                // The bottom chord extensions C1 and C2 run outward from the bottom row's ends,
                // half a TrussWidth below that row. They are added whenever IsTrussBottom_ChordOut
                // is 1, whatever IsRule_TrussDistanceH is.
                if (IsTrussBottom_ChordOut == 1)
                {
                    //下弦出头
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(Truss_Distance_Left6, Truss_Distance1Down - TrussWidth / 2, 0), new XYZ(Truss_Distance_Left6 - C1, Truss_Distance1Down - TrussWidth / 2, 0), 0.5, C1Property, C1, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });

                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Truss_Distance_Right6, Truss_Distance1Down - TrussWidth / 2, 0), new XYZ(ActualSpan - Truss_Distance_Right6 + C2, Truss_Distance1Down - TrussWidth / 2, 0), 0.5, C2Property, C2, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Truss_Distance1Down, 0), new XYZ(Truss_Distance_Left6, Truss_Distance1Down, 0), 0.5, Truss_Distance_Left6Property, Truss_Distance_Left6, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Truss_Distance_Right6, Truss_Distance1Down, 0), new XYZ(ActualSpan, Truss_Distance1Down, 0), 0.5, Truss_Distance_Right6Property, Truss_Distance_Right6, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
            }
            // At three rows and above, the second bottom row is measured from the first one, and
            // its end distances are Left5/Right5.
            if (Truss_Count >= 3)
            {
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, Truss_Distance1Down, 0), new XYZ(ActualSpan / 2, Truss_Distance1Down + Truss_Distance2Down, 0), 0, Truss_Distance2DownProperty, Truss_Distance2Down, DimensionTextLocationModeENUM.Left)
                { IsEditable = isCellDown });
                if (Truss_Count == 3)
                {
                    // With exactly three rows, the gap runs from the second bottom row to the
                    // first top row.
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, Truss_Distance1Down + Truss_Distance2Down, 0), new XYZ(ActualSpan / 2, ActualWidth - Truss_Distance1Up, 0), 0, RevitParamProperty.Register(type: typeof(double)), (ActualWidth - Truss_Distance1Down - Truss_Distance1Up - Truss_Distance2Down), DimensionTextLocationModeENUM.Left));
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Truss_Distance1Down + Truss_Distance2Down, 0), new XYZ(Truss_Distance_Left5, Truss_Distance1Down + Truss_Distance2Down, 0), 0.5, Truss_Distance_Left5Property, Truss_Distance_Left5, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Truss_Distance_Right5, Truss_Distance1Down + Truss_Distance2Down, 0), new XYZ(ActualSpan, Truss_Distance1Down + Truss_Distance2Down, 0), 0.5, Truss_Distance_Right5Property, Truss_Distance_Right5, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
            }
            // At four rows and above, the second top row is measured down from the first top row,
            // and its end distances are Left2/Right2.
            if (Truss_Count >= 4)
            {
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, ActualWidth - Truss_Distance1Up, 0), new XYZ(ActualSpan / 2, ActualWidth - Truss_Distance1Up - Truss_Distance2Up, 0), 0, Truss_Distance2UpProperty, Truss_Distance2Up, DimensionTextLocationModeENUM.Left)
                { IsEditable = isCellDownMiddle });
                if (Truss_Count == 4)
                {
                    // With exactly four rows, the gap lies between the second bottom and second
                    // top rows and shows ActualWidth minus all four offsets.
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, Truss_Distance1Down + Truss_Distance2Down, 0), new XYZ(ActualSpan / 2, ActualWidth - Truss_Distance1Up - Truss_Distance2Up, 0), 0, RevitParamProperty.Register(type: typeof(double)), (ActualWidth - Truss_Distance1Down - Truss_Distance1Up - Truss_Distance2Down - Truss_Distance2Up), DimensionTextLocationModeENUM.Left));
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, ActualWidth - Truss_Distance1Up - Truss_Distance2Up, 0), new XYZ(Truss_Distance_Left2, ActualWidth - Truss_Distance1Up - Truss_Distance2Up, 0), 0.5, Truss_Distance_Left2Property, Truss_Distance_Left2, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Truss_Distance_Right2, ActualWidth - Truss_Distance1Up - Truss_Distance2Up, 0), new XYZ(ActualSpan, ActualWidth - Truss_Distance1Up - Truss_Distance2Up, 0), 0.5, Truss_Distance_Right2Property, Truss_Distance_Right2, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
            }
            // At five rows and above, the third bottom row is added, and its end distances are
            // Left4/Right4. This dimension is drawn from its upper end down to the second bottom
            // row.
            if (Truss_Count >= 5)
            {
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, Truss_Distance1Down + Truss_Distance2Down + Truss_Distance3Down, 0), new XYZ(ActualSpan / 2, Truss_Distance1Down + Truss_Distance2Down, 0), 0, Truss_Distance3DownProperty, Truss_Distance3Down, DimensionTextLocationModeENUM.Left)
                { IsEditable = isCellCurve });
                if (Truss_Count == 5)
                {
                    // With exactly five rows, the gap runs from the third bottom row to the second
                    // top row.
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, Truss_Distance1Down + Truss_Distance2Down + Truss_Distance3Down, 0), new XYZ(ActualSpan / 2, ActualWidth - Truss_Distance1Up - Truss_Distance2Up, 0), 0, RevitParamProperty.Register(type: typeof(double)), (ActualWidth - Truss_Distance1Down - Truss_Distance1Up - Truss_Distance2Down - Truss_Distance2Up - Truss_Distance3Down), DimensionTextLocationModeENUM.Left));
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, Truss_Distance1Down + Truss_Distance2Down + Truss_Distance3Down, 0), new XYZ(Truss_Distance_Left4, Truss_Distance1Down + Truss_Distance2Down + Truss_Distance3Down, 0), 0.5, Truss_Distance_Left4Property, Truss_Distance_Left4, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {

                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Truss_Distance_Right4, Truss_Distance1Down + Truss_Distance2Down + Truss_Distance3Down, 0), new XYZ(ActualSpan, Truss_Distance1Down + Truss_Distance2Down + Truss_Distance3Down, 0), 0.5, Truss_Distance_Right4Property, Truss_Distance_Right4, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
            }
            // The third top row and its gap are added only for a count of exactly 6. A larger
            // count gets the rows through the third bottom row and no gap dimension.
            if (Truss_Count == 6)
            {
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, ActualWidth - (Truss_Distance1Up + Truss_Distance2Up), 0), new XYZ(ActualSpan / 2, ActualWidth - (Truss_Distance1Up + Truss_Distance2Up + Truss_Distance3Up), 0), 0, Truss_Distance3UpProperty, Truss_Distance3Up, DimensionTextLocationModeENUM.Left)
                { IsEditable = isCellCurveMiddle });
                // The final gap subtracts all six row offsets from ActualWidth. It runs from the
                // third bottom row to the third top row.
                dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan / 2, Truss_Distance1Down + Truss_Distance2Down + Truss_Distance3Down, 0), new XYZ(ActualSpan / 2, ActualWidth - (Truss_Distance1Up + Truss_Distance2Up + Truss_Distance3Up), 0), 0, RevitParamProperty.Register(type: typeof(double)), (ActualWidth - Truss_Distance1Down - Truss_Distance1Up - Truss_Distance2Down - Truss_Distance2Up - Truss_Distance3Down - Truss_Distance3Up), DimensionTextLocationModeENUM.Left));
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    // The third top row's end distances are Left3/Right3, which completes the 1 to
                    // 6 numbering from top to bottom.
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(0, ActualWidth - Truss_Distance1Up - Truss_Distance2Up - Truss_Distance3Up, 0), new XYZ(Truss_Distance_Left3, ActualWidth - Truss_Distance1Up - Truss_Distance2Up - Truss_Distance3Up, 0), 0.5, Truss_Distance_Left3Property, Truss_Distance_Left3, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
                if (IsRule_TrussDistanceH == 0)//等距
                {
                    dimensions.Add(new BeePCChildEnt_Dimension(this, new XYZ(ActualSpan - Truss_Distance_Right3, ActualWidth - Truss_Distance1Up - Truss_Distance2Up - Truss_Distance3Up, 0), new XYZ(ActualSpan, ActualWidth - Truss_Distance1Up - Truss_Distance2Up - Truss_Distance3Up, 0), 0.5, Truss_Distance_Right3Property, Truss_Distance_Right3, DimensionTextLocationModeENUM.Bottom)
                    { IsDistance_Second_Percent = false, Distance_First = -50, Distance_Second = 50 });
                }
            }
            }
            #endregion
            // This runs after every Add, so every returned dimension has FontSize set to 60,
            // whichever branch added it.
            dimensions.ForEach(p => p.FontSize = 60);
            // The list is returned as an IEnumerable.
            return dimensions;
        }

    }
}

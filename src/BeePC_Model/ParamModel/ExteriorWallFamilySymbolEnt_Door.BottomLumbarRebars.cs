/*
 * Generates the reinforcement and drawing-line child entities of an exterior wall with openings,
 * using the host's properties and its bounding Cube. GetRebars_Bottom lays one row of bottom bars,
 * stepping each bar's Y position by row spacings read through reflection. GetRebars_Lumbars
 * concatenates up to eight lumbar rows. Each GetRebars_LumbarN resets the shared static
 * BeePCChildEnt_Base_HaveID.IDCreator to its own base, then delegates to GetRebars_Lumbar with a
 * height stacked down from the Cube top. GetLines and GetExteriorWallDashLines return straight
 * line entities at the side strips and hole edges, chosen by a type code.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using BeePC_ResourceLibrary.CommonLibrary;
using Autodesk.Revit.DB;
using Newtonsoft.Json;
using System.Linq;
using BeePC_Model.ParamModel.Interface;
using System.Windows.Forms;
namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region 钢筋
        /// <summary>
        /// 底筋
        /// </summary>
        /// <param name="rebar_Bottom_Row"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private List<IBeePCChild_Rebar_Beam> GetRebars_Bottom(RebarBottomRowEnt rebar_Bottom_Row, double height)
        {
            List<IBeePCChild_Rebar_Beam> childEnts = new List<IBeePCChild_Rebar_Beam>();
            // Here y is an offset from Cube.YLength_Start, not an absolute coordinate; it starts
            // at the first bar's edge distance and accumulates spacings as the loop advances.
            double y = Rebar_Bottom_0ToEdge;
            foreach (var rebarBottom in rebar_Bottom_Row.Reber_Bottoms)
            {
                // The position in the list, not a loop counter, selects both the spacing property
                // and the column limit below.
                int rebarBottomIndex = rebar_Bottom_Row.Reber_Bottoms.IndexOf(rebarBottom);
                // Only the first Rebar_Bottom_Row_ColumnCount entries are built and later entries
                // are ignored; a count of zero or less yields an empty list.
                if (rebarBottomIndex >= rebar_Bottom_Row.Rebar_Bottom_Row_ColumnCount)
                    break;
                // The spacing between bar i-1 and bar i is read from a property named by joining
                // both indices; for example, index 2 reads Rebar_Bottom_Row_Distance12 and adds it
                // to the running y. That property must exist on the row's runtime type and hold a
                // double, otherwise GetProperty returns null or the unboxing cast throws.
                if (rebarBottomIndex > 0)
                    y += (double)rebar_Bottom_Row.GetType().GetProperty("Rebar_Bottom_Row_Distance" + (rebarBottomIndex - 1) + rebarBottomIndex).GetMethod.Invoke(rebar_Bottom_Row, null);
                BeePCChildEnt_Rebar_Beam childEnt = new BeePCChildEnt_Rebar_Beam(this, rebarBottom.Diameter, rebarBottom.Left_Type, rebarBottom.Right_Type)
                {
                    DiameterParam = new BeePC_Param(rebarBottom, rebarBottom.DiameterProperty, rebarBottom.Diameter),
                    Left_Offset_LeftParam = new BeePC_Param(rebarBottom, rebarBottom.Left_Offset_LeftProperty, rebarBottom.Left_Offset_Left),
                    Right_Offset_LeftParam = new BeePC_Param(rebarBottom, rebarBottom.Right_Offset_LeftProperty, rebarBottom.Right_Offset_Left),
                    Left_Offset_UpParam = new BeePC_Param(rebarBottom, rebarBottom.Left_Offset_UpProperty, rebarBottom.Left_Offset_Up),
                    Right_Offset_UpParam = new BeePC_Param(rebarBottom, rebarBottom.Right_Offset_UpProperty, rebarBottom.Right_Offset_Up),
                    Rebar_Beam_Type = Rebar_Beam_TypeENUM.Bottom,
                    LeftOutType = rebarBottom.Left_Type,
                    RightOutType = rebarBottom.Right_Type,
                    Rebar = rebarBottom,
                };
                // Hook angle and liner length are copied from the bar. The angle parameters below
                // are bound to this host under fixed Rebar_Bottom_OutAngle names, not to the bar.
                childEnt.LeftOut_Angle = rebarBottom.Left_Angle_Hook;
                childEnt.LeftOut_AngleParam = new BeePC_Param(this, RevitParamProperty.Register_Double("Rebar_Bottom_OutAngle_Left"), rebarBottom.Left_Angle_Hook);
                childEnt.LeftOut_Length = rebarBottom.Left_Length_HookLiner;
                childEnt.RightOut_Angle = rebarBottom.Right_Angle_Hook;
                childEnt.RightOut_AngleParam = new BeePC_Param(this, RevitParamProperty.Register_Double("Rebar_Bottom_OutAngle_Right"), rebarBottom.Right_Angle_Hook);
                childEnt.RightOut_Length = rebarBottom.Right_Length_HookLiner;
                // The out-line length parameters are bound to the row entity, but
                // LeftLineOut_Length and RightLineOut_Length take their values from the host's
                // Rebar_Bottom_OutLength properties, so the two sources can differ.
                childEnt.LeftOut_LineLengthParam = new BeePC_Param(rebar_Bottom_Row, RevitParamProperty.Register_Double("Rebar_OutLineLength_Left"), rebar_Bottom_Row.Rebar_OutLineLength_Left);
                childEnt.RightOut_LineLengthParam = new BeePC_Param(rebar_Bottom_Row, RevitParamProperty.Register_Double("Rebar_OutLineLength_Right"), rebar_Bottom_Row.Rebar_OutLineLength_Right);
                childEnt.LeftLineOut_Length = Rebar_Bottom_OutLength_Left;
                childEnt.RightLineOut_Length = Rebar_Bottom_OutLength_Right;
                // Both end points share the same Y and Z. X runs between the inner faces of the
                // left and right side strips, and Z sits height above the bottom of the BeamHeight
                // band, which is measured down from the Cube top.
                XYZ xYZ1 = new XYZ(Cube.XLength_Start + Width_Left, Cube.YLength_Start + y, Cube.ZLength_End - BeamHeight + height);
                XYZ xYZ2 = new XYZ(Cube.XLength_End - Width_Right, Cube.YLength_Start + y, Cube.ZLength_End - BeamHeight + height);
                // offset1 is the hypotenuse of the left sideways and upward offsets. The next line
                // makes it six times larger, since sqrt(36*a*a) equals 6*a for non-negative a; for
                // example, offsets 3 and 4 give 5, then 30.
                double offset1 = Math.Sqrt(rebarBottom.Left_Offset_Left * rebarBottom.Left_Offset_Left + rebarBottom.Left_Offset_Up * rebarBottom.Left_Offset_Up);
                offset1 = Math.Sqrt(36 * offset1 * offset1);
                double offset2 = Math.Sqrt(rebarBottom.Right_Offset_Left * rebarBottom.Right_Offset_Left + rebarBottom.Right_Offset_Up * rebarBottom.Right_Offset_Up);
                offset2 = Math.Sqrt(36 * offset2 * offset2);
                // The main line is shortened at each end by the scaled offsets, so it starts
                // offset1 right of xYZ1 and ends offset2 left of xYZ2.
                childEnt.BeePCLine = new BeePC_BaseModel.BeePCLine(xYZ1 + XYZ.BasisX * offset1, xYZ2 - XYZ.BasisX * offset2);
                // The end points move in Y and Z by the raw offsets, not the scaled ones, so they
                // do not lie on BeePCLine.
                childEnt.BeePCXYZ1 = new BeePC_BaseModel.BeePCXYZ(xYZ1 + XYZ.BasisY * rebarBottom.Left_Offset_Left + XYZ.BasisZ * rebarBottom.Left_Offset_Up);
                childEnt.BeePCXYZ2 = new BeePC_BaseModel.BeePCXYZ(xYZ2 + XYZ.BasisY * rebarBottom.Right_Offset_Left + XYZ.BasisZ * rebarBottom.Right_Offset_Up);
                // The out points extend outward along X beyond each end by the bar's length, plus
                // three diameters when the hook angle is not almost zero. For example, Left_Length
                // 100, Diameter 10 and a 90 hook angle put BeePCXYZ1_Out 130 left of BeePCXYZ1.
                childEnt.BeePCXYZ1_Out = new BeePC_BaseModel.BeePCXYZ(childEnt.BeePCXYZ1.XYZ - XYZ.BasisX * (rebarBottom.Left_Length + (childEnt.LeftOut_Angle.IsAlmostEqualTo(0) == false ? 3 * (rebarBottom.Diameter) : 0)));
                childEnt.BeePCXYZ2_Out = new BeePC_BaseModel.BeePCXYZ(childEnt.BeePCXYZ2.XYZ + XYZ.BasisX * (rebarBottom.Right_Length + (childEnt.RightOut_Angle.IsAlmostEqualTo(0) == false ? 3 * (rebarBottom.Diameter) : 0)));
                childEnts.Add(childEnt);
            }
            return childEnts;
        }
        /// <summary>
        /// 横筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbars()
        {
            // Rows are appended in order 0 to 7, from the top down. The calls run one after
            // another, so each row's ID base is set just before that row's entities are created.
            List<IBeePCChild_Rebar_Beam> childEnts = new List<IBeePCChild_Rebar_Beam>();
            childEnts.AddRange(GetRebars_Lumbar0());
            childEnts.AddRange(GetRebars_Lumbar1());
            childEnts.AddRange(GetRebars_Lumbar2());
            childEnts.AddRange(GetRebars_Lumbar3());
            childEnts.AddRange(GetRebars_Lumbar4());
            childEnts.AddRange(GetRebars_Lumbar5());
            childEnts.AddRange(GetRebars_Lumbar6());
            childEnts.AddRange(GetRebars_Lumbar7());
            return childEnts;
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar0()
        {
            // This resets the shared static IDCreator even when the row is skipped. The bases step
            // by 100 per row, from 2500 for row 0 to 3200 for row 7.
            BeePCChildEnt_Base_HaveID.IDCreator = 2500;
            // Row 0 is built only when Rebar_Lumbar_RowCount is at least 1, in which case
            // Rebar_Lumbar_Rows must hold at least one entry. Its height is measured down from the
            // Cube top by Rebar_Lumbar_Distance_Row0ToTop.
            if (Rebar_Lumbar_RowCount >= 1)
                return GetRebars_Lumbar(Rebar_Lumbar_Rows[0], Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop, false);
            else
                return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar1()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 2600;
            // Each lower row subtracts one more spacing from the height of the row above; for
            // example, ZLength_End 3000, Row0ToTop 50 and Row1To0 200 place row 1 at 2750.
            if (Rebar_Lumbar_RowCount >= 2)
                return GetRebars_Lumbar(Rebar_Lumbar_Rows[1], Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0, false);
            else
                return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar2()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 2700;
            if (Rebar_Lumbar_RowCount >= 3)
                return GetRebars_Lumbar(Rebar_Lumbar_Rows[2], Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1, false);
            else
                return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar3()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 2800;
            if (Rebar_Lumbar_RowCount >= 4)
                return GetRebars_Lumbar(Rebar_Lumbar_Rows[3], Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2, false);
            else
                return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar4()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 2900;
            if (Rebar_Lumbar_RowCount >= 5)
                return GetRebars_Lumbar(Rebar_Lumbar_Rows[4], Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 - Rebar_Lumbar_Distance_Row4To3, false);
            else
                return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar5()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 3000;
            if (Rebar_Lumbar_RowCount >= 6)
                return GetRebars_Lumbar(Rebar_Lumbar_Rows[5], Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 - Rebar_Lumbar_Distance_Row4To3 - Rebar_Lumbar_Distance_Row5To4, false);
            else
                return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar6()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 3100;
            if (Rebar_Lumbar_RowCount >= 7)
                return GetRebars_Lumbar(Rebar_Lumbar_Rows[6], Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 - Rebar_Lumbar_Distance_Row4To3 - Rebar_Lumbar_Distance_Row5To4 - Rebar_Lumbar_Distance_Row6To5, false);
            else
                return new List<IBeePCChild_Rebar_Beam>();
        }
        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebars_Lumbar7()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 3200;
            // Row 7 is the last row built, so a RowCount above 8 still produces at most eight
            // rows.
            if (Rebar_Lumbar_RowCount >= 8)
                return GetRebars_Lumbar(Rebar_Lumbar_Rows[7], Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop - Rebar_Lumbar_Distance_Row1To0 - Rebar_Lumbar_Distance_Row2To1 - Rebar_Lumbar_Distance_Row3To2 - Rebar_Lumbar_Distance_Row4To3 - Rebar_Lumbar_Distance_Row5To4 - Rebar_Lumbar_Distance_Row6To5 - Rebar_Lumbar_Distance_Row7To6, false);
            else
                return new List<IBeePCChild_Rebar_Beam>();
        }

        /// <summary>
        /// 横筋的获取方法
        /// </summary>
        /// <param name="rebar_Lumbar_Row"></param>
        /// <param name="height"></param>
        /// <param name="isYG1"></param>
        /// <returns></returns>
        private List<IBeePCChild_Rebar_Beam> GetRebars_Lumbar(RebarLumbarRowEnt rebar_Lumbar_Row, double height, bool isYG1 = false)
        {
            List<IBeePCChild_Rebar_Beam> childEnts = new List<IBeePCChild_Rebar_Beam>();
            // Unlike the bottom bars, y here is an absolute Y coordinate and height is an absolute
            // Z. This initial value is overwritten before the first entry uses it.
            double y = Rebar_Lumbar_Distance_Row0ToEdge;
            // Every entry of Reber_Lumbars is processed, because there is no column-count limit as
            // in GetRebars_Bottom.
            foreach (var reber_Lumbar in rebar_Lumbar_Row.Reber_Lumbars)
            {
                int rebarLumbarIndex = rebar_Lumbar_Row.Reber_Lumbars.IndexOf(reber_Lumbar);
                // The first bar sits Rebar_Lumbar_Distance_Row0ToEdge inside the Y start face and
                // the second sits the same distance inside the Y end face. Later entries keep the
                // Y of the second bar.
                if (rebarLumbarIndex == 0)
                {
                    y = Cube.YLength_Start + Rebar_Lumbar_Distance_Row0ToEdge;
                }
                else if (rebarLumbarIndex == 1)
                {
                    y = Cube.YLength_End - Rebar_Lumbar_Distance_Row0ToEdge;
                }
                // The type is Lumbar for every shown caller, since each of them passes isYG1 as
                // false.
                BeePCChildEnt_Rebar_Beam childEnt = new BeePCChildEnt_Rebar_Beam(this, reber_Lumbar.Diameter, reber_Lumbar.Left_Type, reber_Lumbar.Right_Type)
                {
                    DiameterParam = new BeePC_Param(reber_Lumbar, reber_Lumbar.DiameterProperty, reber_Lumbar.Diameter),
                    Left_Offset_LeftParam = new BeePC_Param(reber_Lumbar, reber_Lumbar.Left_Offset_LeftProperty, reber_Lumbar.Left_Offset_Left),
                    Right_Offset_LeftParam = new BeePC_Param(reber_Lumbar, reber_Lumbar.Right_Offset_LeftProperty, reber_Lumbar.Right_Offset_Left),
                    Left_Offset_UpParam = new BeePC_Param(reber_Lumbar, reber_Lumbar.Left_Offset_UpProperty, reber_Lumbar.Left_Offset_Up),
                    Right_Offset_UpParam = new BeePC_Param(reber_Lumbar, reber_Lumbar.Right_Offset_UpProperty, reber_Lumbar.Right_Offset_Up),
                    Rebar_Beam_Type = isYG1 ? Rebar_Beam_TypeENUM.YG1 : Rebar_Beam_TypeENUM.Lumbar,
                    LeftOutType = reber_Lumbar.Left_Type,
                    RightOutType = reber_Lumbar.Right_Type,
                    Rebar = reber_Lumbar,
                };
                childEnt.LeftOut_Angle = reber_Lumbar.Left_Angle_Hook;
                childEnt.LeftOut_AngleParam = new BeePC_Param(this, RevitParamProperty.Register_Double("Rebar_Lumbar_OutAngle_Left"), reber_Lumbar.Left_Angle_Hook);
                childEnt.LeftOut_Length = reber_Lumbar.Left_Length_HookLiner;
                childEnt.RightOut_Angle = reber_Lumbar.Right_Angle_Hook;
                childEnt.RightOut_AngleParam = new BeePC_Param(this, RevitParamProperty.Register_Double("Rebar_Lumbar_OutAngle_Right"), reber_Lumbar.Right_Angle_Hook);
                childEnt.RightOut_Length = reber_Lumbar.Right_Length_HookLiner;
                childEnt.LeftOut_LineLengthParam = new BeePC_Param(rebar_Lumbar_Row, RevitParamProperty.Register_Double("Rebar_OutLineLength_Left"), rebar_Lumbar_Row.Rebar_OutLineLength_Left);
                childEnt.RightOut_LineLengthParam = new BeePC_Param(rebar_Lumbar_Row, RevitParamProperty.Register_Double("Rebar_OutLineLength_Right"), rebar_Lumbar_Row.Rebar_OutLineLength_Right);
                childEnt.LeftLineOut_Length = Rebar_Lumbar_OutLength_Left;
                childEnt.RightLineOut_Length = Rebar_Lumbar_OutLength_Right;
                // Start and end lie between the inner faces of the side strips, at the given Y and
                // the absolute height, with no BeamHeight adjustment.
                XYZ xYZ_Start = new XYZ(Cube.XLength_Start + Width_Left, y, height);
                XYZ xYZ_End = new XYZ(Cube.XLength_End - Width_Right, y, height);
                // A negative bar length becomes an inward shift of that size at that end; a zero
                // or positive length gives no shift.
                double outerLength1 = reber_Lumbar.Left_Length < 0 ? -reber_Lumbar.Left_Length : 0;
                double outerLength2 = reber_Lumbar.Right_Length < 0 ? -reber_Lumbar.Right_Length : 0;
                double offset1 = Math.Sqrt(reber_Lumbar.Left_Offset_Left * reber_Lumbar.Left_Offset_Left + reber_Lumbar.Left_Offset_Up * reber_Lumbar.Left_Offset_Up);
                // The scaling matches the bottom bars: each offset becomes six times the
                // hypotenuse of the sideways and upward offsets.
                offset1 = Math.Sqrt(36 * offset1 * offset1);
                double offset2 = Math.Sqrt(reber_Lumbar.Right_Offset_Left * reber_Lumbar.Right_Offset_Left + reber_Lumbar.Right_Offset_Up * reber_Lumbar.Right_Offset_Up);
                offset2 = Math.Sqrt(36 * offset2 * offset2);
                // The main line is pulled in by the scaled offset plus any inward shift; for
                // example, Left_Offset_Left 0, Left_Offset_Up 5 and Left_Length -40 start it 30 +
                // 40 = 70 right of xYZ_Start.
                childEnt.BeePCLine = new BeePC_BaseModel.BeePCLine(xYZ_Start + XYZ.BasisX * (offset1 + outerLength1), xYZ_End - XYZ.BasisX * (offset2 + outerLength2));
                // The end points take the inward shift in X and the raw offsets in Y and Z.
                childEnt.BeePCXYZ1 = new BeePC_BaseModel.BeePCXYZ(xYZ_Start + XYZ.BasisX * outerLength1 + XYZ.BasisY * reber_Lumbar.Left_Offset_Left + XYZ.BasisZ * reber_Lumbar.Left_Offset_Up);
                childEnt.BeePCXYZ2 = new BeePC_BaseModel.BeePCXYZ(xYZ_End - XYZ.BasisX * outerLength2 + XYZ.BasisY * reber_Lumbar.Right_Offset_Left + XYZ.BasisZ * reber_Lumbar.Right_Offset_Up);
                // Out points start from the unshifted ends, so a negative length moves them
                // inward. With Left_Length -40 and no hook, their X matches BeePCXYZ1; with a hook
                // on a bar of diameter 10, the net move is -40 + 30 = -10, which is 10 inward.
                childEnt.BeePCXYZ1_Out = new BeePC_BaseModel.BeePCXYZ(xYZ_Start + XYZ.BasisY * reber_Lumbar.Left_Offset_Left + XYZ.BasisZ * reber_Lumbar.Left_Offset_Up - XYZ.BasisX * (reber_Lumbar.Left_Length + (childEnt.LeftOut_Angle.IsAlmostEqualTo(0) == false ? 3 * (reber_Lumbar.Diameter) : 0)));
                childEnt.BeePCXYZ2_Out = new BeePC_BaseModel.BeePCXYZ(xYZ_End + XYZ.BasisY * reber_Lumbar.Right_Offset_Left + XYZ.BasisZ * reber_Lumbar.Right_Offset_Up + XYZ.BasisX * (reber_Lumbar.Right_Length + (childEnt.RightOut_Angle.IsAlmostEqualTo(0) == false ? 3 * (reber_Lumbar.Diameter) : 0)));

                childEnts.Add(childEnt);
            }
            return childEnts;
        }
        #endregion

        #region 线
        /// <summary>
        /// 获取线
        /// </summary>
        /// <param name="type">0：平面线，1：顶视线</param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Line> GetLines(int type = 0)
        {
            // Every line here runs in Y from the Y start face to the Y end face plus
            // KeepWarm_Thickness and Outerleaf_Thickness, and in Z over the full Cube height; only
            // X differs.
            List<IBeePCChild_Line> childEnts = new List<IBeePCChild_Line>();
            // A line at a side strip's inner face is added only when the matching hole distance is
            // not almost zero.
            if (Hole_X1.IsAlmostEqualTo(0) == false)
            {
                childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left, Cube.YLength_Start, Cube.ZLength_Start), new XYZ(Cube.XLength_Start + Width_Left, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End)));
            }
            if (Hole_X2.IsAlmostEqualTo(0) == false)
            {
                childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_End - Width_Right, Cube.YLength_Start, Cube.ZLength_Start), new XYZ(Cube.XLength_End - Width_Right, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End)));
            }
            // Type 1 also adds both edges of each hole whose width is not almost zero; any other
            // type returns only the side-strip lines.
            if (type == 1)
            {
                if (Hole_Width_Left.IsAlmostEqualTo(0) == false)
                {
                    // The left hole's edges sit Hole_X1 and Hole_X1 + Hole_Width_Left to the right
                    // of the left strip's inner face.
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_Start, Cube.ZLength_Start), new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End)));
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, Cube.YLength_Start, Cube.ZLength_Start), new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End)));
                }
                if (Hole_Width_Right.IsAlmostEqualTo(0) == false)
                {
                    // The right hole's edges are measured leftward from the right strip's inner
                    // face, by Hole_X2 and by Hole_X2 + Hole_Width_Right.
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_Start, Cube.ZLength_Start), new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End)));
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right, Cube.YLength_Start, Cube.ZLength_Start), new XYZ(Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right, Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness, Cube.ZLength_End)));
                }
            }

            return childEnts;
        }

        /// <summary>
        /// 墙内侧虚线
        /// </summary>
        /// <param name="type"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Line> GetExteriorWallDashLines(int type = 0, double radius = 5)
        {
            // Type values other than 0 to 3 match no branch and return an empty list.
            List<IBeePCChild_Line> childEnts = new List<IBeePCChild_Line>();
            // Type 0 draws Y-direction lines at the Cube top, at X equal to the left strip face
            // plus Hole_X1 and the right strip face minus Hole_X2. They extend radius past both Y
            // faces, so radius 5 on a wall from Y 0 to 200 spans -5 to 205.
            if (type == 0)
            {
                childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_Start - radius, Cube.ZLength_End), new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_End + radius, Cube.ZLength_End)));
                childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_Start - radius, Cube.ZLength_End), new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_End + radius, Cube.ZLength_End)));
                // With a non-zero centre width, two more lines mark where the left hole width ends
                // and where the centre width following it ends.
                if (Hole_Width_Center.IsAlmostEqualTo(0) == false)
                {
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, Cube.YLength_Start - radius, Cube.ZLength_End), new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, Cube.YLength_End + radius, Cube.ZLength_End)));
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center, Cube.YLength_Start - radius, Cube.ZLength_End), new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left + Hole_Width_Center, Cube.YLength_End + radius, Cube.ZLength_End)));
                }
            }
            else if (type == 1)
            {
                // Type 1 draws X-direction lines along both Y faces at the top. With a centre
                // width, the left and right hole spans are drawn separately so the centre stays
                // open.
                if (Hole_Width_Center.IsAlmostEqualTo(0) == false)
                {
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_Start, Cube.ZLength_End), new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, Cube.YLength_Start, Cube.ZLength_End)));
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_End, Cube.ZLength_End), new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, Cube.YLength_End, Cube.ZLength_End)));
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_Start, Cube.ZLength_End), new XYZ(Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right, Cube.YLength_Start, Cube.ZLength_End)));
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_End, Cube.ZLength_End), new XYZ(Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right, Cube.YLength_End, Cube.ZLength_End)));
                }
                else
                {
                    // Without a centre width, one line on each face spans from the left hole edge
                    // to the right hole edge.
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_Start, Cube.ZLength_End), new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_Start, Cube.ZLength_End)));
                    childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_End, Cube.ZLength_End), new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_End, Cube.ZLength_End)));
                }

            }
            else if (type == 2)
            {
                // Type 2 draws two Y-direction lines on the X start face: one at the bottom of the
                // BeamHeight band and one at the hole height above the Cube bottom.
                childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start - radius, Cube.ZLength_End - BeamHeight), new XYZ(Cube.XLength_Start, Cube.YLength_End + radius, Cube.ZLength_End - BeamHeight)));
                // When the left hole width is almost zero, only the right location counts;
                // otherwise the lower of the two is used, so left 900 and right 1200 give 900.
                double holeLocation = Hole_Width_Left.IsAlmostEqualTo(0) ? Hole_Location_Right : Math.Min(Hole_Location_Left, Hole_Location_Right);
                childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start - radius, Cube.ZLength_Start + holeLocation), new XYZ(Cube.XLength_Start, Cube.YLength_End + radius, Cube.ZLength_Start + holeLocation)));
            }
            else if (type == 3)
            {
                double holeLocation = Hole_Width_Left.IsAlmostEqualTo(0) ? Hole_Location_Right : Math.Min(Hole_Location_Left, Hole_Location_Right);
                // Type 3 draws vertical lines on both Y faces at the X start face, between the
                // bottom of the BeamHeight band and the hole height.
                childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End - BeamHeight), new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start + holeLocation)));
                childEnts.Add(new BeePCChildEnt_Line(this, new XYZ(Cube.XLength_Start, Cube.YLength_End, Cube.ZLength_End - BeamHeight), new XYZ(Cube.XLength_Start, Cube.YLength_End, Cube.ZLength_Start + holeLocation)));
            }
            return childEnts;
        }
        #endregion
    }
}

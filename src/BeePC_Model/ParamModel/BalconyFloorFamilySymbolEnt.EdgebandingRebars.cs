/*
 * Builds the reinforcement of a balcony slab type as lists of child rebar objects: the slab's main
 * bars laid across its width, the longitudinal bars of the front edge beam and of the left and
 * right side beams, and the side beams' closed and open stirrups. Before constructing each group,
 * the generators reset the shared static BeePCChildEnt_Base_HaveID.IDCreator to that group's own
 * base value. Most generators take a type filter: 0 returns everything, 1 leaves out the second
 * group and 2 leaves out the first. The slab and edge-beam generators still construct bars that
 * the filter drops. Side-beam generators return an empty list when that side's visibility flag is
 * 0. Spaced sets end with one item moved halfway between the previous regular step and the end
 * limit.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Collections.Generic;
using System;
using Autodesk.Revit.DB.Structure;

namespace BeePC_Model.ParamModel
{
    ///<summary>
    ///阳台板类型
    ///</summary>
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>,
        IBeePCHost_BalconyFloor
    {
        #region Rebar
        /// <summary>
        /// Lays the slab's main bars along X at height z, stepping y from Rebar4DistanceUp1 by
        /// Rebar4Space toward ey, and ends with one bar at ey; the first pass instead emits a
        /// separately sized pair, and IDCreator is reset to 200 first.
        /// </summary>
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_4(int type = 0)
        {
            // 构造受力钢筋

            BeePCChildEnt_Base_HaveID.IDCreator = 200;

            List<IBeePCChild_BalconyRebar> list = new List<IBeePCChild_BalconyRebar>();

            // y is a positive offset; every point negates it, so bars move toward -Y as y grows.
            double y = Rebar4DistanceUp1;

            // The first-pair ends reach Rebar4LineLeftLength1 past the left beam's inner face
            // (Cube.XLength_Start + EdgebandingWidthLeft) and Rebar4LineRightLength1 past the
            // right one; e.g. start 0, width 200, length 150 gives xL1 = 50. xL2/xR2 do the same
            // with the lengths used by the other bars.
            double xL1 = Cube.XLength_Start + EdgebandingWidthLeft - Rebar4LineLeftLength1;
            double xR1 = Cube.XLength_End - EdgebandingWidthRight + Rebar4LineRightLength1;
            double xL2 = Cube.XLength_Start + EdgebandingWidthLeft - Rebar4LineLeftLength;
            double xR2 = Cube.XLength_End - EdgebandingWidthRight + Rebar4LineRightLength;

            // The bars sit at the bottom cover plus half a bar diameter above the slab underside
            // (-BalconyThickness), shifted by -Q2.
            double z = -BalconyThickness + ProtectBoardThickness + Rebar4Diameter / 2 - Q2;

            // ey is the offset of the last bar; no loop bar is placed at or past it, and the
            // bottom bar sits exactly on it.
            double ey = BalconyLength - EdgebandingWidth - Rebar4DistanceDown;

            // With FlangingType 2 the reported out lengths come from the _All values; otherwise
            // they equal the lengths used to place the ends.
            double spaceL1 = FlangingType == 2 ? Rebar4LeftLength_All : Rebar4LineLeftLength1;
            double spaceR1 = FlangingType == 2 ? Rebar4RightLength_All : Rebar4LineRightLength1;
            double spaceL2 = FlangingType == 2 ? Rebar4LeftLength_All : Rebar4LineLeftLength;
            double spaceR2 = FlangingType == 2 ? Rebar4RightLength_All : Rebar4LineRightLength;

            #region 上部受力筋
            // Example: Up1 0, space 150, ey 1000 gives the pair at 0, then bars at 150 through
            // 750, then 900 is moved to 875 and the loop stops; the bottom bar then lands at 1000.
            for (; y < ey; y += Rebar4Space)
            {
                // With a Rebar4Space above the tolerance, only the first pass matches. The later
                // offsets continue from Rebar4DistanceUp1, not from Rebar4DistanceUp2.
                if (y.IsAlmostEqualTo(Rebar4DistanceUp1, 0.00328))
                {
                    XYZ startPoint_1 = new XYZ(xL1, -y, z);
                    XYZ endPoint_1 = new XYZ(xR1, -y, z);

                    // Rebar4NoHooking1 0 hooks both ends, 2 only the start, 1 only the end, and
                    // any other value neither; each end's hook kind is 1 when Rebar4Angle1 is
                    // within 0.00328 of 90 and 2 otherwise.
                    BeePCChildEnt_BalconyRebar rebar_1 = new BeePCChildEnt_BalconyRebar(this, startPoint_1, endPoint_1, Rebar4Diameter1,
                                                            Rebar4NoHooking1 == 0 || Rebar4NoHooking1 == 2, Rebar4NoHooking1 == 0 || Rebar4NoHooking1 == 1,
                                                            Rebar4HookLineLeftLength1, Rebar4HookLineRightLength1,
                                                            Rebar4Angle1.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                                                            Rebar4Angle1.IsAlmostEqualTo(90, 0.00328) ? 1 : 2)
                    { StartOutLength = spaceL1, EndOutLength = spaceR1 };

                    // The bar is already constructed here, so type 2 or a visibility flag other
                    // than 1 only keeps it out of the list.
                    if (type != 2 && Rebar4Visible1 == 1)
                        list.Add(rebar_1);

                    XYZ startPoint_2 = new XYZ(xL1, -Rebar4DistanceUp2, z);
                    XYZ endPoint_2 = new XYZ(xR1, -Rebar4DistanceUp2, z);

                    BeePCChildEnt_BalconyRebar rebar_2 = new BeePCChildEnt_BalconyRebar(this, startPoint_2, endPoint_2, Rebar4Diameter1,
                                                            Rebar4NoHooking1 == 0 || Rebar4NoHooking1 == 2, Rebar4NoHooking1 == 0 || Rebar4NoHooking1 == 1,
                                                            Rebar4HookLineLeftLength1, Rebar4HookLineRightLength1,
                                                            Rebar4Angle1.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                                                            Rebar4Angle1.IsAlmostEqualTo(90, 0.00328) ? 1 : 2)
                    { StartOutLength = spaceL1, EndOutLength = spaceR1 };

                    if (type != 2 && Rebar4Visible2 == 1)
                        list.Add(rebar_2);
                }
                else
                {
                    bool flag = false;
                    // When the next step would reach ey, this bar moves back one space and then
                    // halfway to ey: at y 900 with space 150 and ey 1000 it becomes 750 + 250 / 2
                    // = 875.
                    if (y + Rebar4Space >= ey)
                    {
                        y -= Rebar4Space;
                        y += (ey - y) / 2;
                        flag = true;
                    }

                    XYZ startPoint = new XYZ(xL2, -y, z);
                    XYZ endPoint = new XYZ(xR2, -y, z);

                    BeePCChildEnt_BalconyRebar rebar = new BeePCChildEnt_BalconyRebar(this, startPoint, endPoint, Rebar4Diameter,
                                                            Rebar4NoHooking == 0 || Rebar4NoHooking == 2, Rebar4NoHooking == 0 || Rebar4NoHooking == 1,
                                                            Rebar4HookLineLeftLength, Rebar4HookLineRightLength,
                                                            Rebar4Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                                                            Rebar4Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : 2)
                    { StartOutLength = spaceL2, EndOutLength = spaceR2 };

                    // Type 1 leaves out every regular bar and the bottom bar, keeping only the
                    // first pair.
                    if (type != 1)
                        list.Add(rebar);

                    // Breaking here stops the altered y from being stepped again and re-tested.
                    if (flag)
                        break;
                }
            }

            #endregion

            #region 下部受力筋
            // Placed after the loop at ey in every case, so after a halved step the last span is
            // split evenly between the midpoint bar and this one.
            XYZ startPoint4 = new XYZ(xL2, -ey, z);
            XYZ endPoint4 = new XYZ(xR2, -ey, z);

            BeePCChildEnt_BalconyRebar rebar4 = new BeePCChildEnt_BalconyRebar(this, startPoint4, endPoint4, Rebar4Diameter,
                                                            Rebar4NoHooking == 0 || Rebar4NoHooking == 2, Rebar4NoHooking == 0 || Rebar4NoHooking == 1,
                                                            Rebar4HookLineLeftLength, Rebar4HookLineRightLength,
                                                            Rebar4Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                                                            Rebar4Angle.IsAlmostEqualTo(90, 0.00328) ? 1 : 2)
            { StartOutLength = spaceL2, EndOutLength = spaceR2 };

            if (type != 1)
                list.Add(rebar4);
            #endregion

            return list;
        }

        /// <summary>
        /// 获取边梁受力筋
        /// </summary>
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning()
        {
            // Returns both the default-list (top layer) bars and the other-list bars of the front
            // edge beam.
            return GetRebars_Edgebaning(0);
        }

        /// <summary>
        /// 获取两条受力筋边梁
        /// </summary>
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning_LeftRight()
        {
            // Left bars come first, then right; each side uses its own ID bases and adds nothing
            // when its visibility flag is 0.
            List<IBeePCChild_BalconyRebar> list = new List<IBeePCChild_BalconyRebar>();
            list.AddRange(GetRebars_Edgebaning_Left());
            list.AddRange(GetRebars_Edgebaning_Right());
            return list;
        }

        private IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning(int type)
        {
            // 构造边梁受力筋
            List<IBeePCChild_BalconyRebar> list = new List<IBeePCChild_BalconyRebar>();

            #region 构造方法
            // Maps one RebarEdgebandingEnt to a bar running along X across the slab width, and
            // writes the new bar's ID back onto the entity.
            Func<RebarEdgebandingEnt, IBeePCChild_BalconyRebar> getRebar = rebar =>
            {
                // These ends are measured from X = 0 and BalconyWidth, not from the cube extents.
                // The start reaches EdgebandingOutLength_LU into the left beam from its inner
                // face, and the end reaches EdgebandingOutLength_RD into the right beam.
                double x0 = EdgebandingWidthLeft - rebar.EdgebandingOutLength_LU;
                double x1 = BalconyWidth - EdgebandingWidthRight + rebar.EdgebandingOutLength_RD;
                // Y is the negated distance from GetDistance_Edge for the front group. Z lies the
                // beam height below the origin, shifted by -Q2 as the slab bars are.
                double y = -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, rebar);
                double z = -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, rebar) - Q2;

                XYZ startPoint_1 = new XYZ(x0, y, z);
                XYZ endPoint_1 = new XYZ(x1, y, z);

                // Each end is hooked when its angle is not exactly 0; the hook kind is 1 at about
                // 90 degrees and 2 otherwise.
                BeePCChildEnt_BalconyRebar rebar_1 = new BeePCChildEnt_BalconyRebar(this, startPoint_1, endPoint_1, rebar.EdgebandingDiameter,
                                                        rebar.EdgebandingAngle_LU != 0, rebar.EdgebandingAngle_RD != 0,
                                                        rebar.EdgebandingHookLineLength_LU, rebar.EdgebandingHookLineLength_RD,
                                                        rebar.EdgebandingAngle_LU.IsAlmostEqualTo(90, 0.00328) ? 1 : 2,
                                                        rebar.EdgebandingAngle_RD.IsAlmostEqualTo(90, 0.00328) ? 1 : 2);

                // This links the source entity to the bar built from it through the shared ID.
                rebar.ID = rebar_1.ID;
                rebar_1.StartOutLength = rebar.EdgebandingOutLength_LU;
                rebar_1.EndOutLength = rebar.EdgebandingOutLength_RD;

                return rebar_1;
            };
            #endregion

            #region 顶层边梁受力筋
            // The default list draws from base 250 and the other list from base 260.
            BeePCChildEnt_Base_HaveID.IDCreator = 250;

            foreach (var rebar in Edgebanding.Edgebanding.DefaultEdgebandingList)
            {
                // getRebar runs before the type check, so every entity in both lists gets its ID
                // written back even when its bar is not returned.
                var temp = getRebar(rebar);
                if (type != 2)
                    list.Add(temp);
            }
            #endregion

            #region 其他层边梁受力筋
            BeePCChildEnt_Base_HaveID.IDCreator = 260;

            foreach (var rebar in Edgebanding.Edgebanding.OtherEdgebandingList)
            {
                var temp = getRebar(rebar);
                if (type != 1)
                    list.Add(temp);
            }
            #endregion
            return list;

        }

        /// <summary>
        /// Builds the left beam's default list from ID base 300 and its other list from base 310.
        /// When RebarVisible_Left is 0 it returns at once and leaves IDCreator unchanged.
        /// </summary>
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning_Left(int type = 0)
        {
            // 构造左边边梁受力筋
            List<IBeePCChild_BalconyRebar> list = new List<IBeePCChild_BalconyRebar>();

            if (RebarVisible_Left.Equals(0))
                return list;

            #region 顶层边梁受力筋
            BeePCChildEnt_Base_HaveID.IDCreator = 300;

            // The 0 passed here selects the left side in the helper; it is not the type filter.
            var tempList1 = GetRebars_Edgebaning_LeftRight(0, Edgebanding.EdgebandingLeft.DefaultEdgebandingList);
            if (type != 2)
                list.AddRange(tempList1);
            #endregion

            #region 其他层边梁受力筋
            BeePCChildEnt_Base_HaveID.IDCreator = 310;

            var tempList2 = GetRebars_Edgebaning_LeftRight(0, Edgebanding.EdgebandingLeft.OtherEdgebandingList);
            if (type != 1)
                list.AddRange(tempList2);
            #endregion
            return list;
        }
        /// <summary>
        /// Mirrors the left version for the right beam, with ID bases 325 and 335 and side 1 in the
        /// helper.
        /// </summary>
        public IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning_Right(int type = 0)
        {
            // 构造右边边梁受力筋
            List<IBeePCChild_BalconyRebar> list = new List<IBeePCChild_BalconyRebar>();

            if (RebarVisible_Right.Equals(0))
                return list;

            #region 顶层边梁受力筋
            BeePCChildEnt_Base_HaveID.IDCreator = 325;

            var tempList1 = GetRebars_Edgebaning_LeftRight(1, Edgebanding.EdgebandingRight.DefaultEdgebandingList);
            if (type != 2)
                list.AddRange(tempList1);
            #endregion

            #region 其他层边梁受力筋
            BeePCChildEnt_Base_HaveID.IDCreator = 335;

            var tempList2 = GetRebars_Edgebaning_LeftRight(1, Edgebanding.EdgebandingRight.OtherEdgebandingList);
            if (type != 1)
                list.AddRange(tempList2);
            #endregion
            return list;

        }
        /// <summary>
        /// Lays each bar of edgelist along Y at a fixed X. A side of 0 picks the left group and
        /// left Q1 trims; any other value picks the right ones.
        /// </summary>
        private IEnumerable<IBeePCChild_BalconyRebar> GetRebars_Edgebaning_LeftRight(int type, List<RebarEdgebandingEnt> edgelist)
        {
            List<IBeePCChild_BalconyRebar> list = new List<IBeePCChild_BalconyRebar>();
            // The group must match edgelist: distances, heights and top-list membership are looked
            // up in it.
            RebarEdgebandingGroup edgegrp = type == 0 ? Edgebanding.EdgebandingLeft : Edgebanding.EdgebandingRight;
            double q1t = type == 0 ? Q1LeftTop : Q1RightTop;
            double q1b = type == 0 ? Q1LeftBottom : Q1RightBottom;

            var topList = edgegrp.TopEdgebandingList;

            #region 构造方法
            foreach (RebarEdgebandingEnt rebar in edgelist)
            {
                // Despite their names, y and x hold the start and end Y coordinates and z holds
                // the X coordinate. The start reaches EdgebandingOutLength_RD into the front beam
                // from its inner face at -BalconyLength + EdgebandingWidth.
                double y = -BalconyLength + EdgebandingWidth - rebar.EdgebandingOutLength_RD;
                // The end is trimmed by the top or bottom Q1 value, chosen by the bar's membership
                // in TopEdgebandingList. For example, YLength_End 0, LU 300 and Q1LeftTop 20 give
                // an end Y of 280.
                double x = Cube.YLength_End + rebar.EdgebandingOutLength_LU + (topList.Contains(rebar) ? -q1t : -q1b);
                double z = Edgebanding.GetDistance_Edge(edgegrp, rebar);
                double sz = -Edgebanding.GetEdgebanding_Height(edgegrp, rebar) - Q2;

                XYZ startPoint_1 = new XYZ(z, y, sz);
                XYZ endPoint_1 = new XYZ(z, x, sz);

                // The bar runs from the RD end to the LU end, so the start hook follows the RD
                // angle and the end hook the LU angle. An end is hooked when its angle differs
                // from 0 beyond the tolerance. An end type of 3 passes through as 3; otherwise the
                // kind is 1 near 90 degrees and 2 otherwise.
                BeePCChildEnt_BalconyRebar rebar_1 = new BeePCChildEnt_BalconyRebar(this, startPoint_1, endPoint_1, rebar.EdgebandingDiameter,
                                                        !rebar.EdgebandingAngle_RD.IsAlmostEqualTo(0, 0.00328)
                                                        , !rebar.EdgebandingAngle_LU.IsAlmostEqualTo(0, 0.00328)
                                                        , rebar.EdgebandingHookLineLength_RD, rebar.EdgebandingHookLineLength_LU
                                                        , rebar.EdgebandingEndType_RD == 3 ? 3 : (rebar.EdgebandingAngle_RD.IsAlmostEqualTo(90, 0.00328) ? 1 : 2)
                                                        , rebar.EdgebandingEndType_LU == 3 ? 3 : (rebar.EdgebandingAngle_LU.IsAlmostEqualTo(90, 0.00328) ? 1 : 2));
                rebar.ID = rebar_1.ID;
                rebar_1.StartOutLength = rebar.EdgebandingOutLength_RD;
                // The reported end out length carries the same Q1 trim as the end point, so the
                // example above reports 280.
                rebar_1.EndOutLength = rebar.EdgebandingOutLength_LU + (topList.Contains(rebar) ? -q1t : -q1b);
                list.Add(rebar_1);
            }
            #endregion

            return list;
        }
        /// <summary>
        /// Builds the left side beam's stirrups at Y = -BalconyLength + offset. Type != 2 adds
        /// closed stirrups (shape 1), each spanning the beam width inside cover. Type != 1 adds
        /// open stirrups (shape 2) reaching toward the cube top, but only when the left group has
        /// more than two rebar rows and BalconyType is 2. Returns an empty list, without touching
        /// IDCreator, when RebarVisible_Left is 0.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Beam> GetRebars_Hooping_Left(int type = 0)
        {
            List<IBeePCChild_Hooping_Beam> list = new List<IBeePCChild_Hooping_Beam>();
            if (RebarVisible_Left == 0)
                return list;

            double start = HoopingEdgeDownLeft;
            // Open-stirrup offsets start one HoopingDiameter after the closed ones, so each open
            // stirrup sits one bar diameter from its closed counterpart.
            double end = start + HoopingDiameter;
            // startUp is the last closed-stirrup offset, HoopingEdgeUpLeft short of the slab
            // length; a stirrup is always placed there after the loop.
            double startUp = BalconyLength - HoopingEdgeUpLeft;
            if (type != 2)
            {
                BeePCChildEnt_Base_HaveID.IDCreator = 350;

                // Example: start 50, space 100 and startUp 480 give stirrups at 50, 150, 250 and
                // 350. The pass at 450 becomes 350 + 130 / 2 = 415, and the final stirrup lands at
                // 480. If start is already at or past startUp, only the final stirrup is placed.
                while (start < startUp)
                {
                    bool flag = false;
                    if (start + HoopingSpace_Left >= startUp)
                    {
                        start -= HoopingSpace_Left;
                        start += (startUp - start) / 2;
                        flag = true;
                    }
                    // The corners are inset by cover plus half a diameter on X and at the bottom.
                    // The top Z is the beam height from GetEdgebanding1011Height plus the side and
                    // group height differences, with no inset. The hooks are 135 degrees with
                    // HoopingHookLineLength.
                    list.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter,
                         new XYZ(EdgebandingProtectThickness + HoopingDiameter / 2, -BalconyLength + start
                         , Cube.ZLength_Start + EdgebandingProtectThickness + HoopingDiameter / 2),
                         new XYZ(EdgebandingWidthLeft - EdgebandingProtectThickness - HoopingDiameter / 2, -BalconyLength + start,
                         Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.EdgebandingLeft) + EdgebandingHeightLeft_Diff + Edgebanding.EdgebandingLeft.EdgebandingDiff)),
                        1, 135, HoopingHookLineLength, false));

                    // start still advances on the flagged pass, but nothing reads it after the
                    // break.
                    start += HoopingSpace_Left;
                    if (flag)
                        break;
                }

                // This closing stirrup uses the same geometry at exactly startUp.
                list.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter,
                         new XYZ(EdgebandingProtectThickness + HoopingDiameter / 2, -BalconyLength + startUp
                         , Cube.ZLength_Start + EdgebandingProtectThickness + HoopingDiameter / 2),
                         new XYZ(EdgebandingWidthLeft - EdgebandingProtectThickness - HoopingDiameter / 2, -BalconyLength + startUp,
                         Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.EdgebandingLeft) + EdgebandingHeightLeft_Diff + Edgebanding.EdgebandingLeft.EdgebandingDiff)),
                        1, 135, HoopingHookLineLength, false));
            }

            if (type != 1)
            {
                BeePCChildEnt_Base_HaveID.IDCreator = 380;
                // Unless both conditions hold, a type other than 2 adds nothing beyond the closed
                // stirrups.
                if (Edgebanding.EdgebandingLeft.EdgebandingRebarRows > 2)
                {
                    if ((BalconyType == 2))
                    {
                        #region 构造底部箍筋
                        while (end < startUp)
                        {
                            bool flag = false;
                            if (end + HoopingSpace_Left >= startUp)
                            {
                                // The midpoint is taken on the offset less one step and one
                                // diameter, and the diameter is then added back. Example: diameter
                                // 10, space 100, startUp 480 and end 460 give 460 - 110 = 350,
                                // then 350 + 130 / 2 + 10 = 425.
                                end -= HoopingSpace_Left + HoopingDiameter;
                                end += (startUp - end) / 2 + HoopingDiameter;
                                flag = true;
                            }
                            // One end sits five diameters below the closed stirrups' top; the
                            // other is cover plus Q5 below the cube top (ZLength_End).
                            list.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter,
                                new XYZ(EdgebandingProtectThickness + HoopingDiameter / 2, -BalconyLength + end
                                , Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.EdgebandingLeft) + EdgebandingHeightLeft_Diff + Edgebanding.EdgebandingLeft.EdgebandingDiff) - 5 * HoopingDiameter),
                                 new XYZ(EdgebandingWidthLeft - EdgebandingProtectThickness - HoopingDiameter / 2, -BalconyLength + end,
                                 Cube.ZLength_End - EdgebandingProtectThickness - Q5 - HoopingDiameter / 2),
                                2, 135, HoopingHookLineLength_Up, true));
                            // Steps by HoopingSpace_Up_Left (twice HoopingSpace_Left) while the
                            // halving above uses HoopingSpace_Left, as the centre stirrups do.
                            end += HoopingSpace_Up_Left;
                            if (flag)
                                break;
                        }
                        #endregion

                        #region 构造顶部弯钩箍筋（弯钩朝上）
                        // The last open stirrup sits one diameter past startUp, beside the final
                        // closed stirrup. startUp changes only here, after the closed stirrups are
                        // built.
                        startUp += HoopingDiameter;
                        // Uses the same shape, hook length and end heights as the loop's open
                        // stirrups.
                        list.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter,
                                new XYZ(EdgebandingProtectThickness + HoopingDiameter / 2, -BalconyLength + startUp
                                , Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.EdgebandingLeft) + EdgebandingHeightLeft_Diff + Edgebanding.EdgebandingLeft.EdgebandingDiff) - 5 * HoopingDiameter),
                                 new XYZ(EdgebandingWidthLeft - EdgebandingProtectThickness - HoopingDiameter / 2, -BalconyLength + startUp,
                                 Cube.ZLength_End - EdgebandingProtectThickness - Q5 - HoopingDiameter / 2),
                                2, 135, HoopingHookLineLength_Up, true));
                        #endregion
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Mirrors the left version on the right beam. X runs from BalconyWidth -
        /// EdgebandingWidthRight plus cover and half a diameter to BalconyWidth less the same
        /// inset. It uses the right spacing, edges and heights, and ID bases 410 for closed and 440
        /// for open stirrups.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Beam> GetRebars_Hooping_Right(int type = 0)
        {
            List<IBeePCChild_Hooping_Beam> list = new List<IBeePCChild_Hooping_Beam>();
            if (RebarVisible_Right == 0)
                return list;

            double start = HoopingEdgeDownRight;
            double end = start + HoopingDiameter;
            double startUp = BalconyLength - HoopingEdgeUpRight;
            if (type != 2)
            {
                BeePCChildEnt_Base_HaveID.IDCreator = 410;

                #region 构造闭合箍筋
                while (start < startUp)
                {
                    bool flag = false;
                    // Same halving as on the left: at start 450 with space 100 and startUp 480,
                    // the stirrup moves to 415.
                    if (start + this.HoopingSpace_Right >= startUp)
                    {
                        start -= this.HoopingSpace_Right;
                        start += (startUp - start) / 2;
                        flag = true;
                    }
                    // 箍筋绘制
                    list.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter,
                         new XYZ(BalconyWidth - EdgebandingWidthRight + EdgebandingProtectThickness + HoopingDiameter / 2, -BalconyLength + start
                         , Cube.ZLength_Start + EdgebandingProtectThickness + HoopingDiameter / 2),
                         new XYZ(BalconyWidth - EdgebandingProtectThickness - HoopingDiameter / 2,
                         -BalconyLength + start, Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.EdgebandingRight) + EdgebandingHeightRight_Diff + Edgebanding.EdgebandingRight.EdgebandingDiff)),
                        1, 135, HoopingHookLineLength, false));
                    start += HoopingSpace_Right;
                    if (flag)
                        break;
                }

                // 构造最终闭合箍筋
                list.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter,
                         new XYZ(BalconyWidth - EdgebandingWidthRight + EdgebandingProtectThickness + HoopingDiameter / 2, -BalconyLength + startUp
                         , Cube.ZLength_Start + EdgebandingProtectThickness + HoopingDiameter / 2),
                         new XYZ(BalconyWidth - EdgebandingProtectThickness - HoopingDiameter / 2,
                         -BalconyLength + startUp, Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.EdgebandingRight) + EdgebandingHeightRight_Diff + Edgebanding.EdgebandingRight.EdgebandingDiff)),
                        1, 135, HoopingHookLineLength, false));
                #endregion
            }

            if (type != 1)
            {
                BeePCChildEnt_Base_HaveID.IDCreator = 440;
                if (Edgebanding.EdgebandingRight.EdgebandingRebarRows > 2)
                {
                    if (BalconyType == 2)
                    {
                        #region 构造底部箍筋
                        while (end < startUp)
                        {
                            bool flag = false;
                            if (end + HoopingSpace_Right >= startUp)
                            {
                                // Halving again works one diameter back and then restores it, so
                                // the last open stirrup stays one diameter off the halved offset.
                                end -= HoopingSpace_Right + HoopingDiameter;
                                end += (startUp - end) / 2 + HoopingDiameter;
                                flag = true;
                            }
                            list.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter,
                                new XYZ(BalconyWidth - EdgebandingWidthRight + EdgebandingProtectThickness + HoopingDiameter / 2, -BalconyLength + end
                                , Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.EdgebandingRight) + EdgebandingHeightRight_Diff + Edgebanding.EdgebandingRight.EdgebandingDiff) - 5 * HoopingDiameter),
                                 new XYZ(BalconyWidth - EdgebandingProtectThickness - HoopingDiameter / 2, -BalconyLength + end,
                                 Cube.ZLength_End - EdgebandingProtectThickness - Q5 - HoopingDiameter / 2),
                                2, 135, HoopingHookLineLength_Up, true));
                            // Steps by HoopingSpace_Up_Right, while the halving test above uses
                            // HoopingSpace_Right, as on the left side.
                            end += HoopingSpace_Up_Right;
                            if (flag)
                                break;
                        }
                        #endregion

                        #region 构造顶部弯钩箍筋（弯钩朝上）
                        // Moves one diameter past the final closed stirrup, as on the left.
                        startUp += HoopingDiameter;
                        list.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter,
                                new XYZ(BalconyWidth - EdgebandingWidthRight + EdgebandingProtectThickness + HoopingDiameter / 2, -BalconyLength + startUp
                                , Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.EdgebandingRight) + EdgebandingHeightRight_Diff + Edgebanding.EdgebandingRight.EdgebandingDiff) - 5 * HoopingDiameter),
                                 new XYZ(BalconyWidth - EdgebandingProtectThickness - HoopingDiameter / 2, -BalconyLength + startUp,
                                 Cube.ZLength_End - EdgebandingProtectThickness - Q5 - HoopingDiameter / 2),
                                2, 135, HoopingHookLineLength_Up, true));
                        #endregion
                    }
                }
            }

            // Closed stirrups come first in increasing offset order, then the open ones, then the
            // top hooked stirrup.
            return list;
        }
        #endregion
    }
}

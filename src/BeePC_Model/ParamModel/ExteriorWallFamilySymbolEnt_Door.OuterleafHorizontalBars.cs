/*
 * Builds the bar geometry for an exterior wall panel with two openings, left and right. It
 * produces vertical 3c bars under each opening, horizontal 3e bars at each opening, and the
 * horizontal and vertical bars of the outer leaf, which lies beyond the insulation. Each generator
 * sets the shared static BeePCChildEnt_Base_HaveID.IDCreator to its own base number before it
 * creates any bar. Spacing follows one rule throughout: fit whole spaces into the clear length,
 * then merge any remainder with the last space and split it into two equal gaps. The outer-leaf
 * horizontal parts share one row layout and differ only in a callback that trims each full-width
 * row around the openings or drops it.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Windows.Controls;
using System.Windows;
using BeePC_ResourceLibrary;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region IBeePCHost_Wall
        /// <summary>
        /// Lays vertical 3c bars across the clear width of the left opening, from RebarV_3ca1_Left
        /// inside its left edge to RebarV_3ca2_Left inside its right edge, and from just above the
        /// panel bottom up to just below Hole_Location_Left. type picks the faces: 0 gives a bar on
        /// both faces at each position, 1 only the face-1 bars and 2 only the face-2 bars; any
        /// other value behaves like 0. Returns an empty list when the opening's location or width
        /// is within 0.00328 of zero.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3c_Left(int type = 0)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1050;
            List<BeePCChildEnt_RebarV_Wall> results = new List<BeePCChildEnt_RebarV_Wall>();
            if (CommonExpand.IsAlmostEqualTo(Hole_Location_Left, 0, 0.00328) || CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0, 0.00328))
            {
                return results;
            }
            var realWidth = Hole_Width_Left - RebarV_3ca1_Left - RebarV_3ca2_Left;
            // Example with realWidth 1000 and space 300: num1 is 3 with remainder 100. The branch
            // below makes num1 2 and num2 (100 + 300) / 2 = 200, so bars sit at offsets 0, 300,
            // 600 and 800, and the end bar at 1000, giving gaps of 300, 300, 200 and 200.
            var num1 = Math.Floor(realWidth / RebarV_3c_Space_Left);
            var num2 = realWidth - num1 * RebarV_3c_Space_Left;
            if (!CommonExpand.IsAlmostEqualTo(num2, 0, 0.00328))
            {
                // With at least one whole space, the last space and the remainder are merged and
                // halved, so the final two gaps are equal and each is shorter than a full space.
                if (num1 > 0)
                {
                    num1 = num1 - 1;
                    num2 = (num2 + RebarV_3c_Space_Left) / 2;
                }
                else
                {
                    // Clear width shorter than one space: only the bar at startX and the end bar
                    // are placed. For example, realWidth 200 with space 300 gives offsets 0 and
                    // 200.
                    num2 = 0;
                }
            }
            else
            {
                // Exact fit: one space is dropped because the last position coincides with endX,
                // which is added after the loop. realWidth 900 with space 300 gives loop offsets
                // 0, 300 and 600 and the end bar at 900.
                num1 = num1 - 1;
            }
            // Bar centrelines are set in from each face by the cover, the 1G diameter, the 3e
            // diameter when 3e is visible (otherwise the 3f diameter) and half the 3c diameter.
            // point1X and point2X are passed as the Y coordinate of the bars.
            var point1X = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter + (RebarH_3e_IsVisible == 1 ? RebarH_3e_Diameter : RebarH_3f_Diameter) + RebarV_3c_Diameter / 2;
            var point2X = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter - (RebarH_3e_IsVisible == 1 ? RebarH_3e_Diameter : RebarH_3f_Diameter) - RebarV_3c_Diameter / 2;
            // Face-1 bars run from cover + 4 diameters up to Hole_Location_Left - cover - 3
            // diameters, and face-2 bars from cover + 3 up to Hole_Location_Left - cover - 4. Both
            // have the same length, but their ends are shifted by one diameter between faces.
            var point1Z = Cube.ZLength_Start + Protect_Thickness + 1.5 * RebarV_3c_Diameter + 2.5 * RebarV_3c_Diameter;
            var point2Z = Cube.ZLength_Start + Hole_Location_Left - Protect_Thickness - 0.5 * RebarV_3c_Diameter - 2.5 * RebarV_3c_Diameter;
            var point3Z = Cube.ZLength_Start + Protect_Thickness + 0.5 * RebarV_3c_Diameter + 2.5 * RebarV_3c_Diameter;
            var point4Z = Cube.ZLength_Start + Hole_Location_Left - Protect_Thickness - 1.5 * RebarV_3c_Diameter - 2.5 * RebarV_3c_Diameter;
            // startX + realWidth equals endX, so the loop and the end bar together span the full
            // clear width.
            var startX = Cube.XLength_Start + Width_Left + Hole_X1 + RebarV_3ca1_Left;
            for (int i = 0; i <= num1; i++)
            {
                var x = startX + i * RebarV_3c_Space_Left;
                if (type != 2)
                {
                    // Face-1 bars take 1 and face-2 bars take 2 as the argument after the end
                    // point; both use the 3c hook length and BothendsType 1.
                    results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(x, point1X, point1Z), new XYZ(x, point1X, point2Z), 1, RebarV_3c_HookLineLength) { BothendsType = 1 });
                }
                if (type != 1)
                {
                    results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(x, point2X, point3Z), new XYZ(x, point2X, point4Z), 2, RebarV_3c_HookLineLength) { BothendsType = 1 });
                }
            }
            // The extra bar closes the loop's last gap at the halved distance num2. After the
            // branch above, num2 is zero whenever no split was made, so this bar appears only in
            // the split case.
            if (!CommonExpand.IsAlmostEqualTo(num2, 0, 0.00328))
            {
                var x = startX + num1 * RebarV_3c_Space_Left + num2;
                if (type != 2)
                {
                    results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(x, point1X, point1Z), new XYZ(x, point1X, point2Z), 1, RebarV_3c_HookLineLength) { BothendsType = 1 });
                }
                if (type != 1)
                {
                    results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(x, point2X, point3Z), new XYZ(x, point2X, point4Z), 2, RebarV_3c_HookLineLength) { BothendsType = 1 });
                }
            }
            var endX = Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left - RebarV_3ca2_Left;
            if (type != 2)
            {
                results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(endX, point1X, point1Z), new XYZ(endX, point1X, point2Z), 1, RebarV_3c_HookLineLength) { BothendsType = 1 });
            }
            if (type != 1)
            {
                results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(endX, point2X, point3Z), new XYZ(endX, point2X, point4Z), 2, RebarV_3c_HookLineLength) { BothendsType = 1 });
            }
            return results;
        }

        /// <summary>
        /// Mirror of GetRebarVs_3c_Left for the right opening, which is located from the far end of
        /// the wall: it spans from Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right to
        /// Width_Wall - Width_Right - Hole_X2, measured from Cube.XLength_Start. The spacing, face
        /// selection by type and Z extents match the left side, using Hole_Location_Right and the
        /// _Right values; IDs start from 1100.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3c_Right(int type = 0)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1100;
            List<BeePCChildEnt_RebarV_Wall> results = new List<BeePCChildEnt_RebarV_Wall>();
            if (CommonExpand.IsAlmostEqualTo(Hole_Location_Right, 0, 0.00328) || CommonExpand.IsAlmostEqualTo(Hole_Width_Right, 0, 0.00328))
            {
                return results;
            }
            var realWidth = Hole_Width_Right - RebarV_3ca1_Right - RebarV_3ca2_Right;
            var num1 = Math.Floor(realWidth / RebarV_3c_Space_Right);
            var num2 = realWidth - num1 * RebarV_3c_Space_Right;
            if (!CommonExpand.IsAlmostEqualTo(num2, 0, 0.00328))
            {
                if (num1 > 0)
                {
                    num1 = num1 - 1;
                    num2 = (num2 + RebarV_3c_Space_Right) / 2;
                }
                else
                {
                    num2 = 0;
                }
            }
            else
            {
                num1 = num1 - 1;
            }
            var point1X = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter + (RebarH_3e_IsVisible == 1 ? RebarH_3e_Diameter : RebarH_3f_Diameter) + RebarV_3c_Diameter / 2;
            var point2X = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter - (RebarH_3e_IsVisible == 1 ? RebarH_3e_Diameter : RebarH_3f_Diameter) - RebarV_3c_Diameter / 2;
            var point1Z = Cube.ZLength_Start + Protect_Thickness + 1.5 * RebarV_3c_Diameter + 2.5 * RebarV_3c_Diameter;
            var point2Z = Cube.ZLength_Start + Hole_Location_Right - Protect_Thickness - 0.5 * RebarV_3c_Diameter - 2.5 * RebarV_3c_Diameter;
            var point3Z = Cube.ZLength_Start + Protect_Thickness + 0.5 * RebarV_3c_Diameter + 2.5 * RebarV_3c_Diameter;
            var point4Z = Cube.ZLength_Start + Hole_Location_Right - Protect_Thickness - 1.5 * RebarV_3c_Diameter - 2.5 * RebarV_3c_Diameter;
            // This is the left end of the right opening plus RebarV_3ca1_Right; endX below is its
            // right end minus RebarV_3ca2_Right.
            var startX = Cube.XLength_Start + Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + RebarV_3ca1_Right;
            for (int i = 0; i <= num1; i++)
            {
                var x = startX + i * RebarV_3c_Space_Right;
                if (type != 2)
                {
                    results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(x, point1X, point1Z), new XYZ(x, point1X, point2Z), 1, RebarV_3c_HookLineLength) { BothendsType = 1 });
                }
                if (type != 1)
                {
                    results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(x, point2X, point3Z), new XYZ(x, point2X, point4Z), 2, RebarV_3c_HookLineLength) { BothendsType = 1 });
                }
            }
            if (!CommonExpand.IsAlmostEqualTo(num2, 0, 0.00328))
            {
                var x = startX + num1 * RebarV_3c_Space_Right + num2;
                if (type != 2)
                {
                    results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(x, point1X, point1Z), new XYZ(x, point1X, point2Z), 1, RebarV_3c_HookLineLength) { BothendsType = 1 });
                }
                if (type != 1)
                {
                    results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(x, point2X, point3Z), new XYZ(x, point2X, point4Z), 2, RebarV_3c_HookLineLength) { BothendsType = 1 });
                }
            }
            var endX = Cube.XLength_Start + Width_Wall - Width_Right - Hole_X2 - RebarV_3ca2_Right;
            if (type != 2)
            {
                results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(endX, point1X, point1Z), new XYZ(endX, point1X, point2Z), 1, RebarV_3c_HookLineLength) { BothendsType = 1 });
            }
            if (type != 1)
            {
                results.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3c_Diameter, new XYZ(endX, point2X, point3Z), new XYZ(endX, point2X, point4Z), 2, RebarV_3c_HookLineLength) { BothendsType = 1 });
            }
            return results;
        }

        /// <summary>
        /// Combines the 3e bars of both openings, left first. When RebarH_3e_IsVisible is 0 nothing
        /// is built; each side method also makes the same check.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3es()
        {
            List<IBeePCChild_RebarH_Wall> results = new List<IBeePCChild_RebarH_Wall>();
            if (RebarH_3e_IsVisible == 0)
            {
                return results;
            }
            results.AddRange(GetRebarHs_3e_Left());
            results.AddRange(GetRebarHs_3e_Right());
            return results;
        }

        /// <summary>
        /// Builds one straight 3e bar on each face at the left opening, at RebarH_3e_Location_Left
        /// below Hole_Location_Left. Each bar reaches RebarH_3eLeft_Outlength_Left past the
        /// opening's left edge and RebarH_3eLeft_Outlength_Right past its right edge.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3e_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1150;
            List<BeePCChildEnt_RebarH_Wall> results = new List<BeePCChildEnt_RebarH_Wall>();
            // When both openings share a location (within 0.00328), the left pair is skipped. In
            // that case GetRebarHs_3e_Right starts its bars at the left opening, so a single pair
            // covers both.
            if (RebarH_3e_IsVisible == 0 || Hole_Location_Left == 0 || Hole_Width_Left == 0 || CommonExpand.IsAlmostEqualTo(Hole_Location_Left, Hole_Location_Right, 0.00328))
            {
                return results;
            }
            // Face offsets are the cover plus the 1G diameter plus half the 3e diameter. point1X
            // and point2X become the Y coordinate, while point1Y and point2Y become the X
            // coordinate.
            var point1X = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter + RebarH_3e_Diameter / 2;
            var point2X = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter - RebarH_3e_Diameter / 2;
            var point1Y = Width_Left + Hole_X1 - RebarH_3eLeft_Outlength_Left;
            var point2Y = Width_Left + Hole_X1 + Hole_Width_Left + RebarH_3eLeft_Outlength_Right;
            var point1Z = Cube.ZLength_Start + Hole_Location_Left - RebarH_3e_Location_Left;
            results.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3e_Diameter, new XYZ(point1Y, point1X, point1Z), new XYZ(point2Y, point1X, point1Z), null, null, RebarH_3eLeft_Outlength_LeftProperty, RebarH_3eLeft_Outlength_RightProperty, null, null));
            results.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3e_Diameter, new XYZ(point1Y, point2X, point1Z), new XYZ(point2Y, point2X, point1Z), null, null, RebarH_3eLeft_Outlength_LeftProperty, RebarH_3eLeft_Outlength_RightProperty, null, null));
            return results;
        }

        /// <summary>
        /// Builds the 3e pair at the right opening, at RebarH_3e_Location_Right below
        /// Hole_Location_Right, ending RebarH_3eRight_Outlength_Right past the opening's right
        /// edge; IDs start from 1175.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3e_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1175;
            List<BeePCChildEnt_RebarH_Wall> results = new List<BeePCChildEnt_RebarH_Wall>();
            if (RebarH_3e_IsVisible == 0 || Hole_Location_Right == 0 || Hole_Width_Right == 0)
            {
                return results;
            }
            var point1X = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter + RebarH_3e_Diameter / 2;
            var point2X = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter - RebarH_3e_Diameter / 2;
            // When both openings share a location and the left one has nonzero width and location,
            // the bars start RebarH_3eLeft_Outlength_Left before the left opening, so one bar runs
            // over both openings. Otherwise they start RebarH_3eRight_Outlength_Left before the
            // right opening.
            var point1Y = (CommonExpand.IsAlmostEqualTo(Hole_Location_Left, Hole_Location_Right, 0.00328) && !CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0, 0.00328) && !CommonExpand.IsAlmostEqualTo(Hole_Location_Left, 0, 0.00328)) ? Width_Left + Hole_X1 - RebarH_3eLeft_Outlength_Left : Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right - RebarH_3eRight_Outlength_Left;
            var point2Y = Width_Wall - Width_Right - Hole_X2 + RebarH_3eRight_Outlength_Right;
            var point1Z = Cube.ZLength_Start + Hole_Location_Right - RebarH_3e_Location_Right;
            results.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3e_Diameter, new XYZ(point1Y, point1X, point1Z), new XYZ(point2Y, point1X, point1Z), null, null, RebarH_3eRight_Outlength_LeftProperty, RebarH_3eRight_Outlength_RightProperty, null, null));
            results.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3e_Diameter, new XYZ(point1Y, point2X, point1Z), new XYZ(point2Y, point2X, point1Z), null, null, RebarH_3eRight_Outlength_LeftProperty, RebarH_3eRight_Outlength_RightProperty, null, null));
            return results;
        }
        
        #endregion

        #region IBeePCHost_ExteriorWall_Door
        #region Outerleaf_Rebar
        /// <summary>
        /// Collects the outer-leaf horizontal bars in the order top, bottom, left, right, center;
        /// each part sets its own ID base before building.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_Hs()
        {
            List<IBeePCChild_Rebar> results = new List<IBeePCChild_Rebar>();
            results.AddRange(GetOuterleafRebar_H_Top());
            results.AddRange(GetOuterleafRebar_H_Bottom());
            results.AddRange(GetOuterleafRebar_H_Left());
            results.AddRange(GetOuterleafRebar_H_Right());
            results.AddRange(GetOuterleafRebar_H_Center());
            return results;
        }

        /// <summary>
        /// Keeps full-width rows strictly above Height_Wall - BeamHeight (measured from
        /// ZLength_Start) plus half a bar diameter and the outer-leaf cover. The left and right
        /// filters use &lt;= at this level, so a row exactly on it goes to them and not here.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_H_Top()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1200;
            return GetOuterleafRebarH((xyz1, xyz2) =>
            {
                if (xyz1.Z > Cube.ZLength_Start + Height_Wall - BeamHeight + Outerleaf_HDiameter / 2 + Outerleaf_ProtectThickness)
                {
                    return new XYZ[] { xyz1, xyz2 };
                }
                return null;
            });
        }

        /// <summary>
        /// Keeps full-width rows strictly below the lower of the two opening locations, less half a
        /// bar diameter and the cover. The left filter starts with &gt;= at the same level, so no
        /// row falls in both.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_H_Bottom()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1250;
            return GetOuterleafRebarH((xyz1, xyz2) =>
            {
                if (xyz1.Z < Cube.ZLength_Start + Math.Min(Hole_Location_Left, Hole_Location_Right) - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                {
                    return new XYZ[] { xyz1, xyz2 };
                }
                return null;
            });
        }

        /// <summary>
        /// For rows between the bottom and top bands, returns the part from the leaf's left end to
        /// cover short of an opening. Example with both widths nonzero, Hole_Location_Left 900 and
        /// Hole_Location_Right 600, ignoring the margin: a row at 700 lies below the left opening,
        /// so it runs on to the right opening, while a row at 1000 stops at the left opening.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_H_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1300;
            return GetOuterleafRebarH((xyz1, xyz2) =>
            {
                if (xyz1.Z <= Cube.ZLength_Start + Height_Wall - BeamHeight + Outerleaf_HDiameter / 2 + Outerleaf_ProtectThickness &&
                    xyz1.Z >= Cube.ZLength_Start + Math.Min(Hole_Location_Left, Hole_Location_Right) - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                {
                    // When Hole_Width_Left is near zero, rows at or above the right opening's
                    // level also end at Width_Left + Hole_X1 less the cover.
                    if ((CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0, 0.00328) && xyz1.Z >= Cube.ZLength_Start + Hole_Location_Right - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness) ||
                        xyz1.Z >= Cube.ZLength_Start + Hole_Location_Left - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                    {
                        return new XYZ[] { xyz1, new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 - Outerleaf_ProtectThickness, xyz2.Y, xyz2.Z) };
                    }
                    else if (xyz1.Z >= Cube.ZLength_Start + Hole_Location_Right - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                    {
                        return new XYZ[] { xyz1, new XYZ(Cube.XLength_Start + Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right - Outerleaf_ProtectThickness, xyz2.Y, xyz2.Z) };
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            });
        }

        /// <summary>
        /// Returns the part from cover past an opening's right edge to the leaf's right end, for
        /// rows at or below the top level. Rows at or above the right opening's location start
        /// after the right opening.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_H_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1350;
            return GetOuterleafRebarH((xyz1, xyz2) =>
            {
                if (xyz1.Z <= Cube.ZLength_Start + Height_Wall - BeamHeight + Outerleaf_HDiameter / 2 + Outerleaf_ProtectThickness)
                {
                    if (xyz1.Z >= Cube.ZLength_Start + Hole_Location_Right - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                    {
                        return new XYZ[] { new XYZ(Cube.XLength_Start + Width_Wall - Width_Right - Hole_X2 + Outerleaf_ProtectThickness, xyz1.Y, xyz1.Z), xyz2 };
                    }
                    else if (!CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0, 0.00328))
                    {
                        // Rows below the right opening but at or above the left one start after
                        // the left opening; all other rows return null.
                        if (xyz1.Z >= Cube.ZLength_Start + Hole_Location_Left - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                        {
                            return new XYZ[] { new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left + Outerleaf_ProtectThickness, xyz1.Y, xyz1.Z), xyz2 };
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            });
        }

        /// <summary>
        /// Adds the piece between the two openings, from cover past the left opening's right edge
        /// to cover short of the right opening's left edge. It applies only when both widths are
        /// nonzero.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_H_Center()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1400;
            return GetOuterleafRebarH((xyz1, xyz2) =>
            {
                if (CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0, 0.00328) || CommonExpand.IsAlmostEqualTo(Hole_Width_Right, 0, 0.00328))
                {
                    return null;
                }
                var hole_Height = Math.Min(Hole_Height_Left, Hole_Height_Right);
                // The band runs from the top level down by the smaller of Hole_Height_Left and
                // Hole_Height_Right, each bound widened by half a bar diameter plus the cover.
                if (xyz1.Z <= Cube.ZLength_Start + Height_Wall - BeamHeight + Outerleaf_HDiameter / 2 + Outerleaf_ProtectThickness &&
                    xyz1.Z >= Cube.ZLength_Start + Height_Wall - BeamHeight - hole_Height - Outerleaf_HDiameter / 2 - Outerleaf_ProtectThickness)
                {
                    return new XYZ[] { new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left + Outerleaf_ProtectThickness, xyz1.Y, xyz1.Z),
                        new XYZ(Cube.XLength_Start + Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right - Outerleaf_ProtectThickness, xyz2.Y, xyz2.Z) };
                }
                return null;
            });
        }

        /// <summary>
        /// Lays the outer-leaf horizontal rows from the top down and passes each row's full-width
        /// end points to ChangedPoints. The callback returns the two end points to use, or null to
        /// skip the row. Both points share Y and Z and differ only in X, which is why the filters
        /// test only xyz1.Z.
        /// </summary>
        private List<IBeePCChild_Rebar> GetOuterleafRebarH(Func<XYZ, XYZ, XYZ[]> ChangedPoints)
        {
            List<IBeePCChild_Rebar> results = new List<IBeePCChild_Rebar>();

            var realHeight = OuterleafHeight - Outerleaf_a1 - Outerleaf_a2;
            var num11 = Math.Floor(realHeight / Outerleaf_HSpace);
            var num21 = realHeight - num11 * Outerleaf_HSpace;
            // As for the 3c bars, an exact fit drops one space, because the bottom row pointZ2 is
            // added separately below, realHeight under the top row.
            if (!CommonExpand.IsAlmostEqualTo(num21, 0, 0.00328))
            {
                if (num11 > 0)
                {
                    num11 = num11 - 1;
                    num21 = (num21 + Outerleaf_HSpace) / 2;
                }
                else
                {
                    num21 = 0;
                }
            }
            else
            {
                num11 = num11 - 1;
            }

            // Full-width row ends: the leaf overhangs the cube by Outerleaf_OutLeft and
            // Outerleaf_OutRight, less the outer-leaf cover at each end.
            var pointL = Cube.XLength_Start - Outerleaf_OutLeft + Outerleaf_ProtectThickness;
            var pointR = Cube.XLength_End + Outerleaf_OutRight - Outerleaf_ProtectThickness;
            // Row depth is the outer face of the leaf, beyond KeepWarm_Thickness and
            // Outerleaf_Thickness, less one vertical-bar diameter and half a horizontal-bar
            // diameter.
            var pointY = Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness - Outerleaf_VDiameter - Outerleaf_HDiameter / 2;
            // The top row sits Outerleaf_a1 below the leaf top, which is Outerleaf_OutUp above the
            // cube less Qikou_HeightUp; later rows step down by Outerleaf_HSpace.
            var pointZ1 = Cube.ZLength_End + Outerleaf_OutUp - Qikou_HeightUp - Outerleaf_a1;
            for (int i = 0; i <= num11; i++)
            {
                var pointZ = pointZ1 - i * Outerleaf_HSpace;
                var point = ChangedPoints(new XYZ(pointL, pointY, pointZ), new XYZ(pointR, pointY, pointZ));
                if (point != null)
                {
                    // Each row the filter keeps becomes a bar of Outerleaf_HDiameter between the
                    // returned points.
                    results.Add(new BeePCChildEnt_Rebar(this, Outerleaf_HDiameter, point[0], point[1]));
                }
            }
            if (!CommonExpand.IsAlmostEqualTo(num21, 0, 0.00328))
            {
                // The split remainder row sits num21 below the last loop row, so the last two gaps
                // above the bottom row are equal.
                var pointZ = pointZ1 - num11 * Outerleaf_HSpace - num21;
                var point = ChangedPoints(new XYZ(pointL, pointY, pointZ), new XYZ(pointR, pointY, pointZ));
                if (point != null)
                {
                    results.Add(new BeePCChildEnt_Rebar(this, Outerleaf_HDiameter, point[0], point[1]));
                }
            }
            // The bottom row, Outerleaf_a2 above the leaf bottom, is always offered to the filter,
            // even when the loop produced no rows.
            var pointZ2 = Cube.ZLength_Start - Outerleaf_OutDown - Qikou_HeightDown + Outerleaf_a2;
            var point2 = ChangedPoints(new XYZ(pointL, pointY, pointZ2), new XYZ(pointR, pointY, pointZ2));
            if (point2 != null)
            {
                results.Add(new BeePCChildEnt_Rebar(this, Outerleaf_HDiameter, point2[0], point2[1]));
            }
            return results;
        }

        /// <summary>
        /// Collects the outer-leaf vertical bars in the order top, bottom, left, right, center.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_Vs()
        {
            List<IBeePCChild_Rebar> results = new List<IBeePCChild_Rebar>();
            results.AddRange(GetOuterleafRebar_V_Top());
            results.AddRange(GetOuterleafRebar_V_Bottom());
            results.AddRange(GetOuterleafRebar_V_Left());
            results.AddRange(GetOuterleafRebar_V_Right());
            results.AddRange(GetOuterleafRebar_V_Center());
            return results;
        }

        /// <summary>
        /// Keeps only vertical bars whose X lies over an opening of nonzero width, widened on each
        /// side by half a vertical-bar diameter plus the cover. It moves their start up to cover
        /// above Height_Wall - BeamHeight and keeps the end point. Here the right opening's edges
        /// are measured back from Cube.XLength_End.
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafRebar_V_Top()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1450;
            return GetOuterleafRebarV((xyz1, xyz2) =>
            {
                if ((!CommonExpand.IsAlmostEqualTo(Hole_Width_Left, 0, 0.00328) && xyz1.X >= Cube.XLength_Start + Width_Left + Hole_X1 - Outerleaf_VDiameter / 2 - Outerleaf_ProtectThickness &&
                xyz1.X <= Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left + Outerleaf_VDiameter / 2 + Outerleaf_ProtectThickness) ||
                (!CommonExpand.IsAlmostEqualTo(Hole_Width_Right, 0, 0.00328) && xyz1.X <= Cube.XLength_End - Width_Right - Hole_X2 + Outerleaf_VDiameter / 2 + Outerleaf_ProtectThickness &&
                xyz1.X >= Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right - Outerleaf_VDiameter / 2 - Outerleaf_ProtectThickness))
                {
                    return new XYZ[] { new XYZ(xyz1.X, xyz1.Y, Cube.ZLength_Start + Height_Wall - BeamHeight + Outerleaf_ProtectThickness), xyz2 };
                }
                return null;
            });
        }
        #endregion
        #endregion
    }
}

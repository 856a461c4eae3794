/*
 * Builds the reinforcement bars around the openings of a door exterior wall panel: horizontal bars
 * across the centre opening, vertical bars over the left, right and centre openings, and
 * horizontal bars beside the openings and across the height difference between the two side
 * openings. Each generator divides a band (a length minus two end offsets) by a fixed spacing, and
 * when a remainder is left it drops one full space and splits remainder plus space into two equal
 * gaps. Bars come in pairs near the Cube's Y start and end faces, filtered by type: 1 keeps only
 * the start-face bar, 2 only the end-face bar, any other value both. Every generator first writes
 * its own base value into the shared static BeePCChildEnt_Base_HaveID.IDCreator, and the aggregate
 * methods concatenate generators in a fixed order with the default type.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 族名_门 实体部分
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door, IBeam_Host
    {
        #region 洞口中央纵筋
        /// <summary>
        /// 洞口中央纵筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar> GetRebarHs_3g_Center(int type = 0)
        {
            // Resets the shared static IDCreator to this generator's base of 750 before any child
            // is constructed; the other generators below use 800, 850, 900, 950 and 1000.
            BeePCChildEnt_Base_HaveID.IDCreator = 750;
            List<BeePCChildEnt_Rebar> rebarHs_3g_Center = new List<BeePCChildEnt_Rebar>();
            // No centre opening means an empty list, returned after IDCreator has already been
            // reset.
            if (Hole_Width_Center.IsAlmostEqualTo(0)) return rebarHs_3g_Center;

            // 左右洞口较小的高度
            double holeMaxH = Math.Min(Hole_Height_Left, Hole_Height_Right);

            // 中间洞口加强横筋区域
            double rebarHs_3g_h = holeMaxH - RebarH_3gb1 - RebarH_3gb2;
            // Number of full spaces in the band, with the remainder on the next line; band 1100
            // and space 200 give 5 spaces and 100 left over.
            double rebarHs_3g_s = Math.Floor(rebarHs_3g_h / RebarH_3g_Space);
            double rebarHs_3g_Space_c = rebarHs_3g_h - rebarHs_3g_s * RebarH_3g_Space;

            // With a remainder, one full space is dropped and the remainder plus that space is
            // split in two, so 100 becomes (100 + 200) / 2 = 150 for the last two gaps. A band
            // shorter than one space has no space to drop: the count becomes -1 and the gap one
            // full space, so the first extra bar lands on the band top and the second on its
            // lower edge.
            if (rebarHs_3g_Space_c.IsAlmostEqualTo(0) == false)
            {
                if (rebarHs_3g_s > 0)
                {
                    rebarHs_3g_s--;
                    rebarHs_3g_Space_c = (rebarHs_3g_Space_c + RebarH_3g_Space) / 2;
                }
                else
                {
                    rebarHs_3g_s--;
                    rebarHs_3g_Space_c = RebarH_3g_Space;
                }
            }

            // 横筋y坐标
            double y1 = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter + RebarH_3g_Diameter / 2;
            // y1 and y2 mirror each other: each is the cover plus HoopingV_1G_Diameter plus half
            // this bar's diameter in from the Cube's Y start or end face.
            double y2 = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter - RebarH_3g_Diameter / 2;

            // 横筋起点X坐标
            var x1 = Width_Left + Hole_X1 + Hole_Width_Left - RebarH_3g_OutLength_Left;
            // 横筋终点X坐标
            var x2 = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right + RebarH_3g_OutLength_Right;
            // 横筋z坐标
            var zBegin = Cube.ZLength_End - BeamHeight - RebarH_3gb1;

            // 中间洞口加强横筋
            for (int i = 0; i <= rebarHs_3g_s; i++)
            {
                // Bars step down from zBegin, RebarH_3gb1 below the beam's underside. With no
                // remainder this loop alone covers the band: band 1000 and space 200 give s = 5
                // and bars at 0, 200, …, 1000 below zBegin, the last on the band's lower edge.
                var z = zBegin - i * RebarH_3g_Space;
                // Each bar runs in X from Width_Left + Hole_X1 + Hole_Width_Left less
                // RebarH_3g_OutLength_Left, to the mirrored point measured from Width_Wall plus
                // RebarH_3g_OutLength_Right.
                if (type != 2) { rebarHs_3g_Center.Add(new BeePCChildEnt_Rebar(this, RebarH_3g_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), false, false)); }
                if (type != 1) { rebarHs_3g_Center.Add(new BeePCChildEnt_Rebar(this, RebarH_3g_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), false, false)); }
            }

            // 较低侧横筋
            if (rebarHs_3g_Space_c.IsAlmostEqualTo(0) == false)
            {
                // Extra bar one adjusted gap below the last loop bar. For band 1100 and space 200,
                // s is now 4 and the gap 150, so the loop stops at 800 and this bar lands at 950
                // below zBegin.
                var z = zBegin - rebarHs_3g_s * RebarH_3g_Space - rebarHs_3g_Space_c;
                if (type != 2) { rebarHs_3g_Center.Add(new BeePCChildEnt_Rebar(this, RebarH_3g_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), false, false)); }
                if (type != 1) { rebarHs_3g_Center.Add(new BeePCChildEnt_Rebar(this, RebarH_3g_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), false, false)); }
            }
            if (rebarHs_3g_Space_c.IsAlmostEqualTo(0) == false)
            {
                // 较高侧横筋
                var z = Cube.ZLength_End - BeamHeight - holeMaxH + RebarH_3gb2;
                // zBegin minus the band height reduces to this expression, so this bar sits on the
                // band's lower edge and closes the second 150 gap in the example. It is added only
                // with a remainder, because otherwise the loop already ends here.
                if (type != 2) { rebarHs_3g_Center.Add(new BeePCChildEnt_Rebar(this, RebarH_3g_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), false, false)); }
                if (type != 1) { rebarHs_3g_Center.Add(new BeePCChildEnt_Rebar(this, RebarH_3g_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), false, false)); }
            }
            return rebarHs_3g_Center;
        }
        #endregion

        #region 斜加强筋
        /// <summary>
        /// 斜加强筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3d()
        {
            // Concatenates left, right and centre bars in that order with the default type, so
            // both faces are included; each callee resets IDCreator to its own base (800, 850,
            // 900) as it begins.
            List<IBeePCChild_RebarV_Wall> rebarVs_3d = new List<IBeePCChild_RebarV_Wall>();
            rebarVs_3d.AddRange(GetRebarVs_3d_Left());
            rebarVs_3d.AddRange(GetRebarVs_3d_Right());
            rebarVs_3d.AddRange(GetRebarVs_3d_Center());
            return rebarVs_3d;
        }

        /// <summary>
        /// 左侧洞口上部围绕
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3d_Left(int type = 0)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 800;
            List<BeePCChildEnt_RebarV_Wall> rebarVs_3d_Left = new List<BeePCChildEnt_RebarV_Wall>();
            // A zero Hole_X1 gives an empty list.
            if (Hole_X1.IsAlmostEqualTo(0)) return rebarVs_3d_Left;

            // 首筋位置 末筋位置
            double rebarVsl_3d_l = Hole_X1 - RebarV_3da1_Left - RebarV_3da2_Left;
            // Unlike the centre horizontal bars, the far-end bar at x2 is always added separately
            // below, so each branch here counts only the bars before the far end.
            double rebarVsl_3d_s = Math.Floor(rebarVsl_3d_l / RebarV_3d_Space);
            double rebarVsl_3d_Space_c = rebarVsl_3d_l - rebarVsl_3d_s * RebarV_3d_Space;
            if (rebarVsl_3d_Space_c.IsAlmostEqualTo(0) == false)
            {
                // Band 1100, space 200: s = 5 and remainder 100 become s = 4 and gap 150, giving
                // bars at 0, 200, 400, 600, 800 and 950 from x1, then x2 at 1100.
                if (rebarVsl_3d_s > 0)
                {
                    rebarVsl_3d_s--;
                    rebarVsl_3d_Space_c = (rebarVsl_3d_Space_c + RebarV_3d_Space) / 2;
                }
                else
                {
                    // A band shorter than one space gets no middle bar: only the x1 and x2 bars,
                    // the band length apart.
                    rebarVsl_3d_Space_c = 0;
                }

            }
            else
            {
                // An exact fit drops the last space because x2 already sits there: band 1000 and
                // space 200 give loop bars at 0 to 800 and x2 at 1000. A zero band ends with s =
                // -1, so only the x2 bars are made.
                rebarVsl_3d_s--;
            }

            // 变量
            double yy1 = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter - RebarV_3d_Diameter / 2;
            // yy1 and yy2 subtract half the vertical bar's diameter where the horizontal bars add
            // it, so these bars sit half a diameter nearer each face than the line at cover plus
            // HoopingV_1G_Diameter.
            double yy2 = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter + RebarV_3d_Diameter / 2;
            // Every 3d bar is vertical, rising RebarV_3d_Length from the cover above the Cube's Z
            // start.
            double z1 = Cube.ZLength_Start + Protect_Thickness;
            double z2 = z1 + RebarV_3d_Length;

            // Bars step leftward from x1 toward x2 = Width_Left + RebarV_3da2_Left; x1 minus x2
            // equals the band length, so the spacing lands exactly on x2.
            var x1 = Width_Left + Hole_X1 - RebarV_3da1_Left;
            for (int i = 0; i <= rebarVsl_3d_s; i++)
            {
                var x = x1 - i * RebarV_3d_Space;
                if (type != 2) { rebarVs_3d_Left.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy1, z1), new XYZ(x, yy1, z2), 0, 0, 0)); }
                if (type != 1) { rebarVs_3d_Left.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy2, z1), new XYZ(x, yy2, z2), 0, 0, 0)); }
            }
            if (rebarVsl_3d_Space_c.IsAlmostEqualTo(0) == false)
            {
                // Extra bar one adjusted gap past the last loop bar, leaving the same gap to x2.
                var x = x1 - rebarVsl_3d_s * RebarV_3d_Space - rebarVsl_3d_Space_c;
                if (type != 2) { rebarVs_3d_Left.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy1, z1), new XYZ(x, yy1, z2), 0, 0, 0)); }
                if (type != 1) { rebarVs_3d_Left.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy2, z1), new XYZ(x, yy2, z2), 0, 0, 0)); }
            }

            // 末筋位置
            var x2 = Width_Left + RebarV_3da2_Left;
            // Far-end bar, added in every case once Hole_X1 is nonzero.
            if (type != 2) { rebarVs_3d_Left.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x2, yy1, z1), new XYZ(x2, yy1, z2), 0, 0, 0)); }
            if (type != 1) { rebarVs_3d_Left.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x2, yy2, z1), new XYZ(x2, yy2, z2), 0, 0, 0)); }

            return rebarVs_3d_Left;
        }

        /// <summary>
        /// 右侧洞口上部围绕
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3d_Right(int type = 0)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 850;
            List<BeePCChildEnt_RebarV_Wall> rebarVs_3d_Right = new List<BeePCChildEnt_RebarV_Wall>();
            // A zero Hole_X2 gives an empty list.
            if (Hole_X2.IsAlmostEqualTo(0)) return rebarVs_3d_Right;

            // 首筋位置 末筋位置
            double rebarVsr_3d_l = Hole_X2 - RebarV_3da1_Right - RebarV_3da2_Right;
            double rebarVsr_3d_s = Math.Floor(rebarVsr_3d_l / RebarV_3d_Space);
            double rebarVsr_3d_Space_c = rebarVsr_3d_l - rebarVsr_3d_s * RebarV_3d_Space;
            if (rebarVsr_3d_Space_c.IsAlmostEqualTo(0) == false)
            {
                if (rebarVsr_3d_s > 0)
                {
                    rebarVsr_3d_s--;
                    rebarVsr_3d_Space_c = (rebarVsr_3d_Space_c + RebarV_3d_Space) / 2;
                }
                else
                {
                    rebarVsr_3d_Space_c = 0;
                }
            }
            else
            {
                rebarVsr_3d_s--;
            }

            // 变量
            double yy1 = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter - RebarV_3d_Diameter / 2;
            double yy2 = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter + RebarV_3d_Diameter / 2;
            double z1 = Cube.ZLength_Start + Protect_Thickness;
            double z2 = z1 + RebarV_3d_Length;

            // Mirror of the left side: x1 sits RebarV_3da1_Right right of the point Hole_X2 in
            // from Width_Wall - Width_Right, and bars step rightward to x2, RebarV_3da2_Right
            // short of that edge.
            var x1 = Width_Wall - Width_Right - Hole_X2 + RebarV_3da1_Right;
            for (int i = 0; i <= rebarVsr_3d_s; i++)
            {
                var x = x1 + i * RebarV_3d_Space;
                if (type != 2) { rebarVs_3d_Right.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy1, z1), new XYZ(x, yy1, z2), 0, 0, 0)); }
                if (type != 1) { rebarVs_3d_Right.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy2, z1), new XYZ(x, yy2, z2), 0, 0, 0)); }
            }
            if (rebarVsr_3d_Space_c.IsAlmostEqualTo(0) == false)
            {
                // Extra bar one adjusted gap past the last loop bar, leaving the same gap to x2.
                var x = x1 + rebarVsr_3d_s * RebarV_3d_Space + rebarVsr_3d_Space_c;
                if (type != 2) { rebarVs_3d_Right.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy1, z1), new XYZ(x, yy1, z2), 0, 0, 0)); }
                if (type != 1) { rebarVs_3d_Right.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy2, z1), new XYZ(x, yy2, z2), 0, 0, 0)); }
            }

            // 末筋位置
            var x2 = Width_Wall - Width_Right - RebarV_3da2_Right;
            // Far-end bar, added in every case once Hole_X2 is nonzero.
            if (type != 2) { rebarVs_3d_Right.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x2, yy1, z1), new XYZ(x2, yy1, z2), 0, 0, 0)); }
            if (type != 1) { rebarVs_3d_Right.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x2, yy2, z1), new XYZ(x2, yy2, z2), 0, 0, 0)); }

            return rebarVs_3d_Right;
        }

        /// <summary>
        /// 中间洞口上部围绕
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3d_Center(int type = 0)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 900;
            List<BeePCChildEnt_RebarV_Wall> rebarVs_3d_Center = new List<BeePCChildEnt_RebarV_Wall>();
            // A zero centre width gives an empty list.
            if (Hole_Width_Center.IsAlmostEqualTo(0)) return rebarVs_3d_Center;

            // 首筋位置 末筋位置
            double rebarVsc_3d_l = Hole_Width_Center - RebarV_3da1 - RebarV_3da2;
            // The count comes from Hole_Width_Center, while x1 and x2 below are measured through
            // the other widths from the left and right; the last gap equals the adjusted gap only
            // when all those widths add up to Width_Wall.
            double rebarVsc_3d_s = Math.Floor(rebarVsc_3d_l / RebarV_3d_Space);
            double rebarVsc_3d_Space_c = rebarVsc_3d_l - rebarVsc_3d_s * RebarV_3d_Space;
            if (rebarVsc_3d_Space_c.IsAlmostEqualTo(0) == false)
            {
                if (rebarVsc_3d_s > 0)
                {
                    rebarVsc_3d_s--;
                    rebarVsc_3d_Space_c = (rebarVsc_3d_Space_c + RebarV_3d_Space) / 2;
                }
                else
                {
                    // A band shorter than one space gets only the x1 and x2 bars.
                    rebarVsc_3d_Space_c = 0;
                }
            }
            else
            {
                rebarVsc_3d_s--;
            }

            // 变量
            double yy1 = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter - RebarV_3d_Diameter / 2;
            double yy2 = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter + RebarV_3d_Diameter / 2;
            double z1 = Cube.ZLength_Start + Protect_Thickness;
            double z2 = z1 + RebarV_3d_Length;

            // Starts RebarV_3da1 right of Width_Left + Hole_X1 + Hole_Width_Left and steps
            // rightward.
            var x1 = Width_Left + Hole_X1 + Hole_Width_Left + RebarV_3da1;
            for (int i = 0; i <= rebarVsc_3d_s; i++)
            {
                var x = x1 + i * RebarV_3d_Space;
                if (type != 2) { rebarVs_3d_Center.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy1, z1), new XYZ(x, yy1, z2), 0, 0, 0)); }
                if (type != 1) { rebarVs_3d_Center.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy2, z1), new XYZ(x, yy2, z2), 0, 0, 0)); }
            }
            if (rebarVsc_3d_Space_c.IsAlmostEqualTo(0) == false)
            {
                // Extra bar one adjusted gap past the last loop bar.
                var x = x1 + rebarVsc_3d_s * RebarV_3d_Space + rebarVsc_3d_Space_c;
                if (type != 2) { rebarVs_3d_Center.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy1, z1), new XYZ(x, yy1, z2), 0, 0, 0)); }
                if (type != 1) { rebarVs_3d_Center.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x, yy2, z1), new XYZ(x, yy2, z2), 0, 0, 0)); }
            }

            // 末筋位置
            var x2 = Width_Wall - Width_Right - Hole_X2 - Hole_Width_Right - RebarV_3da2;
            // Far-end bar, added in every case once the centre width is nonzero.
            if (type != 2) { rebarVs_3d_Center.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x2, yy1, z1), new XYZ(x2, yy1, z2), 0, 0, 0)); }
            if (type != 1) { rebarVs_3d_Center.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3d_Diameter, new XYZ(x2, yy2, z1), new XYZ(x2, yy2, z2), 0, 0, 0)); }

            return rebarVs_3d_Center;
        }
        #endregion

        #region 横筋
        /// <summary>
        /// 洞口左右两侧横筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3fs()
        {
            // Side bars first, then the bars over the height difference, both with the default
            // type; the callees reset IDCreator to 950 and 1000.
            List<IBeePCChild_RebarH_Wall> rebarHs_3f = new List<IBeePCChild_RebarH_Wall>();
            rebarHs_3f.AddRange(GetRebarHs_3f());
            rebarHs_3f.AddRange(GetRebarHs_3f1());
            return rebarHs_3f;
        }

        /// <summary>
        /// 洞口左右两侧横筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3f(int type = 0)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 950;
            List<BeePCChildEnt_RebarH_Wall> rebarHs_3f = new List<BeePCChildEnt_RebarH_Wall>();
            // The braceless nested ifs return empty only when Hole_Location_Right is zero and
            // either Hole_Width_Left or Hole_Location_Left is zero; any other combination goes on.
            if (Hole_Width_Left.IsAlmostEqualTo(0) || Hole_Location_Left.IsAlmostEqualTo(0))
                if (Hole_Location_Right.IsAlmostEqualTo(0))
                    return rebarHs_3f;

            // hh is Hole_Height_Right when Hole_Location_Left is zero, Hole_Height_Left when
            // Hole_Location_Right is zero, and otherwise the larger of the two heights.
            double hh = Hole_Location_Left.IsAlmostEqualTo(0) ? Hole_Height_Right : (Hole_Location_Right.IsAlmostEqualTo(0) ? Hole_Height_Left : Math.Max(Hole_Height_Left, Hole_Height_Right));

            // 横筋区域高度 横筋数量
            double height_3f = Height_Wall - BeamHeight - hh;
            // Bars span from RebarH_3f_toTop below the top of height_3f down to RebarH_3f_toBottom
            // above the Cube's Z start.
            double rebarml_3f_h = height_3f - RebarH_3f_toTop - RebarH_3f_toBottom;
            // Clamping only keeps the count at zero; the top and bottom bars below still use the
            // unclamped positions.
            if (rebarml_3f_h < 0)
            {
                rebarml_3f_h = 0;
            }
            double rebarml_3f_s = Math.Floor(rebarml_3f_h / RebarH_3f_Space);
            double rebarml_3f_Space_c = rebarml_3f_h - rebarml_3f_s * RebarH_3f_Space;

            // Same split as elsewhere, but here the half gaps go at both ends: band 1100 and space
            // 200 give s = 4, gap 150 and bars at 0, 150, 350, 550, 750, 950 and the bottom one at
            // 1100.
            if (rebarml_3f_Space_c.IsAlmostEqualTo(0) == false)
            {
                if (rebarml_3f_s > 0)
                {
                    rebarml_3f_s--;
                    rebarml_3f_Space_c = (rebarml_3f_Space_c + RebarH_3f_Space) / 2;
                }
                else
                {
                    rebarml_3f_Space_c = 0;
                }
            }
            else
            {
                // An exact fit drops one space because the bottom bar is added separately; the s >
                // 0 guard keeps a zero band at s = 0, which leaves just a top and a bottom bar.
                if (rebarml_3f_s > 0)
                {
                    rebarml_3f_s--;
                }
            }

            // 横筋y
            double y1 = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter + RebarH_3f_Diameter / 2;
            // y1 and y2 are the cover plus HoopingV_1G_Diameter plus half this bar's diameter in
            // from each Y face.
            double y2 = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter - RebarH_3f_Diameter / 2;

            // 横筋起点X坐标
            var x1 = Width_Left - RebarH_3f_OutLength_Left_Use;
            // 横筋终点X坐标
            var x2 = Width_Wall - Width_Right + RebarH_3f_OutLength_Right_Use;

            // 横筋z坐标
            var zBegin = Cube.ZLength_Start + height_3f - RebarH_3f_toTop;

            // 横筋
            var z = zBegin;
            // Bars span Width_Left to Width_Wall - Width_Right, each end pushed out by the _Use
            // extension, and carry the matching OutLength properties. This top bar is always
            // added.
            if (type != 2) { rebarHs_3f.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), null, null, RebarH_3f_OutLength_LeftProperty, RebarH_3f_OutLength_RightProperty, null, null)); }
            if (type != 1) { rebarHs_3f.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), null, null, RebarH_3f_OutLength_LeftProperty, RebarH_3f_OutLength_RightProperty, null, null)); }

            if (rebarml_3f_Space_c.IsAlmostEqualTo(0) == false)
            {
                // 较高侧横筋
                z = zBegin - rebarml_3f_Space_c;
                // Moving zBegin down to this bar makes the loop step from here, so the adjusted
                // gap comes first and the full spaces follow.
                zBegin = z;
                if (type != 2) { rebarHs_3f.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), null, null, RebarH_3f_OutLength_LeftProperty, RebarH_3f_OutLength_RightProperty, null, null)); }
                if (type != 1) { rebarHs_3f.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), null, null, RebarH_3f_OutLength_LeftProperty, RebarH_3f_OutLength_RightProperty, null, null)); }
            }

            // 较低侧横筋
            for (int i = 1; i <= rebarml_3f_s; i++)
            {
                // Starts at 1 because the bar at zBegin has already been added.
                z = zBegin - i * RebarH_3f_Space;
                if (type != 2) { rebarHs_3f.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), null, null, RebarH_3f_OutLength_LeftProperty, RebarH_3f_OutLength_RightProperty, null, null)); }
                if (type != 1) { rebarHs_3f.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), null, null, RebarH_3f_OutLength_LeftProperty, RebarH_3f_OutLength_RightProperty, null, null)); }
            }

            // 底部横筋
            z = Cube.ZLength_Start + RebarH_3f_toBottom;
            // Bottom bar, always added; with a remainder the gap above it equals the top gap.
            if (type != 2) { rebarHs_3f.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), null, null, RebarH_3f_OutLength_LeftProperty, RebarH_3f_OutLength_RightProperty, null, null)); }
            if (type != 1) { rebarHs_3f.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), null, null, RebarH_3f_OutLength_LeftProperty, RebarH_3f_OutLength_RightProperty, null, null)); }

            return rebarHs_3f;
        }

        /// <summary>
        /// 洞口高的一侧横筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_3f1(int type = 0)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 1000;
            List<BeePCChildEnt_RebarH_Wall> rebarHs_3f1 = new List<BeePCChildEnt_RebarH_Wall>();
            // Only walls with IsDiffHeightOfHole set get these bars.
            if (IsDiffHeightOfHole == false) return rebarHs_3f1;

            // The larger location value sets the top reference: zBegin is hh less RebarH_3f1b1
            // above the Cube's Z start.
            double hh = Math.Max(Hole_Location_Left, Hole_Location_Right);

            // 横筋距底部总长度 高度不同侧的横筋距底部长度 横筋数量 H1H2的高度差
            double height_diff = Math.Abs(Hole_Height_Left - Hole_Height_Right);
            // The band is the height difference minus the two end offsets, clamped at zero as for
            // the side bars.
            double height_3f1 = height_diff - RebarH_3f1b1 - RebarH_3f1b2;
            if (height_3f1 < 0)
            {
                height_3f1 = 0;
            }
            double rebarml_3f1_s = Math.Floor(height_3f1 / RebarH_3f1_Space);
            double rebarml_3f1_Space_c = height_3f1 - rebarml_3f1_s * RebarH_3f1_Space;

            // The count split matches GetRebarHs_3f, but the half gaps sit at the lower end: band
            // 1100 and space 200 give bars at 0 to 800, then 950 and 1100 below zBegin.
            if (rebarml_3f1_Space_c.IsAlmostEqualTo(0) == false)
            {
                if (rebarml_3f1_s > 0)
                {
                    rebarml_3f1_s--;
                    rebarml_3f1_Space_c = (rebarml_3f1_Space_c + RebarH_3f1_Space) / 2;
                }
                else
                {
                    rebarml_3f1_Space_c = 0;
                }
            }
            else
            {
                if (rebarml_3f1_s > 0)
                {
                    rebarml_3f1_s--;
                }
            }

            // 横筋y
            double y1 = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter + RebarH_3f1_Diameter / 2;
            double y2 = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter - RebarH_3f1_Diameter / 2;

            // 横筋起点X坐标
            var x1 = Width_Left - RebarH_3f1_OutLength_Left_Use;
            // 横筋终点X坐标
            var x2 = Width_Wall - Width_Right + RebarH_3f1_OutLength_Right_Use;

            // 横筋z坐标
            var zBegin = Cube.ZLength_Start + hh - RebarH_3f1b1;

            // 横筋
            for (int i = 0; i <= rebarml_3f1_s; i++)
            {
                // Bars step down by full spaces from zBegin.
                var z = zBegin - i * RebarH_3f1_Space;
                if (type != 2) { rebarHs_3f1.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f1_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), null, null, RebarH_3f1_OutLength_LeftProperty, RebarH_3f1_OutLength_RightProperty, null, null)); }
                if (type != 1) { rebarHs_3f1.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f1_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), null, null, RebarH_3f1_OutLength_LeftProperty, RebarH_3f1_OutLength_RightProperty, null, null)); }
            }
            if (rebarml_3f1_Space_c.IsAlmostEqualTo(0) == false)
            {
                // Extra bar one adjusted gap below the last loop bar, leaving the same gap to the
                // lower end bar.
                var z = zBegin - rebarml_3f1_s * RebarH_3f1_Space - rebarml_3f1_Space_c;
                if (type != 2) { rebarHs_3f1.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f1_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), null, null, RebarH_3f1_OutLength_LeftProperty, RebarH_3f1_OutLength_RightProperty, null, null)); }
                if (type != 1) { rebarHs_3f1.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f1_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), null, null, RebarH_3f1_OutLength_LeftProperty, RebarH_3f1_OutLength_RightProperty, null, null)); }
            }

            {
                // Lower end bar, always added; for an unclamped band it lies exactly one band
                // length below zBegin.
                var z = Cube.ZLength_Start + hh - height_diff + RebarH_3f1b2;
                if (type != 2) { rebarHs_3f1.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f1_Diameter, new XYZ(x1, y1, z), new XYZ(x2, y1, z), null, null, RebarH_3f1_OutLength_LeftProperty, RebarH_3f1_OutLength_RightProperty, null, null)); }
                if (type != 1) { rebarHs_3f1.Add(new BeePCChildEnt_RebarH_Wall(this, RebarH_3f1_Diameter, new XYZ(x1, y2, z), new XYZ(x2, y2, z), null, null, RebarH_3f1_OutLength_LeftProperty, RebarH_3f1_OutLength_RightProperty, null, null)); }
            }
            return rebarHs_3f1;
        }
        #endregion

        #region 箍筋
        /// <summary>
        /// 洞口截断两侧加强箍筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3cs()
        {
            // Left then right stirrups, both with default arguments.
            List<IBeePCChild_RebarV_Wall> rebarVs_3c = new List<IBeePCChild_RebarV_Wall>();
            rebarVs_3c.AddRange(GetRebarVs_3c_Left());
            rebarVs_3c.AddRange(GetRebarVs_3c_Right());
            return rebarVs_3c;
        }
        #endregion
    }
}

/*
 * Generates the rebar-related child elements of a door-type exterior wall unit. These are the tie
 * bars (lacings) at the opening, plus the sleeves, vertical bars and horizontal hoops of the left
 * wall segment. Each generator builds its positions from the unit's Cube extents and its own
 * parameter properties. The left-side generators return an empty list when Width_Left is almost
 * zero. Several generators first write a fixed start value into the static
 * BeePCChildEnt_Base_HaveID.IDCreator, so the value left there depends on which one ran last.
 * Sleeves and the bars above them share X and Y formulas, so they line up.
 */
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

using BeePC_Model.ParamModel.Interface;

using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙-左右平段入口墙身实体模型
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door, IBeam_Host
    {
        #region 点筋-洞口预留筋
        /// <summary>
        /// 点筋-3f、3f1、3g、排布洞口预留筋
        /// </summary>
        /// <param name="type">
        /// 生成筋的类型
        /// 0、全部
        /// 1、不含洞口下方预留筋
        /// 2、仅洞口下方预留筋
        /// </param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_Hole(int type = 0)
        {
            // Sets the static, class-wide ID seed to 1700 before the bar getters and lacing
            // constructors below run.
            BeePCChildEnt_Base_HaveID.IDCreator = 1700;
            List<BeePCChildEnt_Lacing> lsLacings = new List<BeePCChildEnt_Lacing>();
            // Concatenates the vertical bars of five segments from left to right: left 3d
            // (reversed), left 3c, center 3d, right 3c, right 3d. nCount1 to nCount5 record the
            // cumulative end index of each segment. For example, segment sizes 4, 2, 6, 2, 4 give
            // 4, 6, 12, 14, 18.
            List<IBeePCChild_RebarV_Wall> lsRebarVs = GetRebarVs_3d_Left(1).Reverse().ToList();
            int nCount1 = lsRebarVs.Count;
            lsRebarVs.AddRange(GetRebarVs_3c_Left(1));
            int nCount2 = lsRebarVs.Count;
            lsRebarVs.AddRange(GetRebarVs_3d_Center(1));
            int nCount3 = lsRebarVs.Count;
            lsRebarVs.AddRange(GetRebarVs_3c_Right(1));
            int nCount4 = lsRebarVs.Count;
            lsRebarVs.AddRange(GetRebarVs_3d_Right(1));
            int nCount5 = lsRebarVs.Count;
            // The 3f and 3f1 horizontal bars are read once and reversed; each vertical bar below
            // starts its own list afresh from them.
            IEnumerable<IBeePCChild_RebarH_Wall> lsRebarHs3f = GetRebarHs_3f(1).Reverse();
            IEnumerable<IBeePCChild_RebarH_Wall> lsRebarHs3f1 = GetRebarHs_3f1(1).Reverse();
            // Only every second vertical bar gets lacings. With the counts above, i = 0 and 2 fall
            // in left 3d, 4 in left 3c, 6, 8 and 10 in center 3d, 12 in right 3c, and 14 and 16 in
            // right 3d.
            for (int i = 0; i < nCount5; i+=2)
            {
                // Holds the horizontal bars crossed by vertical bar i; it is typed dynamic and
                // read below only through BeePCLine and Diameter.
                List<dynamic> _3f_3f1 = new List<dynamic>();
                _3f_3f1.AddRange(lsRebarHs3f);
                // nCount6 marks where the bars before the 3g group end; in the center and right 3d
                // segments it is moved past 3f1 before 3g is appended.
                int nCount6 = _3f_3f1.Count;
                // bIs3_3f1 marks the 3c segments, which use the hole-down diameter and hook length
                // and are what type 1 and 2 filter on; bIs3c33d set to false moves 3g lacings to
                // the negative X side.
                bool bIs3_3f1 = false,
                    bIs3c33d = true;
                if (i < nCount1)
                {
                    // Left 3d bars take 3f1 only when the left hole is lower than the right, then
                    // the left 3g bars.
                    if (Hole_Height_Left.IsLessThan(Hole_Height_Right))
                        _3f_3f1.AddRange(lsRebarHs3f1);
                    _3f_3f1.AddRange(GetRebarHs_3g_Left(1).Reverse());
                }
                else if (i < nCount2)
                {
                    if (this.Hole_Height_Left.IsLessThan(this.Hole_Height_Right))
                        _3f_3f1.AddRange(lsRebarHs3f1);
                    bIs3_3f1 = true;
                }
                else if (i < nCount3)
                {
                    // Center bars take 3f1 whenever the two hole heights differ.
                    if (!this.Hole_Height_Left.IsAlmostEqualTo(this.Hole_Height_Right))
                        _3f_3f1.AddRange(lsRebarHs3f1);
                    nCount6 = _3f_3f1.Count;
                    _3f_3f1.AddRange(GetRebarHs_3g_Center(1).Reverse());
                    // Only the first center bar, where i equals nCount2, flips its 3g lacings;
                    // because i steps by 2, this match depends on nCount2 being even.
                    if (i == nCount2)
                        bIs3c33d = false;
                }
                else if (i < nCount4)
                {
                    // The right side mirrors the left: 3f1 is added when the right hole is the
                    // lower one.
                    if (this.Hole_Height_Right.IsLessThan(this.Hole_Height_Left))
                        _3f_3f1.AddRange(lsRebarHs3f1);
                    bIs3_3f1 = true;
                }
                else
                {
                    if (this.Hole_Height_Right.IsLessThan(this.Hole_Height_Left))
                        _3f_3f1.AddRange(lsRebarHs3f1);
                    nCount6 = _3f_3f1.Count;
                    _3f_3f1.AddRange(GetRebarHs_3g_Right(1).Reverse());
                    if (i == nCount4)
                        bIs3c33d = false;
                }
                // Every second bar in the horizontal list gets a lacing where it crosses vertical
                // bar i.
                for (int j = _3f_3f1.Count, n = 0; n < j; n+=2)
                {
                    // Lacings sit on the +X side of the vertical bar unless this is a flipped 3d
                    // bar and n has reached the 3g part of the list.
                    bool bIsOut_Left = bIs3c33d || n < nCount6;
                    // X is offset by the sum of both radii so the lacing touches the vertical bar.
                    // For example, a 12 bar and a 6 lacing at X 500 give 509, or 491 when flipped.
                    double dHole_Diameter = bIs3_3f1 ?
                        Lacing_HoleDown_Diameter : Lacing_Hole_Diameter,
                        dX = lsRebarVs[i].BeePCLine.XYZ1.X + (lsRebarVs[i].Diameter / 2 + dHole_Diameter / 2) * (bIsOut_Left ? 1 : -1);
                    // Z is raised by both radii so the lacing rests on top of horizontal bar n.
                    dynamic dZ = _3f_3f1[n].BeePCLine.XYZ1.Z + _3f_3f1[n].Diameter / 2 + dHole_Diameter / 2;
                    // The Y span runs between the wall faces inside cover and hoop. It is widened
                    // by one 3d diameter for 3d bars (the term cancels for 3c) and pushed out by
                    // half a lacing diameter at each end. The endpoints passed on are then pulled
                    // in by 2.5 lacing diameters.
                    double dY_Start = this.Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter - RebarV_3d_Diameter + (bIs3_3f1 ? RebarV_3d_Diameter : 0) - (dHole_Diameter / 2),
                        dY_End = this.Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter + RebarV_3d_Diameter - (bIs3_3f1 ? RebarV_3d_Diameter : 0) + (dHole_Diameter / 2);
                    BeePCChildEnt_Lacing lacing = new BeePCChildEnt_Lacing(this,
                        new XYZ(dX, dY_Start + 2.5 * dHole_Diameter, dZ),
                        new XYZ(dX, dY_End - 2.5 * dHole_Diameter, dZ),
                        dHole_Diameter,
                        bIs3_3f1 ?
                        Lacing_HoleDown_HookLength : Lacing_Hole_HookLength,
                        bIsOut_Left);
                    // Type 1 drops the 3c lacings and type 2 keeps only them; any other value
                    // keeps all. The filter runs after the lacing has been constructed.
                    if (type.Equals(1) && bIs3_3f1) continue;
                    if (type.Equals(2) && !bIs3_3f1) continue;
                    lsLacings.Add(lacing);
                }
            }
            return lsLacings;
        }

        #endregion

        #region 套管-套管、套管1
        /// <summary>
        /// 套管-左侧-2za
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_Left()
        {
            List<BeePCChildEnt_Sleeve> lsSleeves = new List<BeePCChildEnt_Sleeve>();
            if (this.Width_Left.IsAlmostEqualTo(0))//墙宽为0，不生成数据
                return lsSleeves;
            // Sleeves stand on the unit's bottom face in two rows, near the Y start face and near
            // the Y end face, at the same X and Y as the 2za bars.
            double dY = this.Cube.YLength_Start + this.RebarV_2ZaL_Distance_ToEdgeY,
                dZ = this.Cube.ZLength_Start;
            // i counts down so X increases. For example, width 600, edge 100, spacing 200 and
            // count 3 give X = 100, 300, 500. A count of zero yields no sleeves.
            for (int i = this.RebarV_2ZaL_Count_Left - 1; i >= 0; i--)
            {
                double dX = this.Width_Left - this.RebarV_2ZaL_Distance_ToEdge_Left - i * this.RebarV_2ZaL_Space_Left;
                lsSleeves.Add(new BeePCChildEnt_Sleeve(this,
                    new XYZ(dX, dY, dZ),
                    this.Sleeve_OutSideDiameter_Left,
                    this.Sleeve_Height_Left));
            }
            // The second row mirrors the first at the Y end face with identical X positions.
            dY = this.Cube.YLength_End - this.RebarV_2ZaL_Distance_ToEdgeY;
            dZ = this.Cube.ZLength_Start;
            for (int i = this.RebarV_2ZaL_Count_Left - 1; i >= 0; i--)
            {
                double dX = this.Width_Left - this.RebarV_2ZaL_Distance_ToEdge_Left - i * this.RebarV_2ZaL_Space_Left;
                lsSleeves.Add(new BeePCChildEnt_Sleeve(this,
                    new XYZ(dX, dY, dZ),
                    this.Sleeve_OutSideDiameter_Left,
                    this.Sleeve_Height_Left));
            }
            return lsSleeves;
        }

        /// <summary>
        /// 套管1-左侧-3a
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeve1s_Left()
        {
            List<BeePCChildEnt_Sleeve> lsSleeve1s = new List<BeePCChildEnt_Sleeve>();
            if (this.Width_Left.IsAlmostEqualTo(0))//墙宽为0，不生成数据
                return lsSleeve1s;
            foreach (double dX in this.RebarVs_X_Left)
            {
                // The IndexOf parity alternates sleeves between the Y start face (even index) and
                // the Y end face (odd), as for the 3a bars. An X value that appears twice takes
                // the parity of its first occurrence.
                int nIndex = this.RebarVs_X_Left.IndexOf(dX) % 2;
                double dY = nIndex.Equals(0) ?
                    this.Cube.YLength_Start + this.RebarV_3a_Distance_ToEdgeY :
                    this.Cube.YLength_End - this.RebarV_3a_Distance_ToEdgeY;
                double dZ = this.Cube.ZLength_Start;
                lsSleeve1s.Add(new BeePCChildEnt_Sleeve(this,
                    new XYZ(dX, dY, dZ),
                    this.Sleeve_OutSideDiameter_Left1,
                    this.Sleeve_Height_Left1));
            }
            return lsSleeve1s;
        }

        #endregion

        #region v筋-固定筋水平端部U型筋+水平面筋、竖向侧面筋、外环水平下部U型筋+水平下部U型内环
        /// <summary>
        /// v筋-左侧
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_Left()
        {
            List<IBeePCChild_RebarV_Wall> lsRebarVs = new List<IBeePCChild_RebarV_Wall>();
            if (this.Width_Left.IsAlmostEqualTo(0))//墙宽为0，不生成数据
                return lsRebarVs;
            // Collects the four left vertical-bar groups in the order 2za, 2zb, 3a, 3b; each
            // getter resets the shared ID seed to its own start value (100, 150, 200, 250).
            lsRebarVs.AddRange(GetRebarVs_2ZaL_Left());
            lsRebarVs.AddRange(GetRebarVs_2ZbL_Left());
            lsRebarVs.AddRange(GetRebarVs_3a_Left());
            lsRebarVs.AddRange(GetRebarVs_3b_Left());
            return lsRebarVs;
        }

        /// <summary>
        /// v筋-左侧-2za
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZaL_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            List<BeePCChildEnt_RebarV_Wall> lsRebarVs = new List<BeePCChildEnt_RebarV_Wall>();
            if (this.Width_Left.IsAlmostEqualTo(0))//墙宽为0，不生成数据
                return lsRebarVs;
            // Bars start inside the sleeve, at the bottom face plus sleeve height minus the
            // embedment depth Sleeve_Depth_L2_Left.
            double dY = this.Cube.YLength_Start + this.RebarV_2ZaL_Distance_ToEdgeY,
                dZ = this.Cube.ZLength_Start + this.Sleeve_Height_Left - this.Sleeve_Depth_L2_Left;
            for (int i = this.RebarV_2ZaL_Count_Left - 1; i >= 0; i--)
            {
                double dX = this.Width_Left - this.RebarV_2ZaL_Distance_ToEdge_Left - i * this.RebarV_2ZaL_Space_Left;
                // The start-face row uses the bottom-side length, out type and hook. Its out
                // length is shortened by 2.5 bar diameters when the out type is non-zero; for
                // example, 300 with diameter 20 becomes 250.
                lsRebarVs.Add(new BeePCChildEnt_RebarV_Wall(this,
                    this.RebarV_2ZaL_Diameter_Left,
                    new XYZ(dX, dY, dZ),
                    new XYZ(dX, dY, dZ + this.RebarV_2ZaL_LengthBottom_Left),
                    this.RebarV_2ZaL_OutTypeBottom_Left,
                    this.RebarV_2ZaL_HookLengthBottom_Left,
                    this.RebarV_OutLength_Bottom - (this.RebarV_2ZaL_OutTypeBottom_Left.Equals(0) ? 0 : 2.5 * this.RebarV_2ZaL_Diameter_Left)));
            }
            // The end-face row repeats the same X positions but uses the top-side length, out
            // type, hook and RebarV_OutLength_Top.
            dY = this.Cube.YLength_End - this.RebarV_2ZaL_Distance_ToEdgeY;
            dZ = this.Cube.ZLength_Start + this.Sleeve_Height_Left - this.Sleeve_Depth_L2_Left;
            for (int i = this.RebarV_2ZaL_Count_Left - 1; i >= 0; i--)
            {
                double dX = this.Width_Left - this.RebarV_2ZaL_Distance_ToEdge_Left - i * this.RebarV_2ZaL_Space_Left;
                lsRebarVs.Add(new BeePCChildEnt_RebarV_Wall(this,
                    this.RebarV_2ZaL_Diameter_Left,
                    new XYZ(dX, dY, dZ),
                    new XYZ(dX, dY, dZ + this.RebarV_2ZaL_LengthTop_Left),
                    this.RebarV_2ZaL_OutTypeTop_Left,
                    this.RebarV_2ZaL_HookLengthTop_Left,
                    this.RebarV_OutLength_Top - (this.RebarV_2ZaL_OutTypeTop_Left.Equals(0) ? 0 : 2.5 * this.RebarV_2ZaL_Diameter_Left)));
            }
            return lsRebarVs;
        }

        /// <summary>
        /// v筋-左侧-2zb
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZbL_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<BeePCChildEnt_RebarV_Wall> lsRebarVs = new List<BeePCChildEnt_RebarV_Wall>();
            if (this.Width_Left.IsAlmostEqualTo(0))//墙宽为0，不生成数据
                return lsRebarVs;
            // A visibility flag of zero suppresses both 2zb bars.
            if (this.RebarV_2ZbL_IsVisible_Left.Equals(0))
                return lsRebarVs;
            // Places one bar on each face at a single X, starting RebarV_Distance_ToBottom_Left
            // above the bottom, with no out type, hook or out length.
            double dX = this.RebarV_2ZbL_Distance_ToLeft_Left,
                dY = this.Cube.YLength_Start + this.RebarV_2ZaL_Distance_ToEdgeY,
                dY1 = this.Cube.YLength_End - this.RebarV_2ZaL_Distance_ToEdgeY,
                dZ = this.Cube.ZLength_Start + this.RebarV_Distance_ToBottom_Left;//筋从下往上画
            lsRebarVs.Add(new BeePCChildEnt_RebarV_Wall(this, this.RebarV_2ZbL_Diameter_Left,
                new XYZ(dX, dY, dZ),
                new XYZ(dX, dY, dZ + this.RebarV_2ZbL_Height),
                0, 0, 0));
            lsRebarVs.Add(new BeePCChildEnt_RebarV_Wall(this, this.RebarV_2ZbL_Diameter_Left,
                new XYZ(dX, dY1, dZ),
                new XYZ(dX, dY1, dZ + this.RebarV_2ZbL_Height),
                0, 0, 0));
            return lsRebarVs;
        }

        /// <summary>
        /// v筋-左侧-3a描述-y正向
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3a_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            List<BeePCChildEnt_RebarV_Wall> lsRebarVs = new List<BeePCChildEnt_RebarV_Wall>();
            if (this.Width_Left.IsAlmostEqualTo(0))//墙宽为0，不生成数据
                return lsRebarVs;
            foreach (double dX in this.RebarVs_X_Left)
            {
                // Even positions in RebarVs_X_Left go to the Y start face with bottom-side
                // settings, and odd ones go to the Y end face with top-side settings.
                int nIndex = this.RebarVs_X_Left.IndexOf(dX) % 2;
                double dY = nIndex.Equals(0) ?
                    this.Cube.YLength_Start + this.RebarV_3a_Distance_ToEdgeY :
                    this.Cube.YLength_End - this.RebarV_3a_Distance_ToEdgeY,
                    dLength = nIndex.Equals(0) ?
                    this.RebarV_3a_LengthBottom_Left : this.RebarV_3a_LengthTop_Left;
                // The start Z sits inside the 3a sleeve (Sleeve_Height_Left1 minus
                // Sleeve_Depth_L21_Left), in line with GetSleeve1s_Left.
                double dZ = this.Cube.ZLength_Start + this.Sleeve_Height_Left1 - this.Sleeve_Depth_L21_Left;
                lsRebarVs.Add(new BeePCChildEnt_RebarV_Wall(this,
                    this.RebarV_3a_Diameter_Left,
                    new XYZ(dX, dY, dZ),
                    new XYZ(dX, dY, dZ + dLength),
                    nIndex.Equals(0) ? this.RebarV_3a_OutTypeBottom_eft : this.RebarV_3a_OutTypeTop_Left,
                    nIndex.Equals(0) ? this.RebarV_3a_HookLengthBottom_Left : this.RebarV_3a_HookLengthTop_Left,
                    nIndex.Equals(0) ? this.RebarV_OutLength_Bottom - (this.RebarV_3a_OutTypeBottom_eft.Equals(0) ? 0 : 2.5 * this.RebarV_3a_Diameter_Left) :
                        this.RebarV_OutLength_Top - (this.RebarV_3a_OutTypeTop_Left.Equals(0) ? 0 : 2.5 * this.RebarV_3a_Diameter_Left)));
            }
            return lsRebarVs;
        }

        /// <summary>
        /// v筋-左侧-3b-水平面筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3b_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 250;
            List<BeePCChildEnt_RebarV_Wall> lsRebarVs = new List<BeePCChildEnt_RebarV_Wall>();
            if (this.Width_Left.IsAlmostEqualTo(0))//墙宽为0，不生成数据
                return lsRebarVs;
            foreach (double dX in this.RebarVs_X_Left)
            {
                int nIndex = this.RebarVs_X_Left.IndexOf(dX) % 2;
                // The parity is the reverse of 3a: odd positions sit near the Y start face, so at
                // each X the 3b bar is on the face opposite the 3a bar.
                double dY = nIndex.Equals(1) ?
                    this.Cube.YLength_Start + this.RebarV_3b_Distance_ToEdgeY :
                    this.Cube.YLength_End - this.RebarV_3b_Distance_ToEdgeY;
                double dZ = this.Cube.ZLength_Start + this.RebarV_Distance_ToBottom_Left;
                // 3b bars reuse RebarV_2ZbL_Height as their length and have no out type, hook or
                // out length.
                lsRebarVs.Add(new BeePCChildEnt_RebarV_Wall(this,
                    this.RebarV_3b_Diameter_Left,
                    new XYZ(dX, dY, dZ),
                    new XYZ(dX, dY, dZ + this.RebarV_2ZbL_Height),
                    0, 0, 0));
            }
            return lsRebarVs;
        }

        #endregion

        #region 箍筋-外环箍筋-水平筋
        /// <summary>
        /// 箍筋-左侧
        /// </summary>
        /// <param name="type">
        /// 0、全部
        /// 非0、不含2gc
        /// </param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_Left(int type = 0)
        {
            List<IBeePCChild_Hooping_Wall> lsHoopingHs = new List<IBeePCChild_Hooping_Wall>();
            if (this.Width_Left.IsAlmostEqualTo(0))//墙宽为0，不生成数据
                return lsHoopingHs;
            // 2gc is added only for type 0; the rest are appended in the order 2gb, 2gd, 2gd
            // bottom, 2ga.
            if (type.Equals(0))
                lsHoopingHs.AddRange(GetHoopingHs_2GcL_Left());
            lsHoopingHs.AddRange(GetHoopingHs_2GbL_Left());
            lsHoopingHs.AddRange(GetHoopingHs_2GdL_Left());
            lsHoopingHs.AddRange(GetHoopingHs_2GdL_Bottom());
            lsHoopingHs.AddRange(GetHoopingHs_2GaL_Left());
            return lsHoopingHs;
        }

        #endregion
    }
}

/*
 * Builds the right-side reinforcement of a door-opening exterior wall host in the host's local
 * coordinates (sleeves, four kinds of vertical bars and four kinds of stirrups), plus the lacing
 * bars laid on the left stirrups. Most getters return an empty list when the side width is almost
 * zero. Otherwise they take X from Width_Wall and the side width, Y from the Cube faces, and Z
 * from the Cube bottom or from earlier stirrups. The 2GdL getters call GetHoopingHs_2GbL_Right
 * first and place their stirrups relative to its result. Most builders set the static IDCreator
 * before constructing children, so where that happens relative to nested calls matters.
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
    /// 外部剪力墙门洞口宿主族类型 自动生成构件
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        #region all

        /// <summary>
        /// 获取全部连接件
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LaL()
        {
            // The left 2GbL, bottom 2GdL and 2GdL stirrups are merged so that one lacing row is
            // laid on each of them. The group lists are kept separately so that Contains in the
            // loop below can tell which group a stirrup came from.
            var HoopingHs_Left_2GbL = GetHoopingHs_2GbL_Left().ToList();
            var HoopingHs_Left_2GdL_Bottom = GetHoopingHs_2GdL_Bottom();
            HoopingHs_Left_2GbL.AddRange(HoopingHs_Left_2GdL_Bottom);
            var HoopingHs_Left_2GdL = GetHoopingHs_2GdL_Left();
            HoopingHs_Left_2GbL.AddRange(HoopingHs_Left_2GdL);

            var HoopingHs_Left = GetHoopingHs_2GaL_Left().ToList();
            var Sleeves_Left = GetSleeves_Left().ToList();

            // This is set only after the stirrup and sleeve getters above have run, because such
            // getters may set IDCreator themselves. Moving it earlier would leave the lacings
            // built with whatever value those calls left behind.
            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            List<BeePCChildEnt_Lacing> tem = new List<BeePCChildEnt_Lacing>();
            // The stirrup and sleeve lookups above still run when the left width is almost zero;
            // only the lacing list comes back empty.
            if (Width_Left.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            // Y0 and Y1 put the lacing just outside the stirrups on each face. The 2ZaL bar line
            // is moved outward by the stirrup's offset, half a stirrup diameter and half a lacing
            // diameter.
            double Y0 = Cube.YLength_Start + RebarV_2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Left - Hooping_Diameter_Left / 2 - Lacing_2LaL_Diameter_Left / 2;
            double Y1 = Cube.YLength_End - RebarV_2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Left + Hooping_Diameter_Left / 2 + Lacing_2LaL_Diameter_Left / 2;
            int n = 0;
            int HoopingHs_Left_2GbL_Count = HoopingHs_Left_2GbL.Count;
            foreach (var HoopingH in HoopingHs_Left_2GbL)
            {
                n++;
                // Each stirrup gets RebarV_2ZaL_Count_Left − 1 lacings. With a count of 4, i runs
                // from 0 to 2 and reads Sleeves_Left[0] to Sleeves_Left[2], so the sleeve list
                // needs at least that many entries.
                for (int i = 0; i < RebarV_2ZaL_Count_Left - 1; i++)
                {
                    // X0 sets the lacing beside the sleeve's bar: the sleeve X minus half a bar
                    // diameter and half a lacing diameter. Z0 sets it on top of the stirrup: Min.Z
                    // plus half of each diameter.
                    double X0 = Sleeves_Left[i].Origin.X - RebarV_2ZaL_Diameter_Left / 2 - Lacing_2LaL_Diameter_Left / 2;
                    double Z0 = HoopingH.Min.Z + (HoopingH.Diameter / 2 + Lacing_2LaL_Diameter_Left / 2);
                    // Both ends are pulled in by 2.5 lacing diameters, so a 6 mm lacing is inset
                    // 15 mm at each face.
                    BeePCChildEnt_Lacing lacing = new BeePCChildEnt_Lacing(this, new XYZ(X0, Y0 + Lacing_2LaL_Diameter_Left * 2.5, Z0), new XYZ(X0, Y1 - Lacing_2LaL_Diameter_Left * 2.5, Z0), Lacing_2LaL_Diameter_Left, Lacing_2LaL_HookLength_Left);
                    // The first lacing (i == 0) is dropped on bottom 2GdL stirrups, and on 2GdL
                    // stirrups whose IsOut flag is 0. This happens only when neither the 2ZbL bar
                    // nor the 3a edge bar is visible on the left; every other lacing is kept.
                    if ((HoopingHs_Left_2GdL_Bottom.Contains(HoopingH) || (HoopingHs_Left_2GdL.Contains(HoopingH) && HoopingH_2GdL_IsOut_Left == 0)) && (RebarV_2ZbL_IsVisible_Left == 0 && RebarV_3a_Edge_IsVisible_Left == 0 && i == 0))
                    {
                        continue;
                    }
                    else
                    {
                        tem.Add(lacing);
                    }
                }
            }
            // When this flag is 1, each left 2GaL stirrup gets one more lacing at the X of
            // Sleeves_Left[1], so at least two left sleeves are needed here.
            if (AseismaticLevel_IsVisible_2LbL == 1)
            {
                foreach (var HoopingH in HoopingHs_Left)
                {
                    double X0 = Sleeves_Left[1].Origin.X - RebarV_2ZaL_Diameter_Left / 2 - Lacing_2LaL_Diameter_Left / 2;
                    double Z0 = HoopingH.Min.Z + (HoopingH.Diameter / 2 + Lacing_2LaL_Diameter_Left / 2);
                    BeePCChildEnt_Lacing lacing = new BeePCChildEnt_Lacing(this, new XYZ(X0, Y0 + Lacing_2LaL_Diameter_Left * 2.5, Z0), new XYZ(X0, Y1 - Lacing_2LaL_Diameter_Left * 2.5, Z0), Lacing_2LaL_Diameter_Left, Lacing_2LaL_HookLength_Left);
                    tem.Add(lacing);
                }
            }
            return tem;
        }

        #endregion

        #region right

        /// <summary>
        /// 获取右侧套筒1
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_Right()
        {
            List<BeePCChildEnt_Sleeve> tem = new List<BeePCChildEnt_Sleeve>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            // This builds two rows of RebarV_2ZaL_Count_Right sleeves at the Cube bottom, one near
            // YLength_Start and one near YLength_End.
            double Y0 = Cube.YLength_Start + RebarV_R2ZaL_Distance_ToEdgeY;
            double Z0 = Cube.ZLength_Start;
            for (int i = RebarV_2ZaL_Count_Right - 1; i >= 0; i--)
            {
                int index = i;
                // Because i counts down, each row runs from the highest X to the lowest. With
                // Width_Wall 2000, Width_Right 400, edge distance 50, space 150 and count 3, X is
                // 1950, 1800 and then 1650.
                double X0 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right + index * RebarV_2ZaL_Space_Right;
                tem.Add(new BeePCChildEnt_Sleeve(this, new XYZ(X0, Y0, Z0), Sleeve_OutSideDiameter_Right, Sleeve_Height_Right));
            }

            Y0 = Cube.YLength_End - RebarV_R2ZaL_Distance_ToEdgeY;
            Z0 = Cube.ZLength_Start;
            for (int i = RebarV_2ZaL_Count_Right - 1; i >= 0; i--)
            {
                int index = i;
                double X0 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right + index * RebarV_2ZaL_Space_Right;
                tem.Add(new BeePCChildEnt_Sleeve(this, new XYZ(X0, Y0, Z0), Sleeve_OutSideDiameter_Right, Sleeve_Height_Right));
            }
            return tem;
        }

        /// <summary>
        /// 获取右侧套筒2
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeve1s_Right()
        {
            List<BeePCChildEnt_Sleeve> tem = new List<BeePCChildEnt_Sleeve>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            var RebarVs_X = RebarVs_X_Right;
            foreach (var RebarV_X in RebarVs_X)
            {
                // index counts from the end of RebarVs_X_Right, so the last X takes face 0 (near
                // YLength_Start) and the faces alternate backwards: four X values give faces 1, 0,
                // 1, 0. IndexOf returns the first match, so duplicate X values share one face.
                int index = RebarVs_X.Count - 1 - RebarVs_X.IndexOf(RebarV_X);
                int face = index % 2;//0上面，1下面
                double Y0 = face == 0 ? Cube.YLength_Start + RebarV_R3a_Distance_ToEdgeY : Cube.YLength_End - RebarV_R3a_Distance_ToEdgeY;
                double Length = face == 0 ? RebarV_3a_LengthBottom_Right : RebarV_3a_LengthTop_Right;
                double Z0 = Cube.ZLength_Start;
                tem.Add(new BeePCChildEnt_Sleeve(this, new XYZ(RebarV_X, Y0, Z0), Sleeve_OutSideDiameter_Right1, Sleeve_Height_Right1));
            }
            return tem;
        }

        /// <summary>
        /// 获取右侧RebarV
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_Right()
        {
            // The groups are added in this order. Each one sets IDCreator to its own start value
            // (300, 350, 400 or 450) before building.
            List<IBeePCChild_RebarV_Wall> tem = new List<IBeePCChild_RebarV_Wall>();

            tem.AddRange(GetRebarVs_2ZaL_Right());
            tem.AddRange(GetRebarVs_2ZbL_Right());
            tem.AddRange(GetRebarVs_3a_Right());
            tem.AddRange(GetRebarVs_3b_Right());

            return tem;
        }

        /// <summary>
        /// 获取右侧RebarV1
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZaL_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            List<BeePCChildEnt_RebarV_Wall> tem = new List<BeePCChildEnt_RebarV_Wall>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            double Y0 = Cube.YLength_Start + RebarV_R2ZaL_Distance_ToEdgeY;
            // The bars start inside the sleeves, at Sleeve_Height_Right − Sleeve_Depth_L2_Right
            // above the Cube bottom. They use the same X formula and descending order as
            // GetSleeves_Right, so the bar at each position lines up with the sleeve at that
            // position.
            double Z0 = Cube.ZLength_Start + Sleeve_Height_Right - Sleeve_Depth_L2_Right;
            for (int i = RebarV_2ZaL_Count_Right - 1; i >= 0; i--)
            {
                int index = i;
                double X0 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right + index * RebarV_2ZaL_Space_Right;
                // The near-face row takes the Bottom length, out type and hook. The last argument
                // is RebarV_OutLength_Bottom less 2.5 bar diameters when the out type is non-zero:
                // 300 − 2.5 × 16 = 260 for a 16 mm bar, and the full 300 when the out type is 0.
                tem.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_2ZaL_Diameter_Right, new XYZ(X0, Y0, Z0), new XYZ(X0, Y0, Z0 + RebarV_2ZaL_LengthBottom_Right), RebarV_2ZaL_OutTypeBottom_Right, RebarV_2ZaL_HookLengthBottom_Right, RebarV_OutLength_Bottom - (RebarV_2ZaL_OutTypeBottom_Right != 0 ? RebarV_2ZaL_Diameter_Right * 2.5 : 0d)));
            }

            Y0 = Cube.YLength_End - RebarV_R2ZaL_Distance_ToEdgeY;
            Z0 = Cube.ZLength_Start + Sleeve_Height_Right - Sleeve_Depth_L2_Right;
            for (int i = RebarV_2ZaL_Count_Right - 1; i >= 0; i--)
            {
                int index = i;
                double X0 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right + index * RebarV_2ZaL_Space_Right;
                // The far-face row uses the Top counterparts of the same values.
                tem.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_2ZaL_Diameter_Right, new XYZ(X0, Y0, Z0), new XYZ(X0, Y0, Z0 + RebarV_2ZaL_LengthTop_Right), RebarV_2ZaL_OutTypeTop_Right, RebarV_2ZaL_HookLengthTop_Right, RebarV_OutLength_Top - (RebarV_2ZaL_OutTypeTop_Right != 0 ? RebarV_2ZaL_Diameter_Right * 2.5 : 0d)));
            }
            return tem;
        }

        /// <summary>
        /// 获取右侧RebarV2
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZbL_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 350;
            List<BeePCChildEnt_RebarV_Wall> tem = new List<BeePCChildEnt_RebarV_Wall>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            // Only a non-zero visibility flag builds 2ZbL bars. Then one bar stands on each face
            // at the same X, starting RebarV_Distance_ToBottom_Right above the Cube bottom, with
            // zero out type, hook and out length.
            if (RebarV_2ZbL_IsVisible_Right == 0)
            {
                return tem;
            }

            double X0 = Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right;
            double Y0 = Cube.YLength_Start + RebarV_R2ZaL_Distance_ToEdgeY;
            double Y1 = Cube.YLength_End - RebarV_R2ZaL_Distance_ToEdgeY;
            double Z0 = Cube.ZLength_Start + RebarV_Distance_ToBottom_Right;
            tem.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_2ZbL_Diameter_Right, new XYZ(X0, Y0, Z0), new XYZ(X0, Y0, Z0 + RebarV_R2ZbL_Height), 0, 0, 0));
            tem.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_2ZbL_Diameter_Right, new XYZ(X0, Y1, Z0), new XYZ(X0, Y1, Z0 + RebarV_R2ZbL_Height), 0, 0, 0));
            return tem;
        }

        /// <summary>
        /// 获取右侧RebarV3a
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3a_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 400;
            List<BeePCChildEnt_RebarV_Wall> tem = new List<BeePCChildEnt_RebarV_Wall>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            var RebarVs_X = RebarVs_X_Right;
            foreach (var RebarV_X in RebarVs_X)
            {
                int index = RebarVs_X.Count - 1 - RebarVs_X.IndexOf(RebarV_X);
                int face = index % 2;//0上面，1下面
                double Y0 = face == 0 ? Cube.YLength_Start + RebarV_R3a_Distance_ToEdgeY : Cube.YLength_End - RebarV_R3a_Distance_ToEdgeY;
                double Length = face == 0 ? RebarV_3a_LengthBottom_Right : RebarV_3a_LengthTop_Right;
                // The face rule is the same as in GetSleeve1s_Right. The bar starts
                // Sleeve_Height_Right1 − Sleeve_Depth_L21_Right above the Cube bottom so that it
                // sits in that sleeve. Face 0 takes the Bottom length, out type, hook and out
                // length; face 1 takes the Top ones.
                double Z0 = Cube.ZLength_Start + Sleeve_Height_Right1 - Sleeve_Depth_L21_Right;
                tem.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3a_Diameter_Right, new XYZ(RebarV_X, Y0, Z0), new XYZ(RebarV_X, Y0, Z0 + Length), face == 0 ? RebarV_3a_OutTypeBottom_Right : RebarV_3a_OutTypeTop_Right, face == 0 ? RebarV_3a_HookLengthBottom_Right : RebarV_3a_HookLengthTop_Right, (face == 0 ? RebarV_OutLength_Bottom - (RebarV_3a_OutTypeBottom_Right != 0 ? RebarV_3a_Diameter_Right * 2.5 : 0d) : RebarV_OutLength_Top - (RebarV_3a_OutTypeTop_Right != 0 ? RebarV_3a_Diameter_Right * 2.5 : 0d))));
            }
            return tem;
        }

        /// <summary>
        /// 获取右侧RebarV3b
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3b_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 450;
            List<BeePCChildEnt_RebarV_Wall> tem = new List<BeePCChildEnt_RebarV_Wall>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            var RebarVs_X = RebarVs_X_Right;

            double Y0 = Cube.YLength_Start + RebarV_R3b_Distance_ToEdgeY;
            double Y1 = Cube.YLength_End - RebarV_R3b_Distance_ToEdgeY;

            foreach (var RebarV_X in RebarVs_X)
            {
                int index = RebarVs_X.Count - 1 - RebarVs_X.IndexOf(RebarV_X);
                int face = index % 2;//0上面，1下面
                // Here face 0 maps to Y1, while 3a maps face 0 to the start side. So for each X
                // the 3b bar stands on the face opposite its 3a bar, using the R3b edge distance
                // and the 2ZbL height.
                double Y2 = face == 0 ? Y1 : Y0;
                double Z0 = Cube.ZLength_Start + RebarV_Distance_ToBottom_Right;
                double Length = RebarV_R2ZbL_Height;
                tem.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3b_Diameter_Right, new XYZ(RebarV_X, Y2, Z0), new XYZ(RebarV_X, Y2, Z0 + Length), 0, 0, 0));
            }
            return tem;
        }

        /// <summary>
        /// 获取右侧箍筋类型
        /// </summary>
        /// <param name="type">0全部，1全部但没有内部加密2GcL箍筋</param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_Right(int type = 0)
        {
            List<IBeePCChild_Hooping_Wall> tem = new List<IBeePCChild_Hooping_Wall>();

            // Any type other than 0 leaves out the 2GcL stirrups; the other groups are added in
            // every case, in this order.
            if (type == 0)
            {
                tem.AddRange(GetHoopingHs_2GcL_Right());
            }
            tem.AddRange(GetHoopingHs_2GbL_Right());
            tem.AddRange(GetHoopingHs_2GdL_Right());
            tem.AddRange(GetHoopingHs_2GdL_Bottom_Right());
            tem.AddRange(GetHoopingHs_2GaL_Right());
            return tem;
        }

        /// <summary>
        /// 获取右侧箍筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GcL_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 300;
            List<BeePCChildEnt_Hooping_Wall> tem = new List<BeePCChildEnt_Hooping_Wall>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            // Each stirrup spans in X from the first 2ZaL bar line, less
            // HoopingH_R2GcL_DistanceToCenter, to HoopingH_2GcL_b2_Right beyond Width_Wall. In Y
            // it stays Protect_Thickness_Right plus half a stirrup diameter in from each Cube
            // face.
            double X1 = Width_Wall + HoopingH_2GcL_b2_Right;
            double X0 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right - HoopingH_R2GcL_DistanceToCenter;
            double Y0 = Cube.YLength_Start + Protect_Thickness_Right + Hooping_Diameter_Right / 2;
            double Y1 = Cube.YLength_End - Protect_Thickness_Right - Hooping_Diameter_Right / 2;
            double Z0 = Cube.ZLength_Start + HoopingH_2GcL_Distance_ToBottom_Right;
            tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, HoopingH_R2GcL_TurnRadius, new XYZ(X0, Y0, Z0), new XYZ(X1, Y1, Z0), Hooping_Type_Right, 2, HoopingH_2GcL_HookLength_Right));
            // There are at most four stirrups. The second, third and fourth sit at Space_Right,
            // Space_Right1 and Space_Right2 above Z0, each measured from Z0 and not from the
            // previous stirrup. A count above 4 still yields four.
            if (HoopingH_2GcL_Count_Right > 1)
            {
                tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, HoopingH_R2GcL_TurnRadius, new XYZ(X0, Y0, Z0 + HoopingH_2GcL_Space_Right), new XYZ(X1, Y1, Z0 + HoopingH_2GcL_Space_Right), Hooping_Type_Right, 2, HoopingH_2GcL_HookLength_Right));
            }
            if (HoopingH_2GcL_Count_Right > 2)
            {
                tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, HoopingH_R2GcL_TurnRadius, new XYZ(X0, Y0, Z0 + HoopingH_2GcL_Space_Right1), new XYZ(X1, Y1, Z0 + HoopingH_2GcL_Space_Right1), Hooping_Type_Right, 2, HoopingH_2GcL_HookLength_Right));
            }
            if (HoopingH_2GcL_Count_Right > 3)
            {
                tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, HoopingH_R2GcL_TurnRadius, new XYZ(X0, Y0, Z0 + HoopingH_2GcL_Space_Right2), new XYZ(X1, Y1, Z0 + HoopingH_2GcL_Space_Right2), Hooping_Type_Right, 2, HoopingH_2GcL_HookLength_Right));
            }
            return tem;
        }

        /// <summary>
        /// 获取右侧箍筋2
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GbL_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 350;
            List<BeePCChildEnt_Hooping_Wall> tem = new List<BeePCChildEnt_Hooping_Wall>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            // The loop runs from 0 to sum inclusive, giving sum + 1 stirrups. With Height_Wall
            // 2800, BeamHeight 400, offsets 50 and 100 and spacing 200, (2800 − 400 − 150) / 200 =
            // 11.25 floors to 11, giving 12 stirrups from Z0 to Z0 + 2200. The 2GdL getters read
            // Last() and the first three elements, so they need at least three here.
            double sum = Math.Floor((Height_Wall - BeamHeight - HoopingH_2GcL_Distance_ToBottom_Right - HoopingH_2GbL_Distance_To2GcL_Right) / HoopingH_2GbL_Space_Right);

            double X1 = Width_Wall + HoopingH_2GcL_b2_Right;
            double X0 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right - HoopingH_DistanceToCenter_Right;

            // Y sits the stirrup's offset outside the 2ZaL bar lines on each face, and the turn
            // radius passed below is 2.5 stirrup diameters.
            double Y0 = Cube.YLength_Start + RebarV_R2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Right;
            double Y1 = Cube.YLength_End - RebarV_R2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Right;

            //梁顶绝对高度转内部相对高度
            double Z0 = Cube.ZLength_Start + HoopingH_2GcL_Distance_ToBottom_Right + HoopingH_2GbL_Distance_To2GcL_Right;
            for (int i = 0; i <= sum; i++)
            {
                tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5, new XYZ(X0, Y0, Z0 + i * HoopingH_2GbL_Space_Right), new XYZ(X1, Y1, Z0 + i * HoopingH_2GbL_Space_Right), Hooping_Type_Right, 2, HoopingH_2GbL_HookLength_Right));
            }

            return tem;
        }

        /// <summary>
        /// 获取右侧箍筋4
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL_Right()
        {
            // GetHoopingHs_2GbL_Right sets IDCreator itself, so the reset to 400 must follow this
            // call. Otherwise the 2GdL stirrups would be built with the value that call left. The
            // call also runs before the width check.
            var HoopingHs_2GbL = GetHoopingHs_2GbL_Right();
            BeePCChildEnt_Base_HaveID.IDCreator = 400;
            List<BeePCChildEnt_Hooping_Wall> tem = new List<BeePCChildEnt_Hooping_Wall>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            // The length is the difference between the last 2GbL stirrup's Min.Z and the top depth
            // Z2 computed below, plus HoopingH_2GdL_Distance_To2GbL_Right, taken as an absolute
            // value.
            double HoopingH4Length = Math.Abs(HoopingHs_2GbL.Last().Min.Z + Height_Modify + Floor_Thickness + HoopingH_2GdL_Distance_ToTop_Right + HoopingH_2GdL_Distance_To2GbL_Right);
            double sum = Math.Floor(HoopingH4Length / HoopingH_2GbL_Space_Right);
            double remain = HoopingH4Length - sum * HoopingH_2GbL_Space_Right;
            // A non-zero remainder gives up one full space and splits that space plus the
            // remainder into two equal gaps. With length 1050 and space 200, sum 5 and remainder
            // 50 become sum 4 and remainder 125.
            if (!remain.IsAlmostEqualTo(0d))
            {
                sum -= 1;
                remain = (remain + HoopingH_2GbL_Space_Right) / 2;
            }

            var RebarVs_X = RebarVs_X_Right;
            // When the stirrup is not out, X1 is the 2ZbL bar's X plus R − √(a² − b²). Here R is
            // the turn radius, a = R − half the stirrup diameter − half the 2ZbL diameter, and b =
            // R − HoopingH_DistanceToCenter_Right. For example, R 40, stirrup 10, bar 16 and
            // offset 20 give a = 27, b = 20 and X1 ≈ bar X + 21.86. If b exceeds a, Math.Sqrt
            // returns NaN.
            double X1 = HoopingH_2GdL_IsOut_Right == 1 ? Width_Wall + HoopingH_2GcL_b2_Right : Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right + (HoopingH_TurnRadius_Right - Math.Sqrt((Math.Pow(HoopingH_TurnRadius_Right - Hooping_Diameter_Right / 2 - RebarV_2ZbL_Diameter_Right / 2, 2) - Math.Pow(HoopingH_TurnRadius_Right - HoopingH_DistanceToCenter_Right, 2))));
            double X0 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right - HoopingH_DistanceToCenter_Right;
            // With more than one X in RebarVs_X_Right the stirrup widens on each face by one 3b
            // bar diameter plus one stirrup diameter to enclose the 3b bars; the 3b diameter used
            // here is the right one.
            double Y0 = (RebarVs_X.Count > 1) ? Cube.YLength_Start + RebarV_R2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Right - RebarV_3b_Diameter_Right - Hooping_Diameter_Right : Cube.YLength_Start + RebarV_R2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Right;
            double Y1 = (RebarVs_X.Count > 1) ? Cube.YLength_End - RebarV_R2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Right + RebarV_3b_Diameter_Right + Hooping_Diameter_Right : Cube.YLength_End - RebarV_R2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Right;

            if (RebarV_2ZbL_IsVisible_Right == 0 && HoopingH_2GdL_IsOut_Right == 0)
            {
                // With no 2ZbL bar and not out, the stirrup ends the stirrup offset past the
                // highest-X 2ZaL bar, which the (count − 1) × space term reaches.
                X1 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right + HoopingH_DistanceToCenter_Right + (RebarV_2ZaL_Count_Right - 1) * RebarV_2ZaL_Space_Right;
            }

            // In the 1050/200 example, i runs from 0 to 4, putting stirrups at 0 to 800 above the
            // first 2GdL level, plus one at 800 + 125 = 925 if the Last flag is 1. With length
            // 1000 the remainder is 0, sum stays 5, and i again runs from 0 to 4.
            for (int i = 0; i <= sum - (remain.IsAlmostEqualTo(0d) ? 1 : 0); i++)
            {
                double Z0 = HoopingHs_2GbL.Last().Min.Z + HoopingH_2GdL_Distance_To2GbL_Right + i * HoopingH_2GbL_Space_Right;
                tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5, new XYZ(X0, Y0, Z0), new XYZ(X1, Y1, Z0), HoopingH_2GdL_Type_Right, 2, HoopingH_2GdL_HookLength_Right));
            }
            if (!remain.IsAlmostEqualTo(0d) && HoopingH_2GdL_Last_IsVisible_Right == 1)
            {
                double Z0 = HoopingHs_2GbL.Last().Min.Z + HoopingH_2GdL_Distance_To2GbL_Right + sum * HoopingH_2GbL_Space_Right + remain;
                tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5, new XYZ(X0, Y0, Z0), new XYZ(X1, Y1, Z0), HoopingH_2GdL_Type_Right, 2, HoopingH_2GdL_HookLength_Right));
            }

            // This closing stirrup is placed from the top down at a fixed depth, independent of
            // the spacing loop above, which stops one space short of it when the remainder is zero.
            double Z2 = -Height_Modify - Floor_Thickness - HoopingH_2GdL_Distance_ToTop_Right;
            tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5, new XYZ(X0, Y0, Z2), new XYZ(X1, Y1, Z2), HoopingH_2GdL_Type_Right, 2, HoopingH_2GdL_HookLength_Right));

            return tem;
        }

        /// <summary>
        /// 获取右侧箍筋2
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL_Bottom_Right()
        {
            var HoopingHs_2GbL = GetHoopingHs_2GbL_Right();
            BeePCChildEnt_Base_HaveID.IDCreator = 450;
            List<BeePCChildEnt_Hooping_Wall> tem = new List<BeePCChildEnt_Hooping_Wall>();

            if (Width_Right.IsAlmostEqualTo(0d))
            {
                return tem;
            }

            // These two stirrups sit midway between the first and second 2GbL stirrups and midway
            // between the second and third. ElementAt throws if there are fewer than three. Y here
            // is measured about ±Thickness/2 instead of the Cube faces.
            double Z0 = (HoopingHs_2GbL.ElementAt(0).Min.Z + HoopingHs_2GbL.ElementAt(1).Min.Z) / 2;
            double Z1 = (HoopingHs_2GbL.ElementAt(1).Min.Z + HoopingHs_2GbL.ElementAt(2).Min.Z) / 2;
            var RebarVs_X = RebarVs_X_Right;
            double X1 = Width_Wall - RebarV_2ZbL_Distance_ToLeft_Right + (HoopingH_TurnRadius_Right - Math.Sqrt((Math.Pow(HoopingH_TurnRadius_Right - Hooping_Diameter_Right / 2 - RebarV_2ZbL_Diameter_Right / 2, 2) - Math.Pow(HoopingH_TurnRadius_Right - HoopingH_DistanceToCenter_Right, 2))));
            double X0 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right - HoopingH_DistanceToCenter_Right;
            double Y0 = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Right;
            double Y1 = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Right;

            // Without a 2ZbL bar, X1 depends on the 3a edge bar. If it is visible, X1 is
            // Cube.XLength_End less the 2ZbL distance and RebarV_2ZaL_Distance_To2Zbl_Right, plus
            // 2.5 stirrup diameters. Otherwise it is the stirrup offset past the highest-X 2ZaL
            // bar.
            if (RebarV_2ZbL_IsVisible_Right == 0)
            {
                if (RebarV_3a_Edge_IsVisible_Right == 1)
                {
                    X1 = Cube.XLength_End - RebarV_2ZbL_Distance_ToLeft_Right - RebarV_2ZaL_Distance_To2Zbl_Right + 2.5 * Hooping_Diameter_Right;
                }
                else
                {
                    X1 = Width_Wall - Width_Right + RebarV_2ZaL_Distance_ToEdge_Right + HoopingH_DistanceToCenter_Right + (RebarV_2ZaL_Count_Right - 1) * RebarV_2ZaL_Space_Right;
                }
            }

            // Both stirrups pass fixed values 1, 1 and 0 where the other stirrups pass their type,
            // 2 and hook length.
            tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5, new XYZ(X0, Y0, Z0), new XYZ(X1, Y1, Z0), 1, 1, 0));
            tem.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Right, Hooping_Diameter_Right * 2.5, new XYZ(X0, Y0, Z1), new XYZ(X1, Y1, Z1), 1, 1, 0));
            return tem;
        }
        #endregion
    }
}

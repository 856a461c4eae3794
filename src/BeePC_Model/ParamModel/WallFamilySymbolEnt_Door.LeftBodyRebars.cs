/*
 * Builds the left-side reinforcement of a door wall as child objects: vertical bars, horizontal
 * ties and lacing bars, each group placed from the wall's dimensional parameters in wall-local XYZ
 * coordinates. Every group getter resets the static BeePCChildEnt_Base_HaveID.IDCreator to a fixed
 * seed, and each returns an empty list when WallBodyType is 6. Several getters call other getters
 * to read where ties already lie, such as the last 2GbL tie or the first 2GcL tie. They make those
 * calls before their own seed reset, because the nested getter resets the seed as well.
 * GetHoopingHs_Left and GetLacings_Left concatenate the groups in a fixed order.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 族类型 砖混盖墙相关参数
    /// </summary>
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        #region 获取构件-钢筋

        /// <summary>
        /// Returns two vertical bars at x = RebarV_2ZbL_Distance_ToLeft, one near each wall face,
        /// rising RebarV_2ZbL_Height from z1; the list is empty when RebarV_2ZbL_IsVisible is 0.
        /// </summary>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZbL()
        {
            // The seed is set before any child is constructed; calling another getter between here
            // and the constructors would reset it again.
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<BeePCChildEnt_RebarV_Wall> list = new List<BeePCChildEnt_RebarV_Wall>();

            #region 异形墙体 不生成直筋
            if (WallBodyType == 6)
                return list;
            #endregion

            #region 判断左构造柱纵筋是否可见

            if (RebarV_2ZbL_IsVisible == 0)
                return list;
            #endregion

            double x1 = RebarV_2ZbL_Distance_ToLeft;
            // y is measured from the wall centreline, so with Thickness 200 and an edge distance
            // of 30, y1 = -70 and y2 = 70.
            double y1 = -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge;
            double y2 = Thickness / 2d - RebarV_2ZaL_Distance_ToEdge;
            // The bottom reference is -Height_All + Height_Pedestal, and these bars start
            // RebarV_Distance_ToBottom_Left above it.
            double z1 = -Height_All + Height_Pedestal + RebarV_Distance_ToBottom_Left;

            // The three trailing zeros fill the slots that GetRebarVs_3a fills with out type, hook
            // length and out length.
            list.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_2ZbL_Diameter, new XYZ(x1, y1, z1), new XYZ(x1, y1, z1 + RebarV_2ZbL_Height), 0, 0, 0));
            list.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_2ZbL_Diameter, new XYZ(x1, y2, z1), new XYZ(x1, y2, z1 + RebarV_2ZbL_Height), 0, 0, 0));


            return list;
        }
        /// <summary>
        /// 获取混凝土抗震柱左a钢筋限制框
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3a()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            List<BeePCChildEnt_RebarV_Wall> list = new List<BeePCChildEnt_RebarV_Wall>();

            #region 异形墙体 不生成直筋
            if (WallBodyType == 6)
                return list;
            #endregion

            // Each X position yields one bar, and the position's index in this list decides which
            // face the bar lies on.
            List<double> rebarVs_X_Left = RebarVs_X_Left;

            foreach (double x1 in rebarVs_X_Left)
            {
                // Even indices go to the negative-y face with the Bottom settings, and odd indices
                // go to the positive face with the Top settings. IndexOf returns the first match,
                // so a repeated X takes the parity of its first occurrence.
                double y1 = rebarVs_X_Left.IndexOf(x1) % 2 == 0 ? -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge : Thickness / 2d - RebarV_2ZaL_Distance_ToEdge;
                double h = rebarVs_X_Left.IndexOf(x1) % 2 == 0 ? RebarV_3a_Bottom_Height : RebarV_3a_Top_Height;
                // All 3a bars start at one level: Left_Sleeve1_Height above the bottom reference,
                // less Left_Sleeve1_Depth_L2.
                double z1 = -Height_All + Height_Pedestal + Left_Sleeve1_Height - Left_Sleeve1_Depth_L2;
                // A non-zero out type shortens the out length by 2.5 diameters, so diameter 16
                // with RebarV_OutLength_Bottom 300 gives 300 - 40 = 260; with out type 0 the full
                // length is passed.
                list.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3a_Diameter, new XYZ(x1, y1, z1), new XYZ(x1, y1, z1 + h), rebarVs_X_Left.IndexOf(x1) % 2 == 0 ? RebarV_3a_Bottom_OutType : RebarV_3a_Top_OutType, rebarVs_X_Left.IndexOf(x1) % 2 == 0 ? RebarV_3a_Bottom_HookLength : RebarV_3a_Top_HookLength, rebarVs_X_Left.IndexOf(x1) % 2 == 0 ? RebarV_OutLength_Bottom - (RebarV_3a_Bottom_OutType != 0 ? RebarV_3a_Diameter * 2.5 : 0) : RebarV_OutLength_Top - (RebarV_3a_Top_OutType != 0 ? RebarV_3a_Diameter * 2.5 : 0)));

            }
            return list;
        }

        /// <summary>
        /// 获取混凝土抗震柱左b钢筋限制框
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_3b()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 250;
            List<BeePCChildEnt_RebarV_Wall> list = new List<BeePCChildEnt_RebarV_Wall>();

            #region 异形墙体 不生成直筋
            if (WallBodyType == 6)
                return list;
            #endregion

            List<double> rebarVs_X_Left = RebarVs_X_Left;
            // 计算y值
            double y1 = rebarVs_X_Left.Count == 1 ? -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge : -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_2GcL_DistanceToCenter + Hooping_Diameter_Left / 2d - RebarV_3b_Diameter / 2d;
            double y2 = rebarVs_X_Left.Count == 1 ? Thickness / 2d - RebarV_2ZaL_Distance_ToEdge : Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_2GcL_DistanceToCenter - Hooping_Diameter_Left / 2d + RebarV_3b_Diameter / 2d;
            foreach (double x1 in rebarVs_X_Left)
            {
                // Odd indices take the negative-y line and even indices the positive one, the
                // reverse of GetRebarVs_3a, so at each X the 3a and 3b bars lie on opposite faces.
                double y = rebarVs_X_Left.IndexOf(x1) % 2 == 1 ? y1 : y2;
                double z1 = -Height_All + Height_Pedestal + RebarV_Distance_ToBottom_Left;
                // The height comes from RebarV_2ZbL_Height and the trailing values are zero, as
                // for 2ZbL.
                list.Add(new BeePCChildEnt_RebarV_Wall(this, RebarV_3b_Diameter, new XYZ(x1, y, z1), new XYZ(x1, y, z1 + RebarV_2ZbL_Height), 0, 0, 0));
            }
            return list;
        }
        #endregion

        #region 获取构件-箍筋
        /// <summary>
        /// 获取左拉筋限制方框
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_Left()
        {
            // The groups are added bottom tie first, then the 2GbL run, the upper 2GdL run, the
            // two 2GdL_Bottom midpoint ties and the 2GaL ties; each nested getter resets IDCreator
            // itself.
            List<IBeePCChild_Hooping_Wall> list = new List<IBeePCChild_Hooping_Wall>();
            list.AddRange(GetHoopingHs_2GcL());
            list.AddRange(GetHoopingHs_2GbL());
            list.AddRange(GetHoopingHs_2GdL());
            list.AddRange(GetHoopingHs_2GdL_Bottom());
            list.AddRange(GetHoopingHs_2GaL());
            return list;
        }
        /// <summary>
        /// 获取墙左底大拉筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GcL()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 50;
            List<BeePCChildEnt_Hooping_Wall> list = new List<BeePCChildEnt_Hooping_Wall>();

            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion
            List<double> rebarVs_X_Left = RebarVs_X_Left;

            // The tie runs from -HoopingH_2GcL_b2, left of the x origin, to
            // HoopingH_2GcL_DistanceToCenter past the line Width_Left -
            // RebarV_2ZaL_Distance_ToRight.
            double x1 = -HoopingH_2GcL_b2;
            double x2 = Width_Left - RebarV_2ZaL_Distance_ToRight + HoopingH_2GcL_DistanceToCenter;
            // With more than one left X position, the tie reaches past each face line by
            // HoopingH_DistanceToCenter_Left plus one 3b diameter and one tie diameter; otherwise
            // it reaches past by HoopingH_2GcL_DistanceToCenter only.
            double y1 = rebarVs_X_Left.Count > 1 ? -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Left - RebarV_3b_Diameter - Hooping_Diameter_Left : -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_2GcL_DistanceToCenter;
            double y2 = rebarVs_X_Left.Count > 1 ? Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Left + RebarV_3b_Diameter + Hooping_Diameter_Left : Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_2GcL_DistanceToCenter;
            double z1 = -Height_All + Height_Pedestal + HoopingH_2GcL_Distance_ToBottom;

            list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, HoopingH_2GcL_TurnRadius, new XYZ(x1, y1, z1), new XYZ(x2, y2, z1), Hooping_Type_Left, 1, HoopingH_2GcL_HookLength));

            // A second tie is added HoopingH_2GcL_Distance higher only when
            // HoopingH_2GcL_IsLastVisible is 1.
            if (HoopingH_2GcL_IsLastVisible == 1)
                list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, HoopingH_2GcL_TurnRadius, new XYZ(x1, y1, z1 + HoopingH_2GcL_Distance), new XYZ(x2, y2, z1 + HoopingH_2GcL_Distance), Hooping_Type_Left, 1, HoopingH_2GcL_HookLength));

            return list;
        }

        /// <summary>
        /// 获取墙左侧大拉筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GbL()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            List<BeePCChildEnt_Hooping_Wall> list = new List<BeePCChildEnt_Hooping_Wall>();
            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion
            // 计算数量
            double n1 = Math.Floor((Height_Door - HoopingH_2GcL_Distance_ToBottom - HoopingH_2GbL_Distance_To2GcL) / HoopingH_2GbL_Distance);

            double x1 = -HoopingH_2GcL_b2;
            double x2 = Width_Left - RebarV_2ZaL_Distance_ToRight + HoopingH_DistanceToCenter_Left;
            double y1 = -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Left;
            double y2 = Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Left;

            for (int n1i = 0; n1i <= n1; n1i++)
            {
                double z1 = -Height_All + Height_Pedestal + HoopingH_2GcL_Distance_ToBottom + HoopingH_2GbL_Distance_To2GcL + n1i * HoopingH_2GbL_Distance;
                // The turn radius is fixed at 2.5 tie diameters rather than taken from a
                // parameter.
                list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(x1, y1, z1), new XYZ(x2, y2, z1), Hooping_Type_Left, 1, HoopingH_2GbL_HookLength));
            }
            return list;
        }

        /// <summary>
        /// 获取墙左侧上部大拉筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL()
        {
            // This local holds the 2GbL ties despite its name, and only its last tie is read, as
            // the start level of this run. It is fetched before the seed reset because
            // GetHoopingHs_2GbL sets IDCreator to 100.
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHs_2GcL = GetHoopingHs_2GbL();
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<BeePCChildEnt_Hooping_Wall> list = new List<BeePCChildEnt_Hooping_Wall>();
            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion
            // The top tie below sits at z3 = -Height_Modify - Height_Floor -
            // HoopingH_2GdL_Distance_ToTop, so this value is |lastZ +
            // HoopingH_2GdL_Distance_To2GbL - z3|, the height from the first 2GdL tie to the top
            // tie. Last throws if 2GbL produced no tie.
            double dis_top = Math.Abs(hoopingHs_2GcL.Last().Min.Z + Height_Modify + Height_Floor + HoopingH_2GdL_Distance_ToTop + HoopingH_2GdL_Distance_To2GbL);
            // 计算数量
            double n1 = Math.Floor(dis_top / HoopingH_2GbL_Distance);
            // height2 is the leftover height below the top tie after n1 whole spacings.
            double height2 = dis_top - n1 * HoopingH_2GbL_Distance;

            // If whole spacings do not fit within tolerance, one tie is dropped and the leftover
            // is blended with the 2GbL spacing. For example, a remainder of 100 with a 2GbL
            // spacing of 200 gives a last gap of (100 + 200) / 2 = 150.
            if (!height2.IsAlmostEqualTo(0, 0.00328))
            {
                n1 -= 1;
                height2 = (height2 + HoopingH_2GbL_Distance) / 2d;
            }
            else
            {
                // On an exact fit the top tie at z3 already closes the last spacing, so one tie is
                // dropped to avoid two ties at the same level. For example, a gap of 900 with a
                // spacing of 300 gives n1 = 3, reduced to 2, with ties at 0, 300 and 600 and the
                // top tie at 900.
                n1 -= 1;
            }

            // With HoopingH_2GdL_IsOut set to 1, the ties start at -HoopingH_2GcL_b2 like 2GbL.
            // Otherwise they start short of the 2ZbL bar by R - sqrt((R - tieDia/2 - barDia/2)^2 -
            // (R - HoopingH_DistanceToCenter_Left)^2), with R = HoopingH_TurnRadius_Left.
            // Math.Sqrt yields NaN if the second square exceeds the first.
            double x1 = HoopingH_2GdL_IsOut == 1 ? -HoopingH_2GcL_b2 : RebarV_2ZbL_Distance_ToLeft - (HoopingH_TurnRadius_Left - Math.Sqrt(Math.Pow(HoopingH_TurnRadius_Left - Hooping_Diameter_Left / 2d - RebarV_2ZbL_Diameter / 2d, 2) - Math.Pow(HoopingH_TurnRadius_Left - HoopingH_DistanceToCenter_Left, 2)));
            double x2 = Width_Left - RebarV_2ZaL_Distance_ToRight + HoopingH_DistanceToCenter_Left;
            double y1 = -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Left;
            double y2 = Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Left;

            // When the 2ZbL bars are hidden and the ties are not out, the ties start
            // HoopingH_DistanceToCenter_Left before the left-most of RebarV_2ZaL_Count positions.
            // Those positions are spaced RebarV_2ZaL_Distance leftward from Width_Left -
            // RebarV_2ZaL_Distance_ToRight.
            if (RebarV_2ZbL_IsVisible == 0 && HoopingH_2GdL_IsOut == 0)
                x1 = Width_Left - RebarV_2ZaL_Distance_ToRight - HoopingH_DistanceToCenter_Left - (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance;

            for (int n1i = 0; n1i <= n1; n1i++)
            {
                // Levels count up from the first 2GdL level, HoopingH_2GdL_Distance_To2GbL above
                // the last 2GbL tie.
                double z1 = hoopingHs_2GcL.Last().Min.Z + HoopingH_2GdL_Distance_To2GbL + n1i * HoopingH_2GbL_Distance;
                list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(x1, y1, z1), new XYZ(x2, y2, z1), HoopingH_2GdL_Type, 1, HoopingH_2GbL_HookLength));
            }

            // This blended tie is added only when there is a remainder. For example, a gap of 1000
            // with a spacing of 300 gives n1 = 2 and height2 = (100 + 300) / 2 = 200, with ties at
            // 0, 300, 600, this one at 800 and the top tie at 1000.
            if (!height2.IsAlmostEqualTo(0, 0.00328) && HoopingH_2GdL_Last_IsVisible == 1)
            {
                double z1 = hoopingHs_2GcL.Last().Min.Z + HoopingH_2GdL_Distance_To2GbL + n1 * HoopingH_2GbL_Distance + height2;
                list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(x1, y1, z1), new XYZ(x2, y2, z1), HoopingH_2GdL_Type, 1, HoopingH_2GbL_HookLength));
            }

            // The top tie is added in every case, whatever the remainder and
            // HoopingH_2GdL_Last_IsVisible.
            double z3 = -Height_Modify - Height_Floor - HoopingH_2GdL_Distance_ToTop;
            list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(x1, y1, z3), new XYZ(x2, y2, z3), HoopingH_2GdL_Type, 1, HoopingH_2GbL_HookLength));

            return list;
        }

        /// <summary>
        /// 获取上部大拉筋最低处
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL_Bottom()
        {
            // At least three 2GbL ties are needed, since ElementAt throws
            // ArgumentOutOfRangeException past the end; they are fetched before the seed reset.
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingH_2GbL = GetHoopingHs_2GbL();
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            List<BeePCChildEnt_Hooping_Wall> list = new List<BeePCChildEnt_Hooping_Wall>();

            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion

            // The two ties sit midway between 2GbL ties 0 and 1 and between ties 1 and 2, so ties
            // at 100, 500 and 900 give 300 and 700.
            double z1 = (hoopingH_2GbL.ElementAt(0).Min.Z + hoopingH_2GbL.ElementAt(1).Min.Z) / 2d;
            double z2 = (hoopingH_2GbL.ElementAt(1).Min.Z + hoopingH_2GbL.ElementAt(2).Min.Z) / 2d;

            double x1 = RebarV_2ZbL_Distance_ToLeft - (HoopingH_TurnRadius_Left - Math.Sqrt(Math.Pow(HoopingH_TurnRadius_Left - Hooping_Diameter_Left / 2d - RebarV_2ZbL_Diameter / 2d, 2) - Math.Pow(HoopingH_TurnRadius_Left - HoopingH_DistanceToCenter_Left, 2)));
            double x2 = Width_Left - RebarV_2ZaL_Distance_ToRight + HoopingH_DistanceToCenter_Left;
            double y1 = -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Left;
            double y2 = Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Left;

            // Unlike GetHoopingHs_2GdL, this start override depends only on the 2ZbL visibility,
            // not on HoopingH_2GdL_IsOut.
            if (RebarV_2ZbL_IsVisible == 0)
                x1 = Width_Left - RebarV_2ZaL_Distance_ToRight - HoopingH_DistanceToCenter_Left - (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance;

            // The type is fixed at 1 and the hook length at 0 here, instead of coming from
            // parameters.
            list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(x1, y1, z1), new XYZ(x2, y2, z1), 1, 1, 0));
            list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(x1, y1, z2), new XYZ(x2, y2, z2), 1, 1, 0));

            return list;
        }
        /// <summary>
        /// 获取抗震柱左侧大拉筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GaL()
        {
            // The combined list runs bottom to top: the 2GbL ties, then the 2GdL ties ending with
            // the top tie. Both are fetched before the seed reset.
            List<IBeePCChild_Hooping_Wall> hoopingHs_2GbL = GetHoopingHs_2GbL().ToList();
            hoopingHs_2GbL.AddRange(GetHoopingHs_2GdL());
            BeePCChildEnt_Base_HaveID.IDCreator = 250;
            List<BeePCChildEnt_Hooping_Wall> list = new List<BeePCChildEnt_Hooping_Wall>();
            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion
            // These ties span only from the left-most 2ZaL position to the right-hand line, not
            // over the 2ZbL bar.
            double x1 = Width_Left - RebarV_2ZaL_Distance_ToRight - HoopingH_DistanceToCenter_Left - (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance;
            double x2 = Width_Left - RebarV_2ZaL_Distance_ToRight + HoopingH_DistanceToCenter_Left;
            double y1 = -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Left;
            double y2 = Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Left;

            if (AseismaticLevel_IsVisible_2GaL == 1)
            {
                // Starting at index 2 skips the gaps between ties 0, 1 and 2, which
                // GetHoopingHs_2GdL_Bottom already fills, and the last index is Count - 2. For
                // example, 6 + 4 ties give i = 2..8, which is seven midpoint ties.
                for (int i = 2; i < hoopingHs_2GbL.Count() - 1; i++)
                {
                    double z = (hoopingHs_2GbL.ElementAt(i).Min.Z + hoopingHs_2GbL.ElementAt(i + 1).Min.Z) / 2d;
                    list.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(x1, y1, z), new XYZ(x2, y2, z), 1, 1, 0));
                }
            }
            return list;
        }
        #endregion

        #region 获取构件-拉结筋
        /// <summary>
        /// 获取左侧拉结筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_Left()
        {
            // The lacing groups are concatenated in this order, and each group resets IDCreator on
            // its own.
            List<IBeePCChild_Lacing> list = new List<IBeePCChild_Lacing>();
            list.AddRange(GetLacings_2LcL());
            list.AddRange(GetLacings_3Lc());
            list.AddRange(GetLacings_3Lb());
            list.AddRange(GetLacings_2LbL());
            list.AddRange(GetLacings_3La());
            list.AddRange(GetLacings_2LaL());
            return list;
        }

        /// <summary>
        /// 获取尾钩上侧拉筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LcL()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 50;
            List<BeePCChildEnt_Lacing> list = new List<BeePCChildEnt_Lacing>();
            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion
            #region 判断左构造柱纵筋是否可见
            if (RebarV_2ZbL_IsVisible == 0)
                return list;
            #endregion
            List<double> rebarVs_X_Left = RebarVs_X_Left;

            // x places the lacing against the left side of the 2ZbL bar, and z1 is the 2GcL tie
            // level raised by half a bar diameter and half a lacing diameter.
            double x1 = RebarV_2ZbL_Distance_ToLeft - RebarV_2ZbL_Diameter / 2d - Lacing_2LcL_Diameter / 2d;
            double z1 = -Height_All + Height_Pedestal + HoopingH_2GcL_Distance_ToBottom + RebarV_2ZbL_Diameter / 2d + Lacing_2LcL_Diameter / 2d;
            // y reaches past the tie line by half a tie diameter and half a lacing diameter, plus
            // one RebarV_3b_Diameter when there are at least two left X positions.
            double y1 = -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_2GcL_DistanceToCenter - (rebarVs_X_Left.Count <= 1 ? 0 : RebarV_3b_Diameter) - Hooping_Diameter_Left / 2d - Lacing_2LcL_Diameter / 2d;
            double y2 = Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_2GcL_DistanceToCenter + (rebarVs_X_Left.Count <= 1 ? 0 : RebarV_3b_Diameter) + Hooping_Diameter_Left / 2d + Lacing_2LcL_Diameter / 2d;

            // Both ends are pulled in by 2.5 lacing diameters from the computed y limits.
            list.Add(new BeePCChildEnt_Lacing((IBeePCHost)this, new XYZ(x1, y1 + Lacing_2LcL_Diameter * 2.5, z1), new XYZ(x1, y2 - Lacing_2LcL_Diameter * 2.5, z1), Lacing_2LcL_Diameter, Lacing_2LcL_HookLength, false));

            return list;
        }
        /// <summary>
        /// 获取左侧上侧拉筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3Lc()
        {
            // This local holds the 2GcL ties despite its name; only the Y extent of the first tie
            // is used.
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHs_2GbL = GetHoopingHs_2GcL();
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            List<BeePCChildEnt_Lacing> list = new List<BeePCChildEnt_Lacing>();
            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion
            List<double> rebarVs_X_Left = RebarVs_X_Left;

            double x1 = RebarV_2ZbL_Distance_ToLeft - RebarV_2ZbL_Diameter / 2d - Lacing_3Lc_Diameter / 2d;
            double z1 = -Height_All + Height_Pedestal + HoopingH_2GcL_Distance_ToBottom + RebarV_2ZbL_Diameter / 2d + Lacing_3Lc_Diameter / 2d;
            double y1 = hoopingHs_2GbL.First().Min.Y - Hooping_Diameter_Right / 2d - Lacing_3Lc_Diameter / 2d;
            double y2 = hoopingHs_2GbL.First().Max.Y + Hooping_Diameter_Right / 2d + Lacing_3Lc_Diameter / 2d;
            // d is the running X distance since the last lacing. Seeding it at 600 minus the first
            // gap makes it exactly 600 at i = 1, so the first lacing lands on bar 1 whenever a
            // further bar follows.
            double d = rebarVs_X_Left.Count >= 2 ? 600 - Math.Abs(rebarVs_X_Left[1] - rebarVs_X_Left[0]) : 600;

            for (int i = 1; i < rebarVs_X_Left.Count; i++)
            {
                d += Math.Abs(rebarVs_X_Left[i] - rebarVs_X_Left[i - 1]);
                // A lacing is placed at bar i when the distance is at most 600 and the next gap
                // would push it past 600, or at the last bar only when the distance equals 600
                // within tolerance. For example, X = 0, 200, 400, 600, 800, 1000 gives lacings at
                // 200 and 800 but none at 1000, where d = 200. With fewer than two positions no
                // lacing is made.
                if (d.IsLessThanEqualTo(600, 0.00328))
                    if ((i != rebarVs_X_Left.Count - 1 && (d + Math.Abs(rebarVs_X_Left[i + 1] - rebarVs_X_Left[i])).IsGreaterThan(600, 0.00328)) || (i == rebarVs_X_Left.Count - 1 && d.IsAlmostEqualTo(600, 0.00328)))
                    {
                        // The lacing sits just right of bar i, offset by half of
                        // Left_Sleeve1_OutSideDiameter plus half a lacing diameter.
                        x1 = rebarVs_X_Left[i] + Left_Sleeve1_OutSideDiameter / 2d + Lacing_3Lc_Diameter / 2d;
                        list.Add(new BeePCChildEnt_Lacing((IBeePCHost)this, new XYZ(x1, y1 + Lacing_3Lc_Diameter * 2.5, z1), new XYZ(x1, y2 - Lacing_3Lc_Diameter * 2.5, z1), Lacing_3Lc_Diameter, Lacing_3Lc_HookLength, false));
                        d = 0;
                    }
            }

            return list;
        }

        /// <summary>
        /// 获取左侧下侧拉筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3Lb()
        {
            // The sleeves and ties are fetched before the seed reset because GetHoopingHs_2GcL
            // sets IDCreator to 50.
            List<IBeePCChild_Sleeve> sleeves_Left = GetSleeves_Left().ToList();
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHs_2GcL = GetHoopingHs_2GcL();
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<BeePCChildEnt_Lacing> list = new List<BeePCChildEnt_Lacing>();
            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion

            double x1 = RebarV_2ZbL_Distance_ToLeft - RebarV_2ZbL_Diameter / 2d - Lacing_3Lb_Diameter / 2d;
            double z1 = -Height_All + Height_Pedestal + HoopingH_2GcL_Distance_ToBottom + RebarV_2ZbL_Diameter / 2d + Lacing_3Lb_Diameter / 2d;
            // The y limits lie outside the first 2GcL tie by half of Hooping_Diameter_Right and
            // half of Lacing_R3Lb_Diameter.
            double y1 = hoopingHs_2GcL.First().Min.Y - Hooping_Diameter_Right / 2d - Lacing_R3Lb_Diameter / 2d;
            double y2 = hoopingHs_2GcL.First().Max.Y + Hooping_Diameter_Right / 2d + Lacing_R3Lb_Diameter / 2d;

            // One lacing is made for each of the RebarV_2ZaL_Count - 1 gaps, just right of sleeve
            // i. sleeves_Left must hold at least that many entries, or the indexer throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < RebarV_2ZaL_Count - 1; i++)
            {
                x1 = sleeves_Left[i].Origin.X + Left_Sleeve_OutSideDiameter / 2d + Lacing_3Lb_Diameter / 2d;
                list.Add(new BeePCChildEnt_Lacing((IBeePCHost)this, new XYZ(x1, y1 + Lacing_3Lb_Diameter * 2.5, z1), new XYZ(x1, y2 - Lacing_3Lb_Diameter * 2.5, z1), Lacing_3Lb_Diameter, Lacing_3Lb_HookLength, false));
            }

            return list;
        }

        /// <summary>
        /// 获取底部大拉筋下侧拉筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LbL()
        {
            // The 2GdL ties are included only when HoopingH_2GdL_IsOut is 1, the case in which
            // they start at the same x as the 2GbL ties.
            List<IBeePCChild_Hooping_Wall> hoopingHs_2GbL = GetHoopingHs_2GbL().ToList();
            if (HoopingH_2GdL_IsOut == 1)
                hoopingHs_2GbL.AddRange(GetHoopingHs_2GdL());
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            List<BeePCChildEnt_Lacing> list = new List<BeePCChildEnt_Lacing>();
            #region 异形墙体 不生成拉筋
            if (WallBodyType == 6)
                return list;
            #endregion

            #region 判断左构造柱纵筋是否可见
            if (RebarV_2ZbL_IsVisible == 0)
                return list;
            #endregion

            // One lacing is laid on top of each tie, at the tie's Min.Z plus the tie radius and
            // the lacing radius, against the left side of the 2ZbL bar.
            foreach (IBeePCChild_Hooping_Wall item in hoopingHs_2GbL)
            {
                double x1 = RebarV_2ZbL_Distance_ToLeft - RebarV_2ZbL_Diameter / 2d - Lacing_2LbL_Diameter / 2d;
                double z1 = item.Min.Z + item.Diameter / 2d + Lacing_2LbL_Diameter / 2d;
                // The y span is the same for every tie and is derived from
                // HoopingH_DistanceToCenter_Left, even for the 2GdL ties.
                double y1 = -Thickness / 2d + RebarV_2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Left - Hooping_Diameter_Left / 2d - Lacing_2LbL_Diameter / 2d;
                double y2 = Thickness / 2d - RebarV_2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Left + Hooping_Diameter_Left / 2d + Lacing_2LbL_Diameter / 2d;
                list.Add(new BeePCChildEnt_Lacing((IBeePCHost)this, new XYZ(x1, y1 + Lacing_2LbL_Diameter * 2.5, z1), new XYZ(x1, y2 - Lacing_2LbL_Diameter * 2.5, z1), Lacing_2LbL_Diameter, Lacing_2LbL_HookLength, false));
            }
            return list;
        }
        #endregion
    }
}

/*
 * Builds the left-side reinforcement of the door wall as hoop and lacing child entities, with
 * positions worked out from the host's parameters and the Cube bounds. The 2Gb hoops are the base
 * for most of the rest. GetHoopingHs_2GdL_Left, GetHoopingHs_2GdL_Bottom, GetHoopingHs_2GaL_Left,
 * GetLacings_2LbL and GetLacings_3La rebuild the 2Gb hoops and read their Z levels, and
 * GetLacings_3Lc and GetLacings_3Lb rebuild the 2Gc hoops. Each method writes its own base into
 * the shared static BeePCChildEnt_Base_HaveID.IDCreator after its helper calls and before creating
 * entities. Every method here that builds entities returns an empty list when Width_Left is nearly
 * zero.
 */
#region Namespaces
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion Namespaces
namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙门C类族类型实体类
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        /// <summary>
        /// 计算左侧外墙门2Gc号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GcL_Left()
        {
            // The static IDCreator is shared by every generator, so it must be set here,
            // immediately before this method's entities are created.
            BeePCChildEnt_Base_HaveID.IDCreator = 50;
            List<BeePCChildEnt_Hooping_Wall> hoopingHWall2GcLList = new List<BeePCChildEnt_Hooping_Wall>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return hoopingHWall2GcLList;
            }
            // The hoop runs in X from HoopingH_2GcL_b2_Left before the cube start to just past the
            // right 2ZaL bar. In Y it stays inside the protective cover, offset by half a bar
            // diameter so that the bar's outer face sits on the cover line.
            double startX_h = Cube.XLength_Start - HoopingH_2GcL_b2_Left;
            double endX_h = Width_Left - RebarV_2ZaL_Distance_ToEdge_Left + HoopingH_2GcL_DistanceToCenter;
            double startY_h = Cube.YLength_Start + Protect_Thickness_Left + Hooping_Diameter_Left / 2;
            double endY_h = Cube.YLength_End - Protect_Thickness_Left - Hooping_Diameter_Left / 2;
            double startZ_h = Cube.ZLength_Start + HoopingH_2GcL_Distance_ToBottom_Left;
            // The first hoop always sits at the bottom offset. Further hoops are added only for
            // counts above 1, 2 and 3, so any count above 4 still yields 4 hoops. Space_Left,
            // Space_Left1 and Space_Left2 are each measured from this first level and are not
            // added onto one another.
            hoopingHWall2GcLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, HoopingH_2GcL_TurnRadius, new XYZ(startX_h, startY_h, startZ_h), new XYZ(endX_h, endY_h, startZ_h), Hooping_Type_Left, 1, HoopingH_2GcL_HookLength_Left));
            if (HoopingH_2GcL_Count_Left > 1)
            {
                hoopingHWall2GcLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, HoopingH_2GcL_TurnRadius, new XYZ(startX_h, startY_h, startZ_h + HoopingH_2GcL_Space_Left), new XYZ(endX_h, endY_h, startZ_h + HoopingH_2GcL_Space_Left), Hooping_Type_Left, 1, HoopingH_2GcL_HookLength_Left));
            }
            if (HoopingH_2GcL_Count_Left > 2)
            {
                hoopingHWall2GcLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, HoopingH_2GcL_TurnRadius, new XYZ(startX_h, startY_h, startZ_h + HoopingH_2GcL_Space_Left1), new XYZ(endX_h, endY_h, startZ_h + HoopingH_2GcL_Space_Left1), Hooping_Type_Left, 1, HoopingH_2GcL_HookLength_Left));
            }
            if (HoopingH_2GcL_Count_Left > 3)
            {
                hoopingHWall2GcLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, HoopingH_2GcL_TurnRadius, new XYZ(startX_h, startY_h, startZ_h + HoopingH_2GcL_Space_Left2), new XYZ(endX_h, endY_h, startZ_h + HoopingH_2GcL_Space_Left2), Hooping_Type_Left, 1, HoopingH_2GcL_HookLength_Left));
            }
            return hoopingHWall2GcLList;
        }

        /// <summary>
        /// 计算左侧外墙门2Gb号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GbL_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            List<BeePCChildEnt_Hooping_Wall> hoopingHWall2GbLList = new List<BeePCChildEnt_Hooping_Wall>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return hoopingHWall2GbLList;
            }
            // Counts the whole spacings that fit between the first 2Gb level and Height_Wall −
            // BeamHeight. For example, 1000 available with a spacing of 200 gives 5. The loop
            // below runs from 0 to that value inclusive, so it places 6 hoops at offsets 0 through
            // 1000. A negative height gives no hoops.
            double number2GbL = Math.Floor((Height_Wall - BeamHeight - HoopingH_2GcL_Distance_ToBottom_Left - HoopingH_2GbL_Distance_To2GcL_Left) / HoopingH_2GbL_Space_Left);
            double startX_h = Cube.XLength_Start - HoopingH_2GbL_b2_Left;
            double endX_h = Width_Left - RebarV_2ZaL_Distance_ToEdge_Left + HoopingH_DistanceToCenter_Left;
            // Unlike 2Gc, the Y bounds follow the 2ZaL bar line and not the cover, so these hoops
            // wrap the vertical bars.
            double startY_h = Cube.YLength_Start + RebarV_2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Left;
            double endY_h = Cube.YLength_End - RebarV_2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Left;
            double startZ_h = Cube.ZLength_Start + HoopingH_2GcL_Distance_ToBottom_Left + HoopingH_2GbL_Distance_To2GcL_Left;
            for (int i = 0; i <= number2GbL; i++)
            {
                double Z_h = startZ_h + i * HoopingH_2GbL_Space_Left;
                // The bend radius is fixed at 2.5 bar diameters.
                hoopingHWall2GbLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(startX_h, startY_h, Z_h), new XYZ(endX_h, endY_h, Z_h), Hooping_Type_Left, 1, HoopingH_2GbL_HookLength_Left));
            }
            return hoopingHWall2GbLList;
        }

        /// <summary>
        /// 计算左侧外墙门2Gd号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL_Left()
        {
            // The 2Gb hoops are built first because the 2Gd levels continue upward from the last
            // 2Gb hoop. IDCreator is set after this call so that the call cannot overwrite it.
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHWall2GbLList = GetHoopingHs_2GbL_Left();
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<BeePCChildEnt_Hooping_Wall> hoopingHWall2GdLList = new List<BeePCChildEnt_Hooping_Wall>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return hoopingHWall2GdLList;
            }
            // The first 2Gd level is lastGb + HoopingH_2GdL_Distance_To2GbL_Left, and the top hoop
            // added at the end sits at −Height_Modify − Floor_Thickness −
            // HoopingH_2GdL_Distance_ToTop_Left. This absolute value is therefore the distance
            // between those two levels. Last() needs at least one 2Gb hoop.
            double totalheight = Math.Abs(hoopingHWall2GbLList.Last().Min.Z + Height_Modify + Floor_Thickness + HoopingH_2GdL_Distance_ToTop_Left + HoopingH_2GdL_Distance_To2GbL_Left);
            double count = Math.Floor(totalheight / HoopingH_2GbL_Space_Left);
            double remain = totalheight - (count * HoopingH_2GbL_Space_Left);
            // When the height is not a whole number of spacings, one full spacing is given back
            // and the spacing plus the leftover is split into two halves. For example, a height of
            // 1050 with spacing 200 gives count 5 and remain 50, which become count 4 and remain
            // 125. Hoops go at 0…800, then optionally at 925, then the top one at 1050.
            if (!CommonExpand.IsAlmostEqualTo(remain, 0))
            {
                count--;
                remain = (remain + HoopingH_2GbL_Space_Left) / 2;
            }
            // When IsOut is 1, the hoop starts at −HoopingH_2GcL_b2_Left. Otherwise it starts left
            // of the 2ZbL bar by R minus the horizontal leg of a right triangle. That triangle has
            // hypotenuse R − d/2 − dZb/2 and vertical leg R − HoopingH_DistanceToCenter_Left. The
            // hypotenuse must be at least as long as that leg, or Math.Sqrt returns NaN.
            double startX_h = HoopingH_2GdL_IsOut_Left == 1 ? -HoopingH_2GcL_b2_Left : RebarV_2ZbL_Distance_ToLeft_Left - (HoopingH_TurnRadius_Left - Math.Sqrt(Math.Pow(HoopingH_TurnRadius_Left - Hooping_Diameter_Left / 2 - RebarV_2ZbL_Diameter_Left / 2, 2) - Math.Pow(HoopingH_TurnRadius_Left - HoopingH_DistanceToCenter_Left, 2)));
            double endX_h = Width_Left - RebarV_2ZaL_Distance_ToEdge_Left + HoopingH_DistanceToCenter_Left;
            double startY_h = -Thickness / 2 + RebarV_2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Left;
            double endY_h = Thickness / 2 - RebarV_2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Left;
            // Without a 2ZbL bar, the start moves to the leftmost 2ZaL bar. For example, width
            // 1000, edge 50, center offset 10, 4 bars at spacing 150 give 1000 − 50 − 10 − 450 =
            // 490.
            if (RebarV_2ZbL_IsVisible_Left == 0 && HoopingH_2GdL_IsOut_Left == 0)
            {
                startX_h = Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - HoopingH_DistanceToCenter_Left - (RebarV_2ZaL_Count_Left - 1) * RebarV_2ZaL_Space_Left;
            }
            // With no leftover the upper bound drops by one, because the last full-spacing level
            // coincides with the top hoop added below. With height 1000 and spacing 200, the loop
            // places hoops at 0…800 and the top hoop supplies 1000.
            for (int i = 0; i <= count - (CommonExpand.IsAlmostEqualTo(remain, 0) ? 1 : 0); i++)
            {
                double Z_h = hoopingHWall2GbLList.Last().Min.Z + HoopingH_2GdL_Distance_To2GbL_Left + i * HoopingH_2GbL_Space_Left;
                hoopingHWall2GdLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(startX_h, startY_h, Z_h), new XYZ(endX_h, endY_h, Z_h), HoopingH_2GdL_Type_Left, 1, HoopingH_2GbL_HookLength_Left));
            }
            // The half-gap hoop is added only when a leftover exists and
            // HoopingH_2GdL_Last_IsVisible_Left is 1. Otherwise the gap before the top hoop stays
            // at spacing plus leftover, which is 250 in the earlier example.
            if (!CommonExpand.IsAlmostEqualTo(remain, 0) && HoopingH_2GdL_Last_IsVisible_Left == 1)
            {
                double Z_h = hoopingHWall2GbLList.Last().Min.Z + HoopingH_2GdL_Distance_To2GbL_Left + count * HoopingH_2GbL_Space_Left + remain;
                hoopingHWall2GdLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(startX_h, startY_h, Z_h), new XYZ(endX_h, endY_h, Z_h), HoopingH_2GdL_Type_Left, 1, HoopingH_2GbL_HookLength_Left));
            }
            // The top hoop is always added, placed from the top-side parameters and not from the
            // 2Gb levels.
            double startZ_h = -Height_Modify - Floor_Thickness - HoopingH_2GdL_Distance_ToTop_Left;
            hoopingHWall2GdLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(startX_h, startY_h, startZ_h), new XYZ(endX_h, endY_h, startZ_h), HoopingH_2GdL_Type_Left, 1, HoopingH_2GbL_HookLength_Left));
            return hoopingHWall2GdLList;
        }

        /// <summary>
        /// 计算左侧外墙门底部2Gd号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GdL_Bottom()
        {
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHWall2GbLList = GetHoopingHs_2GbL_Left();
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            List<BeePCChildEnt_Hooping_Wall> hoopingHWall2GdLList = new List<BeePCChildEnt_Hooping_Wall>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return hoopingHWall2GdLList;
            }
            // These two hoops sit halfway between 2Gb levels 0 and 1 and halfway between levels 1
            // and 2, so at least three 2Gb hoops are required by ElementAt. GetHoopingHs_2GaL_Left
            // skips exactly these two gaps.
            double startZ_up = (hoopingHWall2GbLList.ElementAt(0).Min.Z + hoopingHWall2GbLList.ElementAt(1).Min.Z) / 2;
            double startZ_down = (hoopingHWall2GbLList.ElementAt(1).Min.Z + hoopingHWall2GbLList.ElementAt(2).Min.Z) / 2;
            double startX_h = RebarV_2ZbL_Distance_ToLeft_Left - (HoopingH_TurnRadius_Left - Math.Sqrt(Math.Pow(HoopingH_TurnRadius_Left - Hooping_Diameter_Left / 2 - RebarV_2ZbL_Diameter_Left / 2, 2) - Math.Pow(HoopingH_TurnRadius_Left - HoopingH_DistanceToCenter_Left, 2)));
            double endX_h= Width_Left - RebarV_2ZaL_Distance_ToEdge_Left + HoopingH_DistanceToCenter_Left;
            double startY_h = -Thickness / 2 + RebarV_2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Left;
            double endY_h = Thickness / 2 - RebarV_2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Left;
            // Without a 2ZbL bar, the start depends on RebarV_3a_Edge_IsVisible_Left. When it is
            // 1, the start is offset from the 2ZaL bar by 2.5 hoop diameters. Otherwise the start
            // is the leftmost 2ZaL bar, as in the 2Gd case.
            if (RebarV_2ZbL_IsVisible_Left == 0)
            {
                if (RebarV_3a_Edge_IsVisible_Left == 1)
                {
                    startX_h = RebarV_2ZbL_Distance_ToLeft_Left + RebarV_2ZaL_Distance_To2Zbl_Left - 2.5 * Hooping_Diameter_Left;
                }
                else
                {
                    startX_h = Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - HoopingH_DistanceToCenter_Left - (RebarV_2ZaL_Count_Left - 1) * RebarV_2ZaL_Space_Left;
                }
            }
            // The hoop type is fixed at 1 and the hook length at 0, rather than taken from
            // parameters.
            hoopingHWall2GdLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(startX_h, startY_h, startZ_up), new XYZ(endX_h, endY_h, startZ_up), 1, 1, 0));
            hoopingHWall2GdLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(startX_h, startY_h, startZ_down), new XYZ(endX_h, endY_h, startZ_down), 1, 1, 0));
            return hoopingHWall2GdLList;
        }

        /// <summary>
        /// 计算左侧外墙门2Ga号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GaL_Left()
        {
            // The level list is the 2Gb hoops followed by the lowest 2Gd hoop, so a 2Ga hoop can
            // also fill the gap between the last 2Gb hoop and the first 2Gd hoop.
            List<IBeePCChild_Hooping_Wall> hoopingHWall2GbLList = GetHoopingHs_2GbL_Left().ToList();
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHWall2GdLList = GetHoopingHs_2GdL_Left();
            if (hoopingHWall2GdLList.Count() > 0)
            {
                hoopingHWall2GbLList.Add(hoopingHWall2GdLList.First());
            }
            BeePCChildEnt_Base_HaveID.IDCreator = 250;
            List<BeePCChildEnt_Hooping_Wall> hoopingHWall2GaLList = new List<BeePCChildEnt_Hooping_Wall>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return hoopingHWall2GaLList;
            }
            // These hoops only span the 2ZaL bar group, from its leftmost bar to just past its
            // rightmost bar.
            double startX_h = Width_Left - RebarV_2ZaL_Distance_ToEdge_Left - HoopingH_DistanceToCenter_Left - (RebarV_2ZaL_Count_Left - 1) * RebarV_2ZaL_Space_Left;
            double endX_h = Width_Left - RebarV_2ZaL_Distance_ToEdge_Left + HoopingH_DistanceToCenter_Left;
            double startY_h = -Thickness / 2 + RebarV_2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Left;
            double endY_h = Thickness / 2 - RebarV_2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Left;
            if (IsVisible_2GaL_Left == 1)
            {
                // Starting at index 2 skips the two lowest gaps, which are already filled by
                // GetHoopingHs_2GdL_Bottom. For example, 6 2Gb levels plus 1 2Gd level give 7
                // levels, so i runs from 2 to 5 and places 4 hoops at the midpoints of gaps 2–3
                // through 5–6.
                for (int i = 2; i < hoopingHWall2GbLList.Count() - 1; i++)
                {
                    double startZ_h = (hoopingHWall2GbLList.ElementAt(i).Min.Z + hoopingHWall2GbLList.ElementAt(i + 1).Min.Z) / 2;
                    hoopingHWall2GaLList.Add(new BeePCChildEnt_Hooping_Wall(this, Hooping_Diameter_Left, Hooping_Diameter_Left * 2.5, new XYZ(startX_h, startY_h, startZ_h), new XYZ(endX_h, endY_h, startZ_h), 1, 1, 0));
                }
            }
            return hoopingHWall2GaLList;
        }


        /// <summary>
        /// 计算左侧外墙门8-6拉筋
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_Left()
        {
            // The list is the concatenation of six lacing groups in this fixed order. Each group's
            // method sets its own IDCreator base before it creates entities.
            List<IBeePCChild_Lacing> lacingList = new List<IBeePCChild_Lacing>();
            lacingList.AddRange(GetLacings_2LcL());
            lacingList.AddRange(GetLacings_3Lc());
            lacingList.AddRange(GetLacings_3Lb());
            lacingList.AddRange(GetLacings_2LbL());
            lacingList.AddRange(GetLacings_3La());
            lacingList.AddRange(GetLacings_2LaL());
            return lacingList;
        }

        /// <summary>
        /// 计算左侧外墙门2Lc号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LcL()
        {
            // Produces a single lacing, and only when the 2ZbL bar is visible.
            BeePCChildEnt_Base_HaveID.IDCreator = 50;
            List<BeePCChildEnt_Lacing> lacingList = new List<BeePCChildEnt_Lacing>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return lacingList;
            }
            if (RebarV_2ZbL_IsVisible_Left == 0)
            {
                return lacingList;
            }
            List<double> rebarVs_X_L = RebarVs_X_Left;
            // X puts the lacing's centerline at the left face of the 2ZbL bar minus half the
            // lacing diameter, so the two bars touch side by side.
            double X = RebarV_2ZbL_Distance_ToLeft_Left - RebarV_2ZbL_Diameter_Left / 2 - Lacing_2LcL_Diameter_Left / 2;
            double startY = Cube.YLength_Start + Protect_Thickness_Left - Lacing_2LcL_Diameter_Left / 2;
            double endY = Cube.YLength_End - Protect_Thickness_Left + Lacing_2LcL_Diameter_Left / 2;
            double Z = Cube.ZLength_Start + HoopingH_2GcL_Distance_ToBottom_Left + RebarV_2ZbL_Diameter_Left / 2 + Lacing_2LcL_Diameter_Left / 2;
            // The Y span runs from cover to cover, widened by half the lacing diameter at each
            // side. Each end is then pulled in by 2.5 lacing diameters.
            lacingList.Add(new BeePCChildEnt_Lacing(this, new XYZ(X, startY + Lacing_2LcL_Diameter_Left * 2.5, Z), new XYZ(X, endY - Lacing_2LcL_Diameter_Left * 2.5, Z), Lacing_2LcL_Diameter_Left, Lacing_2LcL_HookLength_Left, false));
            return lacingList;
        }

        /// <summary>
        /// 计算左侧外墙门3Lc号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3Lc()
        {
            // Called for the Y extent of the first 2Gc hoop. IDCreator is set after this call so
            // the call cannot overwrite it.
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHWall2GcLList = GetHoopingHs_2GcL_Left();
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            List<BeePCChildEnt_Lacing> lacingList = new List<BeePCChildEnt_Lacing>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return lacingList;
            }
            List<double> rebarVsXList = RebarVs_X_Left;
            double X = RebarV_2ZbL_Distance_ToLeft_Left - RebarV_2ZbL_Diameter_Left / 2 - Lacing_3Lc_Diameter_Left / 2;
            double Z = Cube.ZLength_Start + HoopingH_2GcL_Distance_ToBottom_Left + RebarV_2ZbL_Diameter_Left / 2 + Lacing_3Lc_Diameter_Left / 2;
            double startY = hoopingHWall2GcLList.First().Min.Y - Hooping_Diameter_Left / 2 - Lacing_3Lc_Diameter_Left / 2;
            double endY = hoopingHWall2GcLList.First().Max.Y + Hooping_Diameter_Left / 2 + Lacing_3Lc_Diameter_Left / 2;
            // Seeding the span at 600 minus the first gap makes it reach exactly 600 at bar 1. Bar
            // 1 is therefore chosen whenever there are two or more bars and the next gap is
            // positive. With fewer than two bars the loop does not run and no lacing is made.
            double span = rebarVsXList.Count >= 2 ? 600 - Math.Abs(rebarVsXList[1] - rebarVsXList[0]) : 600;
            for (int i = 1; i < rebarVsXList.Count; i++)
            {
                span += Math.Abs(rebarVsXList[i] - rebarVsXList[i - 1]);
                // A lacing goes at the last bar before the running distance since the previous
                // lacing would exceed 600. At the final bar, a lacing is placed only on exactly
                // 600. For bars at 0, 200, …, 1000, lacings land at 200 and 800. The span resets
                // only when a lacing is placed, so once it passes 600 no later bar is chosen.
                if (CommonExpand.IsLessThanEqualTo(span, 600))
                {
                    if ((i != rebarVsXList.Count - 1 && CommonExpand.IsGreaterThan(span + Math.Abs(rebarVsXList[i + 1] - rebarVsXList[i]), 600)) ||
                        (i == rebarVsXList.Count - 1 && CommonExpand.IsAlmostEqualTo(span, 600)))
                    {
                        // The lacing sits just right of the bar, offset by half of
                        // Sleeve_OutSideDiameter_Left1 plus half the lacing diameter.
                        X = rebarVsXList[i] + Sleeve_OutSideDiameter_Left1 / 2 + Lacing_3Lc_Diameter_Left / 2;
                        lacingList.Add(new BeePCChildEnt_Lacing(this, new XYZ(X, startY + Lacing_3Lc_Diameter_Left * 2.5, Z), new XYZ(X, endY - Lacing_3Lc_Diameter_Left * 2.5, Z), Lacing_3Lc_Diameter_Left, Lacing_3Lc_HookLength_Left, false));
                        span = 0;
                    }
                }
            }
            return lacingList;
        }

        /// <summary>
        /// 计算左侧外墙门3Lb号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3Lb()
        {
            // GetSleeves_Left must return at least RebarV_2ZaL_Count_Left − 1 sleeves, because the
            // loop indexes them directly.
            List<IBeePCChild_Sleeve> sleeveList = GetSleeves_Left().ToList();
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHWall2GcLList = GetHoopingHs_2GcL_Left();
            BeePCChildEnt_Base_HaveID.IDCreator = 150;
            List<BeePCChildEnt_Lacing> lacingList = new List<BeePCChildEnt_Lacing>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return lacingList;
            }
            List<double> rebarVsXList = RebarVs_X_Left;
            double X = RebarV_2ZbL_Distance_ToLeft_Left - RebarV_2ZbL_Diameter_Left / 2 - Lacing_3Lb_Diameter_Left / 2;
            double Z = Cube.ZLength_Start + HoopingH_2GcL_Distance_ToBottom_Left + RebarV_2ZbL_Diameter_Left / 2 + Lacing_3Lb_Diameter_Left / 2;
            double startY = hoopingHWall2GcLList.First().Min.Y - Hooping_Diameter_Left / 2 - Lacing_3Lb_Diameter_Left / 2;
            double endY = hoopingHWall2GcLList.First().Max.Y + Hooping_Diameter_Left / 2 + Lacing_3Lb_Diameter_Left / 2;
            // Places one lacing beside each of the first RebarV_2ZaL_Count_Left − 1 sleeves,
            // offset right by half of Sleeve_OutSideDiameter_Left plus half the lacing diameter.
            for (int i = 0; i < RebarV_2ZaL_Count_Left - 1; i++)
            {
                X = sleeveList[i].Origin.X + Sleeve_OutSideDiameter_Left / 2 + Lacing_3Lb_Diameter_Left / 2;
                lacingList.Add(new BeePCChildEnt_Lacing(this, new XYZ(X, startY + Lacing_3Lb_Diameter_Left * 2.5, Z), new XYZ(X, endY - Lacing_3Lb_Diameter_Left * 2.5, Z), Lacing_3Lb_Diameter_Left, Lacing_3Lb_HookLength_Left, false));
            }
            return lacingList;
        }

        /// <summary>
        /// 计算左侧外墙门2Lb号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LbL()
        {
            List<IBeePCChild_Hooping_Wall> hoopingHWall2GbLList = GetHoopingHs_2GbL_Left().ToList();
            // The 2Gd hoops are included only when HoopingH_2GdL_IsOut_Left is 1, the case in
            // which GetHoopingHs_2GdL_Left starts them at −HoopingH_2GcL_b2_Left instead of at the
            // 2ZbL bar.
            if (HoopingH_2GdL_IsOut_Left == 1)
            {
                hoopingHWall2GbLList.AddRange(GetHoopingHs_2GdL_Left());
            }
            BeePCChildEnt_Base_HaveID.IDCreator = 200;
            List<BeePCChildEnt_Lacing> lacingList = new List<BeePCChildEnt_Lacing>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return lacingList;
            }
            if (RebarV_2ZbL_IsVisible_Left == 0)
            {
                return lacingList;
            }
            foreach (IBeePCChild_Hooping_Wall item in hoopingHWall2GbLList)
            {
                double X = RebarV_2ZbL_Distance_ToLeft_Left - RebarV_2ZbL_Diameter_Left / 2 - Lacing_2LbL_Diameter_Left / 2;
                // Z rests the lacing on top of its hoop: the hoop centre plus half the hoop
                // diameter plus half the lacing diameter.
                double Z = item.Min.Z + item.Diameter / 2 + Lacing_2LbL_Diameter_Left / 2;
                // The Y span reaches the outer faces of the hoop legs plus half the lacing
                // diameter at each side, and each end is then trimmed by 2.5 lacing diameters.
                double startY = Cube.YLength_Start + RebarV_2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Left - Hooping_Diameter_Left / 2 - Lacing_2LbL_Diameter_Left / 2;
                double endY = Cube.YLength_End - RebarV_2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Left + Hooping_Diameter_Left / 2 + Lacing_2LbL_Diameter_Left / 2;
                lacingList.Add(new BeePCChildEnt_Lacing(this, new XYZ(X, startY + Lacing_2LbL_Diameter_Left * 2.5, Z), new XYZ(X, endY - Lacing_2LbL_Diameter_Left * 2.5, Z), Lacing_2LbL_Diameter_Left, Lacing_2LbL_HookLength_Left, false));
            }
            return lacingList;
        }

        /// <summary>
        /// 计算左侧外墙门3La号筋
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3La()
        {
            List<IBeePCChild_Hooping_Wall> hoopingHWall2GbLList = GetHoopingHs_2GbL_Left().ToList();
            hoopingHWall2GbLList.AddRange(GetHoopingHs_2GdL_Left());
            // Reversing the list makes the walk start at the last hoop added, the top 2Gd hoop,
            // and then go through the rest in reverse order.
            hoopingHWall2GbLList.Reverse();
            BeePCChildEnt_Base_HaveID.IDCreator = 250;
            List<BeePCChildEnt_Lacing> lacingList = new List<BeePCChildEnt_Lacing>();
            if (CommonExpand.IsAlmostEqualTo(Width_Left, 0))
            {
                return lacingList;
            }
            List<double> rebarVsXList = RebarVs_X_Left;
            // With more than one vertical bar, the start side is pushed out by one more
            // RebarV_3b_Diameter_Left.
            double startY = -Thickness / 2 + RebarV_2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Left - (rebarVsXList.Count <= 1 ? 0 : RebarV_3b_Diameter_Left) - Hooping_Diameter_Left / 2 - Lacing_3La_Diameter_Left / 2;
            double endY = Thickness / 2 - RebarV_2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Left + Hooping_Diameter_Left / 2 + Lacing_3La_Diameter_Left / 2;
            // Seeding the span at 400 selects the first hoop whenever the next gap is positive.
            // After that, the last hoop before 400 would be exceeded is chosen. With even gaps of
            // 200, every second hoop is chosen, 400 apart.
            double span = 400;
            for (int i = 0; i < hoopingHWall2GbLList.Count; i++)
            {
                IBeePCChild_Hooping_Wall current = hoopingHWall2GbLList[i];
                if (i != 0)
                {
                    span += Math.Abs(hoopingHWall2GbLList[i].Min.Z - hoopingHWall2GbLList[i - 1].Min.Z);
                }
                if (CommonExpand.IsLessThanEqualTo(span, 400))
                {
                    if ((i != hoopingHWall2GbLList.Count - 1 && CommonExpand.IsGreaterThan(span + Math.Abs(hoopingHWall2GbLList[i + 1].Min.Z - hoopingHWall2GbLList[i].Min.Z), 400)) ||
                        (i == hoopingHWall2GbLList.Count - 1 && CommonExpand.IsAlmostEqualTo(span, 400)))
                    {
                        // For each chosen hoop, the same 600 bar scan as in GetLacings_3Lc is
                        // restarted. A lacing is placed at each chosen bar, just left of it by
                        // half the 3a bar diameter plus half the lacing diameter, resting on top
                        // of the current hoop.
                        double SPAN = rebarVsXList.Count >= 2 ? 600 - Math.Abs(rebarVsXList[1] - rebarVsXList[0]) : 600;
                        for (int j = 1; j < rebarVsXList.Count; j++)
                        {
                            SPAN += Math.Abs(rebarVsXList[j] - rebarVsXList[j - 1]);
                            if (CommonExpand.IsLessThanEqualTo(SPAN, 600))
                            {
                                if ((j != rebarVsXList.Count - 1 && CommonExpand.IsGreaterThan(SPAN + Math.Abs(rebarVsXList[j + 1] - rebarVsXList[j]), 600)) ||
                                    (j == rebarVsXList.Count - 1 && CommonExpand.IsAlmostEqualTo(SPAN, 600)))
                                {
                                    double X = rebarVsXList[j] - RebarV_3a_Diameter_Left / 2 - Lacing_3La_Diameter_Left / 2;
                                    double Z = current.Min.Z + current.Diameter / 2 + Lacing_3La_Diameter_Left / 2;
                                    lacingList.Add(new BeePCChildEnt_Lacing(this, new XYZ(X, startY + Lacing_3La_Diameter_Left * 2.5, Z), new XYZ(X, endY - Lacing_3La_Diameter_Left * 2.5, Z), Lacing_3La_Diameter_Left, Lacing_3La_HookLength_Left, false));
                                    SPAN = 0;
                                }
                            }
                        }
                        // The vertical span resets only when a hoop is chosen, so a single gap
                        // over 400 stops any further hoop from being chosen.
                        span = 0;
                    }
                }
            }
            return lacingList;
        }
    }
}

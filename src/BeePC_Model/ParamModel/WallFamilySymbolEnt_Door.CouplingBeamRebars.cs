/*
 * Builds a door-wall panel's linked parameters and its rebar geometry: the horizontal bars and
 * stirrups above the door opening, the lacings tying them, and the left edge's vertical bars and
 * sleeves. LinkSet_All rewrites edge widths, visibility and lacing values from WallBodyType. The
 * Get methods then read those widths, heights, counts and spacings to place each bar by XYZ
 * points, in the same frame as the Cube box. Each bar getter first sets the shared static
 * BeePCChildEnt_Base_HaveID.IDCreator to its own starting value. GetLacings_1L builds on the list
 * order returned by GetHoopingVs_1G and GetRebarHs_1Zb.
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
    //墙——门
    public partial class WallFamilySymbolEnt_Door : WallFamilySymbolEnt, IBeePCHost_Wall_Door
    {
        #region 联动
        /// <summary>
        /// Pushes edge widths, bar visibility, sleeve direction, stirrup and lacing settings to
        /// match WallBodyType. Values are written with checkParamChanging false, and body types other than
        /// 2 to 6 leave every value as it was.
        /// </summary>
        private void LinkSet_All()
        {
            // Type 2 gives the left side the full 1050 edge, with the extra bars shown, hose
            // direction 32 and outward stirrups. The right edge is sized from its own bar layout
            // instead. Example: R2ZaL distance-to-right 100, count 3 and spacing 200 give
            // Width_Right = 100 + 2 × 200 + 100 = 600.
            if (WallBodyType == 2)
            {
                SetValue(Width_LeftProperty, 1050d, false);
                SetValue(RebarV_2ZbL_IsVisibleProperty, 1, false);
                SetValue(Hose_Direction_LeftProperty, 32, false);
                SetValue(RebarV_3a_Edge_IsVisibleProperty, 1, false);
                SetValue(HoopingH_2GdL_IsOutProperty, 1, false);
                SetValue(HoopingH_2GdL_TypeProperty, Hooping_Type_Left, false);
                // With a full-width edge, the left 2LcL lacing copies the 3Lc diameter and hook
                // length. Types 3 and 4 copy the 2LaL values instead.
                SetValue(Lacing_2LcL_DiameterProperty, Lacing_3Lc_Diameter, false);
                SetValue(Lacing_2LcL_HookLengthProperty, Lacing_3Lc_HookLength, false);
                // A full-width edge gets fixed overhangs of 640 for the 1Za row and 480 for the
                // 1Zb, last and top rows. GetRebarHs_1Za and GetRebarHs_1Zb subtract these b2
                // values from Width_Left.
                SetValue(RebarH_1Za_b2_LeftProperty, 640d, false);
                SetValue(RebarH_1Zb_b2_LeftProperty, 480d, false);
                SetValue(RebarH_1Zb_Last_b2_LeftProperty, 480d, false);
                SetValue(RebarH_1Zb_Top_b2_LeftProperty, 480d, false);
                //右边
                SetValue(Width_RightProperty, RebarV_R2ZaL_Distance_ToRight + (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance + RebarV_R2ZaL_Distance_ToRight, false);
                SetValue(RebarV_R2ZbL_IsVisibleProperty, 0, false);
                SetValue(Hose_Direction_RightProperty, 41, false);
                SetValue(RebarV_R3a_Edge_IsVisibleProperty, 0, false);
                SetValue(HoopingH_R2GdL_IsOutProperty, 0, false);
                SetValue(HoopingH_R2GdL_TypeProperty, 1, false);
                SetValue(Lacing_R2LcL_DiameterProperty, Lacing_R2LaL_Diameter, false);
                SetValue(Lacing_R2LcL_HookLengthProperty, Lacing_R2LaL_HookLength, false);
                // These lines come after the Width_RightProperty write above. Keep them there so
                // the overhang is computed from that width: 600 + 200 = 800 in the example.
                SetValue(RebarH_1Za_b2_RightProperty, Width_Right + 200d, false);
                SetValue(RebarH_1Zb_b2_RightProperty, Width_Right + 200d, false);
                SetValue(RebarH_1Zb_Last_b2_RightProperty, Width_Right + 200d, false);
                SetValue(RebarH_1Zb_Top_b2_RightProperty, Width_Right + 200d, false);
            }
            // Type 3 mirrors type 2. The left edge is sized from the 2ZaL layout and the right
            // edge gets the full 1050 settings.
            if (WallBodyType == 3)
            {
                // Example: distance-to-right 100, count 3 and spacing 200 give 100 + 400 + 100 =
                // 600. That leaves the same 100 margin on both sides of the bar group that
                // GetRebarVs_2ZaL and GetSleeves_Left lay out from Width_Left.
                SetValue(Width_LeftProperty, RebarV_2ZaL_Distance_ToRight + (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance + RebarV_2ZaL_Distance_ToRight, false);
                SetValue(RebarV_2ZbL_IsVisibleProperty, 0, false);
                SetValue(Hose_Direction_LeftProperty, 41, false);
                SetValue(RebarV_3a_Edge_IsVisibleProperty, 0, false);
                SetValue(HoopingH_2GdL_IsOutProperty, 0, false);
                SetValue(HoopingH_2GdL_TypeProperty, 1, false);
                SetValue(Lacing_2LcL_DiameterProperty, Lacing_2LaL_Diameter, false);
                SetValue(Lacing_2LcL_HookLengthProperty, Lacing_2LaL_HookLength, false);
                SetValue(RebarH_1Za_b2_LeftProperty, Width_Left + 200d, false);
                SetValue(RebarH_1Zb_b2_LeftProperty, Width_Left + 200d, false);
                SetValue(RebarH_1Zb_Last_b2_LeftProperty, Width_Left + 200d, false);
                SetValue(RebarH_1Zb_Top_b2_LeftProperty, Width_Left + 200d, false);
                //右
                SetValue(Width_RightProperty, 1050d, false);
                SetValue(RebarV_R2ZbL_IsVisibleProperty, 1, false);
                SetValue(Hose_Direction_RightProperty, 32, false);
                SetValue(RebarV_R3a_Edge_IsVisibleProperty, 1, false);
                SetValue(HoopingH_R2GdL_IsOutProperty, 1, false);
                SetValue(HoopingH_R2GdL_TypeProperty, Hooping_Type_Right, false);
                SetValue(Lacing_R2LcL_DiameterProperty, Lacing_R3Lc_Diameter, false);
                SetValue(Lacing_R2LcL_HookLengthProperty, Lacing_R3Lc_HookLength, false);
                SetValue(RebarH_1Za_b2_RightProperty, 640d, false);
                SetValue(RebarH_1Zb_b2_RightProperty, 480d, false);
                SetValue(RebarH_1Zb_Last_b2_RightProperty, 480d, false);
                SetValue(RebarH_1Zb_Top_b2_RightProperty, 480d, false);
            }
            // Type 4 sizes both edges from their bar layouts. Neither side gets the 1050 edge, the
            // extra bars or the outward stirrups.
            if (WallBodyType == 4)
            {
                SetValue(Width_LeftProperty, RebarV_2ZaL_Distance_ToRight + (RebarV_2ZaL_Count - 1) * RebarV_2ZaL_Distance + RebarV_2ZaL_Distance_ToRight, false);
                SetValue(RebarV_2ZbL_IsVisibleProperty, 0, false);
                SetValue(Hose_Direction_LeftProperty, 41, false);
                SetValue(RebarV_3a_Edge_IsVisibleProperty, 0, false);
                SetValue(HoopingH_2GdL_IsOutProperty, 0, false);
                SetValue(HoopingH_2GdL_TypeProperty, 1, false);
                SetValue(Lacing_2LcL_DiameterProperty, Lacing_2LaL_Diameter, false);
                SetValue(Lacing_2LcL_HookLengthProperty, Lacing_2LaL_HookLength, false);
                SetValue(RebarH_1Za_b2_LeftProperty, Width_Left + 200d, false);
                SetValue(RebarH_1Zb_b2_LeftProperty, Width_Left + 200d, false);
                SetValue(RebarH_1Zb_Last_b2_LeftProperty, Width_Left + 200d, false);
                SetValue(RebarH_1Zb_Top_b2_LeftProperty, Width_Left + 200d, false);
                //右
                SetValue(Width_RightProperty, RebarV_R2ZaL_Distance_ToRight + (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance + RebarV_R2ZaL_Distance_ToRight, false);
                SetValue(RebarV_R2ZbL_IsVisibleProperty, 0, false);
                SetValue(Hose_Direction_RightProperty, 41, false);
                SetValue(RebarV_R3a_Edge_IsVisibleProperty, 0, false);
                SetValue(HoopingH_R2GdL_IsOutProperty, 0, false);
                SetValue(HoopingH_R2GdL_TypeProperty, 1, false);
                SetValue(Lacing_R2LcL_DiameterProperty, Lacing_R2LaL_Diameter, false);
                SetValue(Lacing_R2LcL_HookLengthProperty, Lacing_R2LaL_HookLength, false);
                SetValue(RebarH_1Za_b2_RightProperty, Width_Right + 200d, false);
                SetValue(RebarH_1Zb_b2_RightProperty, Width_Right + 200d, false);
                SetValue(RebarH_1Zb_Last_b2_RightProperty, Width_Right + 200d, false);
                SetValue(RebarH_1Zb_Top_b2_RightProperty, Width_Right + 200d, false);
            }
            // Type 5 only switches widths, visibility, hose direction and stirrup placement.
            // Stirrup type, lacing and b2 values keep whatever they held before.
            if (WallBodyType == 5)
            {
                SetValue(Width_LeftProperty, 1050d, false);
                SetValue(RebarV_2ZbL_IsVisibleProperty, 1, false);
                SetValue(Hose_Direction_LeftProperty, 32, false);
                SetValue(RebarV_3a_Edge_IsVisibleProperty, 1, false);
                SetValue(HoopingH_2GdL_IsOutProperty, 1, false);
                //右没有钢筋
                SetValue(Width_RightProperty, 0d, false);
                // The right width has just been set to 0, but the right b2 overhangs are not
                // touched in this branch.
                SetValue(RebarV_R2ZbL_IsVisibleProperty, 0, false);
                SetValue(Hose_Direction_RightProperty, 41, false);
                SetValue(RebarV_R3a_Edge_IsVisibleProperty, 0, false);
                SetValue(HoopingH_R2GdL_IsOutProperty, 0, false);
            }
            // Type 6 is the mirror of type 5. For this type, GetSleeves_Left, GetSleeve1s_Left and
            // GetRebarVs_2ZaL return empty lists.
            if (WallBodyType == 6)
            {
                SetValue(Width_LeftProperty, 0d, false);
                SetValue(RebarV_2ZbL_IsVisibleProperty, 0, false);
                SetValue(Hose_Direction_LeftProperty, 41, false);
                SetValue(RebarV_3a_Edge_IsVisibleProperty, 0, false);
                SetValue(HoopingH_2GdL_IsOutProperty, 0, false);
                //右
                SetValue(Width_RightProperty, 1050d, false);
                SetValue(RebarV_R2ZbL_IsVisibleProperty, 1, false);
                SetValue(Hose_Direction_RightProperty, 32, false);
                SetValue(RebarV_R3a_Edge_IsVisibleProperty, 1, false);
                SetValue(HoopingH_R2GdL_IsOutProperty, 1, false);
            }
            // Raised once after whichever branch ran, and also when no branch matched, under the
            // combined name for both sides' 2ZbL visibility.
            OnPropertyChanged("RebarV_2ZbL_R2ZbL_IsVisible");
        }
        #endregion

        #region 构件

        /// <summary>
        /// 宿主模式
        /// </summary>
        public override BeePCHostModeEnum BeePCHostMode
        {
            get
            {
                // Fixed value: this class always reports itself as a wall host.
                return BeePCHostModeEnum.Wall;
            }
        }

        /// <summary>
        /// 体积
        /// </summary>
        public override BeePCCube Cube
        {
            get
            {
                // The box runs x from 0 to Width_Wall, y over the thickness centred on 0, and z
                // from the base above the pedestal up to -Height_Floor - Height_Modify. ZPositive
                // holds the distance from that top back to z = 0. Example: Height_All 3200,
                // Height_Pedestal 20, Height_Floor 200 and Height_Modify 0 give z from -3180 to
                // -200, with ZPositive 200.
                return new BeePCCube(
                    0d,
                    -Thickness / 2d,
                    -Height_All + Height_Pedestal,
                    Width_Wall,
                    Thickness / 2d,
                    -Height_Floor - Height_Modify)
                {
                    ZPositive = Height_Floor + Height_Modify
                };
            }
        }

        #endregion

        #region 钢筋

        /// <summary>
        /// 获取 横 1Za 钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_1Za()
        {
            //给这些钢筋一个起点ID
            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            // Numbering starts at 0, the same start GetHoopingVs_1G uses. The counter is static,
            // so it is reset here rather than carried over from an earlier call.
            List<BeePCChildEnt_RebarH_Wall> beePCChildEnt_RebarHs = new List<BeePCChildEnt_RebarH_Wall>();

            // The row sits above the door opening: panel base plus door height plus the bottom
            // offset. Example: -3180 + 2100 + 50 = -1030.
            double z = (-Height_All + Height_Pedestal + Height_Door) + RebarH_1Za_Distance_ToBottom;//钢筋的Z坐标不考虑底板厚度
            // Spacing of the rows across the thickness. Example: Thickness 200, edge distance 30
            // and count 4 give (200 - 60) / 3 ≈ 46.67. Only the middle rows use it, and they need
            // a count of 3 or more, so counts of 1 or 2 never read it.
            var rebarH_2ZbL_Rate = (Thickness - RebarH_1Za_Distance_ToEdge * 2) / (RebarH_1Za_Count - 1);

            // The near-face row is always added. In x it spans the door plus b2 into each edge.
            // Example: Width_Left 600, door 900 and b2 480 on both sides give x from 120 to 1980.
            beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                this,
                RebarH_1Za_Diameter,
                new XYZ(
                    (Width_Left - RebarH_1Za_b2_Left),
                    -Thickness / 2d + RebarH_1Za_Distance_ToEdge,
                    z),
                new XYZ(
                    (Width_Left + Width_Door + RebarH_1Za_b2_Right),
                    -Thickness / 2d + RebarH_1Za_Distance_ToEdge,
                    z),
                RebarH_1Za_Type_LeftProperty,
                RebarH_1Za_Type_RightProperty,
                RebarH_1Za_b2_LeftProperty,
                RebarH_1Za_b2_RightProperty,
                RebarH_1Za_HookLength_LeftProperty,
                RebarH_1Za_HookLength_RightProperty));
            // Second row, one spacing in from the near face.
            if (RebarH_1Za_Count >= 3)
            {
                beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                this,
                RebarH_1Za_Diameter,
                new XYZ(
                    (Width_Left - RebarH_1Za_b2_Left),
                    -Thickness / 2d + RebarH_1Za_Distance_ToEdge + rebarH_2ZbL_Rate,
                    z),
                new XYZ(
                    (Width_Left + Width_Door + RebarH_1Za_b2_Right),
                    -Thickness / 2d + RebarH_1Za_Distance_ToEdge + rebarH_2ZbL_Rate,
                    z),
                RebarH_1Za_Type_LeftProperty,
                RebarH_1Za_Type_RightProperty,
                RebarH_1Za_b2_LeftProperty,
                RebarH_1Za_b2_RightProperty,
                RebarH_1Za_HookLength_LeftProperty,
                RebarH_1Za_HookLength_RightProperty));
            }
            // Third row, two spacings in. Only the two face rows and at most two middle rows are
            // emitted, so a count above 4 changes the spacing but not the number of rows.
            if (RebarH_1Za_Count >= 4)
            {
                beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                this,
                RebarH_1Za_Diameter,
                new XYZ(
                    (Width_Left - RebarH_1Za_b2_Left),
                    -Thickness / 2d + RebarH_1Za_Distance_ToEdge + rebarH_2ZbL_Rate * 2,
                    z),
                new XYZ(
                    (Width_Left + Width_Door + RebarH_1Za_b2_Right),
                    -Thickness / 2d + RebarH_1Za_Distance_ToEdge + rebarH_2ZbL_Rate * 2,
                    z),
                RebarH_1Za_Type_LeftProperty,
                RebarH_1Za_Type_RightProperty,
                RebarH_1Za_b2_LeftProperty,
                RebarH_1Za_b2_RightProperty,
                RebarH_1Za_HookLength_LeftProperty,
                RebarH_1Za_HookLength_RightProperty));
            }

            // The far-face row is always added, so a count of 2 or less yields exactly two rows.
            beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                this,
                RebarH_1Za_Diameter,
                new XYZ(
                    (Width_Left - RebarH_1Za_b2_Left),
                    +Thickness / 2d - RebarH_1Za_Distance_ToEdge,
                    z),
                new XYZ(
                    (Width_Left + Width_Door + RebarH_1Za_b2_Right),
                    +Thickness / 2d - RebarH_1Za_Distance_ToEdge,
                    z),
                RebarH_1Za_Type_LeftProperty,
                RebarH_1Za_Type_RightProperty,
                RebarH_1Za_b2_LeftProperty,
                RebarH_1Za_b2_RightProperty,
                RebarH_1Za_HookLength_LeftProperty,
                RebarH_1Za_HookLength_RightProperty));

            // The list order is near face, then middle rows moving away from it, then far face.
            return beePCChildEnt_RebarHs;
        }

        /// <summary>
        /// 获取 横 1Zb 钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarH_Wall> GetRebarHs_1Zb()
        {
            //给这些钢筋一个起点ID
            BeePCChildEnt_Base_HaveID.IDCreator = 50;
            // Numbering starts at 50 for these bars.
            List<BeePCChildEnt_RebarH_Wall> beePCChildEnt_RebarHs = new List<BeePCChildEnt_RebarH_Wall>();

            // Vertical span left for the 1Zb rows above the 1Za row. Example: wall 3000, door
            // 2100, bottom offset 50 and top offset 50 give 800.
            double rebarH_1Zb_Locateion_Distance = Height_Wall - Height_Door - RebarH_1Za_Distance_ToBottom - RebarH_1Zb_Distance_ToTop;
            // Number of whole spacings in the span. With spacing 200, a span of 800 gives 4.
            double rebarH_1Zb_Fix_Count = Math.Floor(rebarH_1Zb_Locateion_Distance / RebarH_1Zb_Distance);
            double rebarH_1Zb_Last_Locateion_Distance = rebarH_1Zb_Locateion_Distance - rebarH_1Zb_Fix_Count * RebarH_1Zb_Distance;
            // A remainder beyond the 0.00328 tolerance is merged with the last whole spacing and
            // halved, so the final row sits midway in that stretch. Example: span 850, spacing 200
            // gives 4 spacings and remainder 50. The count drops to 3 and the last gap is (50 +
            // 200) / 2 = 125, so fixed rows land at 200, 400 and 600, and the last row at 725.
            if (!rebarH_1Zb_Last_Locateion_Distance.IsAlmostEqualTo(0, 0.00328))
            {
                rebarH_1Zb_Fix_Count--;
                rebarH_1Zb_Last_Locateion_Distance = (rebarH_1Zb_Last_Locateion_Distance + RebarH_1Zb_Distance) / 2;
            }
            else
            {
                // An exact fit also drops one position, so the loop stops one spacing short of the
                // span end. Example: a span of 800 gives rows at 200, 400 and 600.
                rebarH_1Zb_Fix_Count--;
            }
            // Each step adds a near-face and a far-face bar at one height, so the list grows in
            // pairs. Both use the 1Za edge distance, keeping these bars in line with the 1Za face
            // rows.
            for (int i = 1; i <= rebarH_1Zb_Fix_Count; i++)
            {
                double z = (-Height_All + Height_Pedestal + Height_Door) + RebarH_1Za_Distance_ToBottom + i * RebarH_1Zb_Distance;
                beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                    this,
                    RebarH_1Zb_Diameter,
                    new XYZ(
                        (Width_Left - RebarH_1Zb_b2_Left),
                        -Thickness / 2d + RebarH_1Za_Distance_ToEdge,
                        z),
                    new XYZ(
                        (Width_Left + Width_Door + RebarH_1Zb_b2_Right),
                        -Thickness / 2d + RebarH_1Za_Distance_ToEdge,
                        z),
                    RebarH_1Zb_Type_LeftProperty,
                    RebarH_1Zb_Type_RightProperty,
                    RebarH_1Zb_b2_LeftProperty,
                    RebarH_1Zb_b2_RightProperty,
                    RebarH_1Zb_HookLength_LeftProperty,
                    RebarH_1Zb_HookLength_RightProperty));
                beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                    this,
                    RebarH_1Zb_Diameter,
                    new XYZ(
                        (Width_Left - RebarH_1Zb_b2_Left),
                        +Thickness / 2d - RebarH_1Za_Distance_ToEdge,
                        z),
                    new XYZ(
                        (Width_Left + Width_Door + RebarH_1Zb_b2_Right),
                        +Thickness / 2d - RebarH_1Za_Distance_ToEdge,
                        z),
                    RebarH_1Zb_Type_LeftProperty,
                    RebarH_1Zb_Type_RightProperty,
                    RebarH_1Zb_b2_LeftProperty,
                    RebarH_1Zb_b2_RightProperty,
                    RebarH_1Zb_HookLength_LeftProperty,
                    RebarH_1Zb_HookLength_RightProperty));
            }
            // The extra pair needs both a remainder and RebarH_1Zb_LastVisible equal to 1. It uses
            // the Last b2, type and hook properties.
            if (!rebarH_1Zb_Last_Locateion_Distance.IsAlmostEqualTo(0, 0.00328)
                && RebarH_1Zb_LastVisible == 1)
            {
                // The height is the highest fixed row plus the halved gap: 600 + 125 = 725 above
                // the 1Za row in the example.
                double z = (-Height_All + Height_Pedestal + Height_Door) + RebarH_1Za_Distance_ToBottom + rebarH_1Zb_Fix_Count * RebarH_1Zb_Distance + rebarH_1Zb_Last_Locateion_Distance;
                beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                    this,
                    RebarH_1Zb_Diameter,
                    new XYZ(
                        (Width_Left - RebarH_1Zb_Last_b2_Left),
                        -Thickness / 2d + RebarH_1Za_Distance_ToEdge,
                        z),
                    new XYZ(
                        (Width_Left + Width_Door + RebarH_1Zb_Last_b2_Right),
                        -Thickness / 2d + RebarH_1Za_Distance_ToEdge,
                        z),
                    RebarH_1Zb_Last_Type_LeftProperty,
                    RebarH_1Zb_Last_Type_RightProperty,
                    RebarH_1Zb_Last_b2_LeftProperty,
                    RebarH_1Zb_Last_b2_RightProperty,
                    RebarH_1Zb_Last_HookLength_LeftProperty,
                    RebarH_1Zb_Last_HookLength_RightProperty));
                beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                    this,
                    RebarH_1Zb_Diameter,
                    new XYZ(
                        (Width_Left - RebarH_1Zb_Last_b2_Left),
                        +Thickness / 2d - RebarH_1Za_Distance_ToEdge,
                        z),
                    new XYZ(
                        (Width_Left + Width_Door + RebarH_1Zb_Last_b2_Right),
                        +Thickness / 2d - RebarH_1Za_Distance_ToEdge,
                        z),
                    RebarH_1Zb_Last_Type_LeftProperty,
                    RebarH_1Zb_Last_Type_RightProperty,
                    RebarH_1Zb_Last_b2_LeftProperty,
                    RebarH_1Zb_Last_b2_RightProperty,
                    RebarH_1Zb_Last_HookLength_LeftProperty,
                    RebarH_1Zb_Last_HookLength_RightProperty));
            }

            {
                // The top pair is always added, RebarH_1Zb_Distance_ToTop below the Cube's top
                // face, using the Top b2, type and hook properties.
                double z = -Height_Floor - Height_Modify - RebarH_1Zb_Distance_ToTop;
                beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                    this,
                    RebarH_1Zb_Diameter,
                    new XYZ(
                        (Width_Left - RebarH_1Zb_Top_b2_Left),
                        -Thickness / 2d + RebarH_1Za_Distance_ToEdge,
                        z),
                    new XYZ(
                        (Width_Left + Width_Door + RebarH_1Zb_Top_b2_Right),
                        -Thickness / 2d + RebarH_1Za_Distance_ToEdge,
                        z),
                    RebarH_1Zb_Top_Type_LeftProperty,
                    RebarH_1Zb_Top_Type_RightProperty,
                    RebarH_1Zb_Top_b2_LeftProperty,
                    RebarH_1Zb_Top_b2_RightProperty,
                    RebarH_1Zb_Top_HookLength_LeftProperty,
                    RebarH_1Zb_Top_HookLength_RightProperty));
                beePCChildEnt_RebarHs.Add(new BeePCChildEnt_RebarH_Wall(
                    this,
                    RebarH_1Zb_Diameter,
                    new XYZ(
                        (Width_Left - RebarH_1Zb_Top_b2_Left),
                        +Thickness / 2d - RebarH_1Za_Distance_ToEdge,
                        z),
                    new XYZ(
                        (Width_Left + Width_Door + RebarH_1Zb_Top_b2_Right),
                        +Thickness / 2d - RebarH_1Za_Distance_ToEdge,
                        z),
                    RebarH_1Zb_Top_Type_LeftProperty,
                    RebarH_1Zb_Top_Type_RightProperty,
                    RebarH_1Zb_Top_b2_LeftProperty,
                    RebarH_1Zb_Top_b2_RightProperty,
                    RebarH_1Zb_Top_HookLength_LeftProperty,
                    RebarH_1Zb_Top_HookLength_RightProperty));
            }

            // The list runs from the bottom pairs upward, then the optional last pair, then the
            // top pair, with the near face first in each pair. GetLacings_1L reverses it and
            // indexes into that order.
            return beePCChildEnt_RebarHs;
        }



        /// <summary>
        /// 获取 箍筋 1G 钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G()
        {
            //给这些钢筋一个起点ID
            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            // Numbering starts at 0, shared with GetRebarHs_1Za.
            List<BeePCChildEnt_Hooping_Wall> beePCChildEnt_HoopingVs = new List<BeePCChildEnt_Hooping_Wall>();

            // Stirrups run from above the door opening, offset by the bottom distance, up to
            // HoopingV_1G_b2 above the Cube's top face.
            double z1 = -Height_All + Height_Pedestal + Height_Door + HoopingV_1G_Distance_ToBottom;
            double z2 = -Height_Floor - Height_Modify + HoopingV_1G_b2;
            // y is inset from each face by the cover plus half the stirrup diameter. Example:
            // Thickness 200, cover 20 and diameter 10 give y from -75 to 75.
            double y1 = -Thickness / 2d + Thickness_Maskant + HoopingV_1G_Diameter / 2d;
            double y2 = +Thickness / 2d - Thickness_Maskant - HoopingV_1G_Diameter / 2d;

            //左边
            if (HoopingV_1G_Left_IsVisible == 1)
            {
                // i counts down, so the left-edge stirrups are added in increasing x. Example:
                // Width_Left 600, edge distance 50, count 3 and spacing 150 give 250, 400 and 550.
                for (int i = HoopingV_1G_Left_Count - 1; i >= 0; i--)
                {
                    double x_Left_Index_All = Width_Left - HoopingV_1G_Left_Distance_ToEdge - i * HoopingV_1G_Left_Distance;

                    beePCChildEnt_HoopingVs.Add(new BeePCChildEnt_Hooping_Wall(
                        this,
                        HoopingV_1G_Diameter,
                        HoopingV_1G_Diameter * 2.5,
                        new XYZ(x_Left_Index_All, y1, z1),
                        new XYZ(x_Left_Index_All, y2, z2),
                        1,
                        1,
                        0d));
                }
            }
            //中间
            double midRebarVs = Math.Floor((Width_Door - HoopingV_1G_Distance_ToLeft) / HoopingV_1G_Distance);
            // The inclusive bound adds floor + 1 stirrups over the door. Example: door 900, left
            // offset 50 and spacing 200 give floor(850 / 200) = 4, so 5 stirrups at Width_Left +
            // 50, 250, 450, 650 and 850.
            for (int i = 0; i <= (midRebarVs); i++)
            {
                //开始时偏移HoopingV_1G_Distance_ToLeft 距离
                double x_Left_Index_All = Width_Left + HoopingV_1G_Distance_ToLeft + i * HoopingV_1G_Distance;

                beePCChildEnt_HoopingVs.Add(new BeePCChildEnt_Hooping_Wall(
                    this,
                    HoopingV_1G_Diameter,
                    HoopingV_1G_Diameter * 2.5,
                    new XYZ((x_Left_Index_All), y1, z1),
                    new XYZ((x_Left_Index_All), y2, z2),
                    1,
                    1,
                    0d));
            }
            //右边
            if (HoopingV_1G_Right_IsVisible == 1)
            {
                // Right-edge stirrups start the edge distance past the door's right side and step
                // outward in increasing x.
                for (int i = 0; i < HoopingV_1G_Right_Count; i++)
                {
                    double x_Left_Index_All = (Width_Left + Width_Door + HoopingV_1G_Right_Distance_ToEdge) + i * HoopingV_1G_Right_Distance;

                    beePCChildEnt_HoopingVs.Add(new BeePCChildEnt_Hooping_Wall(
                        this,
                        HoopingV_1G_Diameter,
                        HoopingV_1G_Diameter * 2.5,
                        new XYZ(x_Left_Index_All, y1, z1),
                        new XYZ(x_Left_Index_All, y2, z2),
                        1,
                        1,
                        0d));
                }
            }

            // The list runs left edge, door, right edge. GetLacings_1L alternates over stirrups in
            // this order.
            return beePCChildEnt_HoopingVs;
        }


        /// <summary>
        /// 获取 拉筋 1L 钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_1L()
        {
            // Every stirrup gets a lacing at the top 1Zb row. With more than two 1Zb pairs, every
            // other stirrup also gets one at each lower 1Zb height, with the starting stirrup
            // shifted from row to row.
            List<BeePCChildEnt_Lacing> beePCChildEnt_Lacings = new List<BeePCChildEnt_Lacing>();

            var hoopingVs = GetHoopingVs_1G();
            // Reversed, the list starts with the top pair (far face, then near face). Even indices
            // from 2 onward therefore pick one bar per lower height, moving downward.
            var Rebar1zbs = GetRebarHs_1Zb().ToList();
            Rebar1zbs.Reverse();

            // Both helper calls above reset the shared counter, so it is set again here to number
            // the lacings from 0.
            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            foreach (var item in hoopingVs)
            {
                // x sits left of the stirrup by half the stirrup diameter plus half the lacing
                // diameter. Example: Min.X 650 with diameters 10 and 6 gives 642.
                double x2 = item.Min.X - item.Diameter / 2d - Lacing_1L_Diameter / 2d;
                // z is two lacing diameters above the top 1Zb row. Example: -250 + 2 × 6 = -238.
                double z2 = (-Height_Floor - Height_Modify - RebarH_1Zb_Distance_ToTop) + 2 * Lacing_1L_Diameter;

                // Each y end starts at a face row's centre, moves outward by half the 1Zb
                // diameter, then back inward by two lacing diameters.
                beePCChildEnt_Lacings.Add(new BeePCChildEnt_Lacing(
                    this,
                    new XYZ(
                        x2,
                        -Thickness / 2 + RebarH_1Za_Distance_ToEdge - RebarH_1Zb_Diameter / 2d + 2 * Lacing_1L_Diameter,
                        z2),
                    new XYZ(
                        x2,
                        +Thickness / 2 - RebarH_1Za_Distance_ToEdge + RebarH_1Zb_Diameter / 2d - 2 * Lacing_1L_Diameter,
                        z2),
                    Lacing_1L_Diameter,
                    Lacing_1L_HookLength,
                    0));
            }
            //中间也需要加些
            if (Rebar1zbs.Count() / 2 > 2)
            {
                //未展示最后一个差的距离
                bool lasttrue = RebarH_1Zb_LastVisible == 1 ? false : true;
                // lasttrue starts false when RebarH_1Zb_LastVisible is 1 and true otherwise. Each
                // row copies it into IsTrue, and the inner loop skips a stirrup whenever IsTrue is
                // false. Starting true puts lacings on stirrups 0, 2, 4 and so on; starting false
                // puts them on 1, 3, 5.
                for (int i = 2; i < Rebar1zbs.Count; i = i + 2)
                {
                    bool IsTrue = lasttrue;
                    foreach (var itemT in hoopingVs)
                    {
                        if (IsTrue == false)
                        {
                            IsTrue = !IsTrue;
                            continue;
                        }
                        //间隔一个
                        IsTrue = !IsTrue;

                        double x2 = itemT.Min.X - itemT.Diameter / 2d - Lacing_1L_Diameter / 2d;
                        // Height comes from the selected 1Zb bar's line, plus the same
                        // two-diameter lift as the top row.
                        double z2 = Rebar1zbs[i].BeePCLine.XYZ1.Z + 2 * Lacing_1L_Diameter;

                        beePCChildEnt_Lacings.Add(new BeePCChildEnt_Lacing(
                            this,
                            new XYZ(
                                x2,
                                -Thickness / 2 + RebarH_1Za_Distance_ToEdge - RebarH_1Zb_Diameter / 2d + 2 * Lacing_1L_Diameter,
                                z2),
                            new XYZ(
                                x2,
                                +Thickness / 2 - RebarH_1Za_Distance_ToEdge + RebarH_1Zb_Diameter / 2d - 2 * Lacing_1L_Diameter,
                                z2),
                            Lacing_1L_Diameter,
                            Lacing_1L_HookLength,
                            0));
                    }
                    // Flipping the start value each row staggers the lacings between neighbouring
                    // heights.
                    lasttrue = !lasttrue;
                }
            }

            // Top-row lacings come first, then each lower row from the top down.
            return beePCChildEnt_Lacings;
        }


        /// <summary>
        /// 获取 套管 竖 2ZaL 钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves_Left()
        {
            List<BeePCChildEnt_Sleeve> beePCChildEnt_Sleeves = new List<BeePCChildEnt_Sleeve>();

            // No left-edge sleeves for type 6, where LinkSet_All sets Width_Left to 0.
            if (WallBodyType == 6)
            {
                return beePCChildEnt_Sleeves;
            }

            // Positions run leftward from the edge's right side, but are added in increasing x.
            // Example: Width_Left 600, distance-to-right 100, count 3 and spacing 200 give 100,
            // 300 and 500.
            for (int i = RebarV_2ZaL_Count - 1; i >= 0; i--)
            {
                //左边 
                double x_Left_Index_All = Width_Left - RebarV_2ZaL_Distance_ToRight - i * (RebarV_2ZaL_Distance);
                double y_Left_Index_All = -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge;
                // Sleeves stand on the panel base above the pedestal.
                double z_Left_All = (-Height_All + Height_Pedestal);

                beePCChildEnt_Sleeves.Add(new BeePCChildEnt_Sleeve(
                    this,
                    new XYZ(x_Left_Index_All, y_Left_Index_All, z_Left_All),
                   Left_Sleeve_OutSideDiameter,
                   Left_Sleeve_Height));
            }
            //先里
            for (int i = RebarV_2ZaL_Count - 1; i >= 0; i--)
            {
                // Same x positions on the far face. The list holds all near-face sleeves, then all
                // far-face ones: 2 × RebarV_2ZaL_Count in total.
                double x_Left_Index_All = Width_Left - RebarV_2ZaL_Distance_ToRight - i * (RebarV_2ZaL_Distance);
                double y_Left_Index_All = Thickness / 2 - RebarV_2ZaL_Distance_ToEdge;
                double z_Left_All = (-Height_All + Height_Pedestal);

                beePCChildEnt_Sleeves.Add(new BeePCChildEnt_Sleeve(
                   this,
                   new XYZ(x_Left_Index_All, y_Left_Index_All, z_Left_All),
                  Left_Sleeve_OutSideDiameter,
                  Left_Sleeve_Height));
            }

            return beePCChildEnt_Sleeves;
        }
        /// <summary>
        /// 获取 套管-插筋 竖 2ZaL 钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeve1s_Left()
        {
            List<BeePCChildEnt_Sleeve> beePCChildEnt_Sleeves = new List<BeePCChildEnt_Sleeve>();

            if (WallBodyType == 6)
            {
                return beePCChildEnt_Sleeves;
            }

            // x positions come from RebarVs_X_Left, and the face alternates by position. Even
            // indices go on the near face, odd on the far face.
            var rebarVs_X = RebarVs_X_Left;
            foreach (var item in rebarVs_X)
            {
                // IndexOf returns the first match, so a repeated x value takes the face of its
                // first occurrence.
                double x_Left_Index_All = item;
                //单双
                double y_Left_Index_All = rebarVs_X.IndexOf(item) % 2 == 0 ? -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge : Thickness / 2 - RebarV_2ZaL_Distance_ToEdge;
                double z_Left_Index_All = (-Height_All + Height_Pedestal);

                beePCChildEnt_Sleeves.Add(new BeePCChildEnt_Sleeve(
                    this,
                    new XYZ(x_Left_Index_All, y_Left_Index_All, z_Left_Index_All),
                   Left_Sleeve1_OutSideDiameter,
                   Left_Sleeve1_Height));
            }

            return beePCChildEnt_Sleeves;
        }


        /// <summary>
        /// 获取 左边 竖 钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_Left()
        {
            //获得左边的qiang筋
            List<IBeePCChild_RebarV_Wall> beePCChild_RebarVWall = new List<IBeePCChild_RebarV_Wall>();

            // The result keeps the getters' order: 2ZaL bars first, then 2ZbL, 3a and 3b.
            beePCChild_RebarVWall.AddRange(GetRebarVs_2ZaL());
            beePCChild_RebarVWall.AddRange(GetRebarVs_2ZbL());
            beePCChild_RebarVWall.AddRange(GetRebarVs_3a());
            beePCChild_RebarVWall.AddRange(GetRebarVs_3b());

            return beePCChild_RebarVWall;
        }

        /// <summary>
        /// 获取 钢筋 竖 2ZaL 钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_RebarV_Wall> GetRebarVs_2ZaL()
        {
            //给这些钢筋一个起点ID
            BeePCChildEnt_Base_HaveID.IDCreator = 100;
            // Numbering starts at 100 for these bars.
            List<BeePCChildEnt_RebarV_Wall> beePCChildEnt_RebarVs = new List<BeePCChildEnt_RebarV_Wall>();

            // Type 6 has no left edge, so the list stays empty.
            if (WallBodyType == 6)
            {
                return beePCChildEnt_RebarVs;
            }
            // Same x layout as GetSleeves_Left, so each bar lines up with the sleeve of the same
            // index and face.
            for (int i = RebarV_2ZaL_Count - 1; i >= 0; i--)
            {
                //左边 
                double x_Left_Index_All = Width_Left - RebarV_2ZaL_Distance_ToRight - i * (RebarV_2ZaL_Distance);
                double y_Left_Index_All = -Thickness / 2 + RebarV_2ZaL_Distance_ToEdge;
                // Bars start inside the sleeve, Left_Sleeve_Depth_L2 below its top. Example: base
                // -3180, sleeve height 250 and depth 200 give -3130.
                double z_Left_All = (-Height_All + Height_Pedestal) + Left_Sleeve_Height - Left_Sleeve_Depth_L2;

                // Near-face bars use the Bottom height, out type and hook. The out length is
                // shortened by 2.5 × diameter unless the out type is 0. Example: length 400,
                // diameter 16 and out type 1 give 360.
                beePCChildEnt_RebarVs.Add(new BeePCChildEnt_RebarV_Wall(
                    this,
                    RebarV_2ZaL_Diameter,
                    new XYZ(x_Left_Index_All, y_Left_Index_All, z_Left_All),
                    new XYZ(x_Left_Index_All, y_Left_Index_All, z_Left_All + RebarV_2ZaL_Bottom_Height),
                    RebarV_2ZaL_Bottom_OutType,
                    RebarV_2ZaL_Bottom_HookLength,
                    RebarV_OutLength_Bottom - (RebarV_2ZaL_Bottom_OutType == 0 ? 0 : RebarV_2ZaL_Diameter * 2.5)));
            }
            //先里
            for (int i = RebarV_2ZaL_Count - 1; i >= 0; i--)
            {
                double x_Left_Index_All = Width_Left - RebarV_2ZaL_Distance_ToRight - i * (RebarV_2ZaL_Distance);
                double y_Left_Index_All = (Thickness / 2 - RebarV_2ZaL_Distance_ToEdge);
                double z_Left_All = (-Height_All + Height_Pedestal) + Left_Sleeve_Height - Left_Sleeve_Depth_L2;

                // Far-face bars use the Top height, out type, hook and out length instead of the
                // Bottom ones.
                beePCChildEnt_RebarVs.Add(new BeePCChildEnt_RebarV_Wall(
                    this,
                    RebarV_2ZaL_Diameter,
                    new XYZ(x_Left_Index_All, y_Left_Index_All, z_Left_All),
                    new XYZ(x_Left_Index_All, y_Left_Index_All, z_Left_All + RebarV_2ZaL_Top_Height),
                    RebarV_2ZaL_Top_OutType,
                    RebarV_2ZaL_Top_HookLength,
                    RebarV_OutLength_Top - (RebarV_2ZaL_Top_OutType == 0 ? 0 : RebarV_2ZaL_Diameter * 2.5)));
            }

            // The list holds near-face bars, then far-face bars, each in increasing x.
            return beePCChildEnt_RebarVs;
        }
        #endregion
    }
}

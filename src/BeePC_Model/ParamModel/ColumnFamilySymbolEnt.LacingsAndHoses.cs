/*
 * Builds the secondary reinforcement and embedded parts of a precast column type: H-direction
 * stirrups, single-leg lacing bars on the B and H faces, grout hoses, the bottom and top key
 * slots, and the vent pipe. Each Get method reads the type's dimension properties and computes
 * points in a section frame centred on the column, with X across B and Y across H. Elevations are
 * negative offsets built from -BeamHeight and -ColumnHeight. Every call returns newly built child
 * entities. Stirrups and lacings take their elevations from the corner hoops returned by
 * GetHoopings_Corner_Sleeve and GetHoopings_Corner_Rebar. The three *_Calc properties turn a
 * stirrup's absolute offset into edits of the stored widths and spacings, and their names are
 * passed as strings to Init.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

#endregion

namespace BeePC_Model.ParamModel
{
    /// <summary>
    ///     预制柱族实例
    /// </summary>
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column
    {
        /// <summary>
        /// Returns the H-direction stirrups. There is an optional group of up to three at the
        /// topmost sleeve-zone corner hoop, followed by up to three for each rebar-zone corner
        /// hoop. Each stirrup is a rectangle spanning the full B width between the two side covers,
        /// placed one Hooping_Diameter below its corner hoop. H_Hooping_Count selects how many of
        /// the three stacked stirrups are built; any value of 3 or more gives three.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_H_Rebar()
        {
            var list = new List<BeePCChildEnt_Hooping_Column>();
            // Gap between the sleeve-zone and rebar-zone stirrup positions. It widens the snap
            // targets and edit range passed to Init. For example, 50 and 40 give diff = 10.
            var diff = Math.Abs(H_Hooping_Location_Sleeve - H_Hooping_Location_Rebar);

            //得到边筋的位置
            var rebars = GetRebars_H_Right();
            var bottomList = new List<double>();
            var topList = new List<double>();
            foreach (var rebar in rebars)
            {
                // Each right-side rebar at Y contributes a lower and an upper snap position. They
                // are pulled inward from the cover edge by the sleeve stirrup offset plus diff.
                // For example, Y = 0, edge 60, offset 20 and diff 10 give -30 and 30.
                bottomList.Add(rebar.BeePCLine.XYZ1.Y - H_DistanceToEdge + H_Hooping_Sleeve_DistanceToRight + diff);
                topList.Add(rebar.BeePCLine.XYZ1.Y + H_DistanceToEdge - H_Hooping_Sleeve_DistanceToRight - diff);
            }

            //顶部角部筋
            if (Corner_Hooping_Sleeve_Count >= 2 &&
                Corner_Hooping_Sleeve_Distance_ToTop + Hooping_Diameter * 1.5 <
                Corner_Sleeve_Height - H_Sleeve_Height)
            {
                // Only the last, topmost sleeve corner hoop carries stirrups. The guard above
                // requires at least two sleeve hoops and enough clearance below the corner sleeve
                // height.
                var corner = GetHoopings_Corner_Sleeve().ToList().Last();
                // Offsets chain from the bottom edge -H/2: each origin adds the previous spacing,
                // and each far edge adds that stirrup's width. For example, H = 600, D1 = 50, W1 =
                // 200 and 2To1 = 150 give ori1 -250, top1 -50, and ori2 -100.
                var ori1 = -H/2 + H_Hooping_Distance_1ToLeft_Rebar;
                var top1 = ori1 + H_Hooping_Rebar_Width_1;
                var ori2 = ori1 + H_Hooping_Distance_2To1;
                var top2 = ori2 + H_Hooping_Rebar_Width_2;
                var ori3 = ori2 + H_Hooping_Distance_3To2;
                var top3 = ori3 + H_Hooping_Rebar_Width_3;
                var left = -B/2 + H_Hooping_Rebar_DistanceToRight;
                var right = B/2 - H_Hooping_Rebar_DistanceToRight;
                if (H_Hooping_Count >= 1)
                    list.Add(new BeePCChildEnt_Hooping_Column(this,
                        new XYZ(left, ori1, corner.Min.Z - Hooping_Diameter),
                        new XYZ(right, top1, corner.Min.Z - Hooping_Diameter),
                        Hooping_Diameter, H_Hooping_Sleeve_TurnDiameter,
                        H_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
                if (H_Hooping_Count >= 2)
                    list.Add(new BeePCChildEnt_Hooping_Column(this,
                        new XYZ(left, ori2, corner.Min.Z - Hooping_Diameter),
                        new XYZ(right, top2, corner.Min.Z - Hooping_Diameter),
                        Hooping_Diameter, H_Hooping_Sleeve_TurnDiameter,
                        H_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
                if (H_Hooping_Count >= 3)
                    list.Add(new BeePCChildEnt_Hooping_Column(this,
                        new XYZ(left, ori3, corner.Min.Z - Hooping_Diameter),
                        new XYZ(right, top3, corner.Min.Z - Hooping_Diameter),
                        Hooping_Diameter, H_Hooping_Sleeve_TurnDiameter,
                        H_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
            }

            // Recomputes the same chain for the rebar-zone stirrups, which use the rebar turn
            // diameter and the corner hoop's own HoopingType.
            var ori1Rebar = -H/2 + H_Hooping_Distance_1ToLeft_Rebar;
            var top1Rebar = ori1Rebar + H_Hooping_Rebar_Width_1;
            var ori2Rebar = ori1Rebar + H_Hooping_Distance_2To1;
            var top2Rebar = ori2Rebar + H_Hooping_Rebar_Width_2;
            var ori3Rebar = ori2Rebar + H_Hooping_Distance_3To2;
            var top3Rebar = ori3Rebar + H_Hooping_Rebar_Width_3;
            var leftRebar = -B/2 + H_Hooping_Rebar_DistanceToRight;
            var rightRebar = B/2 - H_Hooping_Rebar_DistanceToRight;
            var cornerRebars = GetHoopings_Corner_Rebar().ToList();
            foreach (var corner in cornerRebars)
            {
                if (H_Hooping_Count >= 1)
                {
                    list.Add(new BeePCChildEnt_Hooping_Column(this,
                        new XYZ(leftRebar, ori1Rebar, corner.Min.Z - Hooping_Diameter),
                        new XYZ(rightRebar, top1Rebar, corner.Min.Z - Hooping_Diameter),
                        Hooping_Diameter, H_Hooping_Rebar_TurnDiameter,
                        H_Hooping_HookLength, corner.HoopingType));
                    // Only the stirrups at the first rebar corner hoop get Init. Init receives the
                    // snap lists, the names of the Calc and width properties, a limit of H/2 -
                    // diff, and a span of diff*2. For example, H = 600 and diff = 10 give 290 and
                    // 20.
                    if (cornerRebars.IndexOf(corner) == 0)
                    {
                        list.Last().Init(
                            Column_HoopingModifyTypeENUM.Vertical, bottomList, topList,
                            "H_Hooping_Distance_1ToLeft_Sleeve_Calc", "H_Hooping_Sleeve_Width_1",
                            H/2 - diff, diff*2);
                    }
                }
                if (H_Hooping_Count >= 2)
                {
                    list.Add(new BeePCChildEnt_Hooping_Column(this,
                        new XYZ(leftRebar, ori2Rebar, corner.Min.Z - Hooping_Diameter),
                        new XYZ(rightRebar, top2Rebar, corner.Min.Z - Hooping_Diameter),
                        Hooping_Diameter, H_Hooping_Rebar_TurnDiameter,
                        H_Hooping_HookLength, corner.HoopingType));
                    if (cornerRebars.IndexOf(corner) == 0)
                    {
                        list.Last().Init(
                            Column_HoopingModifyTypeENUM.Vertical, bottomList, topList,
                            "H_Hooping_Distance_2ToLeft_Sleeve_Calc", "H_Hooping_Sleeve_Width_2",
                            H/2 - diff, diff*2);
                    }
                }
                if (H_Hooping_Count >= 3)
                {
                    list.Add(new BeePCChildEnt_Hooping_Column(this,
                        new XYZ(leftRebar, ori3Rebar, corner.Min.Z - Hooping_Diameter),
                        new XYZ(rightRebar, top3Rebar, corner.Min.Z - Hooping_Diameter),
                        Hooping_Diameter, H_Hooping_Rebar_TurnDiameter,
                        H_Hooping_HookLength, corner.HoopingType));
                    if (cornerRebars.IndexOf(corner) == 0)
                    {
                        list.Last().Init(
                            Column_HoopingModifyTypeENUM.Vertical, bottomList, topList,
                            "H_Hooping_Distance_3ToLeft_Sleeve_Calc", "H_Hooping_Sleeve_Width_3",
                            H/2 - diff, diff*2);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Absolute offset of stirrup 1 from the left edge. Setting it moves the start of stirrup 1
        /// and keeps its far edge and stirrup 2 in place. For example, with offset 100, width 300
        /// and 2To1 200, setting 120 gives width 280 and 2To1 180.
        /// </summary>
        public double H_Hooping_Distance_1ToLeft_Sleeve_Calc
        {
            get { return H_Hooping_Distance_1ToLeft_Sleeve; }

            set
            {
                WantToModify(() =>
                {
                    SetValue(H_Hooping_Sleeve_Width_1Property,
                        H_Hooping_Sleeve_Width_1 - (value - H_Hooping_Distance_1ToLeft_Sleeve_Calc));
                    SetValue(H_Hooping_Distance_2To1Property,
                        H_Hooping_Distance_2To1 -
                        (value - H_Hooping_Distance_1ToLeft_Sleeve_Calc));
                    // Written last because the two lines above read the old value through the
                    // getter. Setting it earlier would make every delta zero.
                    SetValue(H_Hooping_Distance_1ToLeft_SleeveProperty, value);
                });
            }
        }

        /// <summary>
        /// Absolute offset of stirrup 2, read as D1 + 2To1. A change moves stirrup 2's start while
        /// stirrup 2's far edge and stirrup 3's origin stay put.
        /// </summary>
        public double H_Hooping_Distance_2ToLeft_Sleeve_Calc
        {
            get { return H_Hooping_Distance_1ToLeft_Sleeve + H_Hooping_Distance_2To1; }

            set
            {
                WantToModify(() =>
                {
                    // Rejects the edit if the new 3To2 would reach zero or below, or if stirrup 2
                    // would reach or pass stirrup 1's origin. It then shows a message and leaves
                    // every value unchanged.
                    if (H_Hooping_Distance_3To2 - (value - H_Hooping_Distance_2ToLeft_Sleeve_Calc) < 0d ||
                        (H_Hooping_Distance_3To2 - (value - H_Hooping_Distance_2ToLeft_Sleeve_Calc))
                            .IsAlmostEqualTo(0d) ||
                        (value - H_Hooping_Distance_1ToLeft_Sleeve < 0d) || ((value - H_Hooping_Distance_1ToLeft_Sleeve)
                            .IsAlmostEqualTo(0d)))
                    {
                        BeePCMessageBox.Show("无法如此调整");
                        return;
                    }
                    // Width_2 and 3To2 are written before 2To1 because the getter sums 2To1, and
                    // the delta must use the old total. For example, D1 100, 2To1 200, 3To2 150
                    // and a new value of 320 give 3To2 130 and 2To1 220, so stirrup 3 still starts
                    // at 450.
                    SetValue(H_Hooping_Sleeve_Width_2Property,
                        H_Hooping_Sleeve_Width_2 - (value - H_Hooping_Distance_2ToLeft_Sleeve_Calc));
                    SetValue(H_Hooping_Distance_3To2Property,
                        H_Hooping_Distance_3To2 -
                        (value - H_Hooping_Distance_2ToLeft_Sleeve_Calc));
                    SetValue(H_Hooping_Distance_2To1Property,
                        value - H_Hooping_Distance_1ToLeft_Sleeve);
                });
            }
        }

        /// <summary>
        /// Absolute offset of stirrup 3, read as the stirrup 2 offset plus 3To2. The setter shifts
        /// stirrup 3's start and keeps its far edge fixed.
        /// </summary>
        public double H_Hooping_Distance_3ToLeft_Sleeve_Calc
        {
            get { return H_Hooping_Distance_2ToLeft_Sleeve_Calc + H_Hooping_Distance_3To2; }

            set
            {
                WantToModify(() =>
                {
                    // Rejects an edit that would bring stirrup 3 onto or below stirrup 2 or
                    // stirrup 1.
                    if (value - H_Hooping_Distance_2ToLeft_Sleeve_Calc < 0d ||
                        (value - H_Hooping_Distance_2ToLeft_Sleeve_Calc)
                            .IsAlmostEqualTo(0d) ||
                        (value - H_Hooping_Distance_1ToLeft_Sleeve < 0d) || ((value - H_Hooping_Distance_1ToLeft_Sleeve)
                            .IsAlmostEqualTo(0d)))
                    {
                        BeePCMessageBox.Show("无法如此调整");
                        return;
                    }
                    // Width_3 is written before 3To2 because this getter reads 3To2. After 3To2
                    // changes, the delta would come out as zero.
                    SetValue(H_Hooping_Sleeve_Width_3Property,
                        H_Hooping_Sleeve_Width_3 - (value - H_Hooping_Distance_3ToLeft_Sleeve_Calc));
                    SetValue(H_Hooping_Distance_3To2Property,
                        value - H_Hooping_Distance_2ToLeft_Sleeve_Calc);
                });
            }
        }

        /// <summary>
        /// Builds the B-face lacings in the sleeve zone, one per sleeve corner hoop, when
        /// B_Lacing_IsVisible is 1. Each lacing runs along Y at a fixed X, one Hooping_Diameter
        /// above its hoop.
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing_Column> GetLacings_B_Sleeve()
        {
            var list = new List<BeePCChildEnt_Lacing_Column>();
            if (B_Lacing_IsVisible == 1)
            {
                var left = -B/2 + B_Lacing_Distance_ToLeft_Sleeve;
                var bottom = -H/2 + B_Hooping_Sleeve_DistanceToBottom + B_Hooping_Sleeve_TurnDiameter;
                var top = H/2 - B_Hooping_Sleeve_DistanceToBottom - B_Hooping_Sleeve_TurnDiameter;
                var hoopings = GetHoopings_Corner_Sleeve().ToList();
                if (Corner_Hooping_IsBottomVisible == 1)
                {
                    // When the bottom corner hoop is visible, the first hoop gets no lacing. This
                    // relies on that hoop being first in the list.
                    hoopings.RemoveAt(0);
                }
                for (int i = 0; i < hoopings.Count; i++)
                {
                    var hooping = hoopings[i];
                    // The topmost lacing, when clearance allows, uses the rebar-zone Y bounds so
                    // that it matches the lacings returned by GetLacings_B_Rebar. Earlier lacings
                    // keep the sleeve bounds.
                    if (i == hoopings.Count - 1 && Corner_Hooping_Sleeve_Count >= 2 &&
                        Corner_Hooping_Sleeve_Distance_ToTop - Hooping_Diameter/2 <
                        Corner_Sleeve_Height - B_Sleeve_Height)
                    {
                        bottom = -H/2 + B_DistanceToEdge - B_Rebar_Diameter_Up/2 - Hooping_Diameter/2 +
                                 B_Hooping_Rebar_TurnDiameter;
                        top = H/2 - (B_DistanceToEdge - B_Rebar_Diameter_Up/2 - Hooping_Diameter/2 +
                                     B_Hooping_Rebar_TurnDiameter);
                    }
                    list.Add(new BeePCChildEnt_Lacing_Column(this,
                        new XYZ(left,
                            bottom, hooping.Min.Z + Hooping_Diameter),
                        new XYZ(left,
                            top, hooping.Min.Z + Hooping_Diameter),
                        Hooping_Diameter, B_Hooping_Sleeve_TurnDiameter,
                        B_Lacing_HookLength));
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the B-face lacings in the rebar zone, one per rebar corner hoop. Only the first
        /// one is linked by Init to the bottom edge-bar positions for horizontal dragging.
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing_Column> GetLacings_B_Rebar()
        {
            var list = new List<BeePCChildEnt_Lacing_Column>();
            if (B_Lacing_IsVisible == 1)
            {
                var diff = Math.Abs(B_Hooping_Sleeve_TurnDiameter - B_Hooping_Rebar_TurnDiameter);
                //得到边筋的位置
                var rebars = GetRebars_B_Bottom();
                var edgeRebars = new List<double>();
                foreach (var rebar in rebars)
                {
                    // Snap targets are the bottom bars' X coordinates shifted by the rebar turn
                    // diameter.
                    edgeRebars.Add(rebar.BeePCLine.XYZ1.X + B_Hooping_Rebar_TurnDiameter);
                }

                var left = -B/2 + B_Lacing_Distance_ToLeft_Rebar;
                // Cover to the bar centre, less half a main bar and half a hoop bar, plus the turn
                // diameter. Bottom and top are symmetric about Y = 0.
                var bottom = -H/2 + B_DistanceToEdge - B_Rebar_Diameter_Up/2 - Hooping_Diameter/2 +
                             B_Hooping_Rebar_TurnDiameter;
                var top = H/2 - (B_DistanceToEdge - B_Rebar_Diameter_Up/2 - Hooping_Diameter/2 +
                                 B_Hooping_Rebar_TurnDiameter);
                var hoopings = GetHoopings_Corner_Rebar().ToList();
                foreach (var hooping in hoopings)
                {
                    list.Add(new BeePCChildEnt_Lacing_Column(this,
                        new XYZ(left,
                            bottom, hooping.Min.Z + Hooping_Diameter),
                        new XYZ(left,
                            top, hooping.Min.Z + Hooping_Diameter),
                        Hooping_Diameter, B_Hooping_Rebar_TurnDiameter,
                        B_Lacing_HookLength));
                    if (hoopings.IndexOf(hooping) == 0)
                    {
                        list.Last().Init(Column_HoopingModifyTypeENUM.Horizontal,
                            edgeRebars,
                            "B_Lacing_Distance_ToLeft_Sleeve", B/2 + diff);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// H-face counterpart of GetLacings_B_Sleeve. The bar runs along X at a fixed Y and sits
        /// one Hooping_Diameter below its hoop, so X and Y are swapped in the points.
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing_Column> GetLacings_H_Sleeve()
        {
            var list = new List<BeePCChildEnt_Lacing_Column>();
            if (H_Lacing_IsVisible == 1)
            {
                var left = -H/2 + H_Lacing_Distance_ToLeft_Sleeve;
                var bottom = -B/2 + H_Hooping_Sleeve_DistanceToRight + H_Hooping_Sleeve_TurnDiameter;
                var top = B/2 - H_Hooping_Sleeve_DistanceToRight - H_Hooping_Sleeve_TurnDiameter;
                var hoopings = GetHoopings_Corner_Sleeve().ToList();
                if (Corner_Hooping_IsBottomVisible == 1)
                {
                    hoopings.RemoveAt(0);
                }
                for (int i = 0; i < hoopings.Count; i++)
                {
                    var hooping = hoopings[i];
                    // The clearance test here matches the stirrup guard in GetHoopings_H_Rebar,
                    // which uses Hooping_Diameter*1.5.
                    if (i == hoopings.Count - 1 && Corner_Hooping_Sleeve_Count >= 2 &&
                        Corner_Hooping_Sleeve_Distance_ToTop + Hooping_Diameter*1.5 <
                        Corner_Sleeve_Height - H_Sleeve_Height)
                    {
                        bottom = -B/2 + H_DistanceToEdge - H_Rebar_Diameter_Up/2 - Hooping_Diameter/2 +
                                 H_Hooping_Rebar_TurnDiameter;
                        top = B/2 - (H_DistanceToEdge - H_Rebar_Diameter_Up/2 - Hooping_Diameter/2 +
                                     H_Hooping_Rebar_TurnDiameter);
                    }
                    list.Add(new BeePCChildEnt_Lacing_Column(this,
                        new XYZ(bottom,
                            left, hooping.Min.Z - Hooping_Diameter),
                        new XYZ(top,
                            left, hooping.Min.Z - Hooping_Diameter),
                        Hooping_Diameter, H_Hooping_Sleeve_TurnDiameter,
                        H_Lacing_HookLength));
                }
            }
            return list;
        }

        /// <summary>
        /// H-face rebar-zone lacings. The first one gets vertical dragging against the right-side
        /// bars' Y positions, each reduced by the rebar turn diameter.
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing_Column> GetLacings_H_Rebar()
        {
            var list = new List<BeePCChildEnt_Lacing_Column>();
            if (H_Lacing_IsVisible == 1)
            {
                var diff = Math.Abs(H_Hooping_Rebar_TurnDiameter - H_Hooping_Sleeve_TurnDiameter);
                //得到边筋的位置
                var rebars = GetRebars_H_Right();
                var edgeRebars = new List<double>();
                foreach (var rebar in rebars)
                {
                    edgeRebars.Add(rebar.BeePCLine.XYZ1.Y - H_Hooping_Rebar_TurnDiameter);
                }

                var left = -H/2 + H_Lacing_Distance_ToLeft_Rebar;
                var bottom = -B/2 + H_DistanceToEdge - H_Rebar_Diameter_Up/2 - Hooping_Diameter/2 +
                             H_Hooping_Rebar_TurnDiameter;
                var top = B/2 - (H_DistanceToEdge - H_Rebar_Diameter_Up/2 - Hooping_Diameter/2 +
                                 H_Hooping_Rebar_TurnDiameter);
                var hoopings = GetHoopings_Corner_Rebar().ToList();
                foreach (var hooping in hoopings)
                {
                    list.Add(new BeePCChildEnt_Lacing_Column(this,
                        new XYZ(bottom,
                            left, hooping.Min.Z - Hooping_Diameter),
                        new XYZ(top,
                            left, hooping.Min.Z - Hooping_Diameter),
                        Hooping_Diameter, H_Hooping_Rebar_TurnDiameter,
                        H_Lacing_HookLength));
                    if (hoopings.IndexOf(hooping) == 0)
                    {
                        list.Last().Init(Column_HoopingModifyTypeENUM.Vertical,
                            edgeRebars,
                            "H_Lacing_Distance_ToLeft_Sleeve", H/2 - diff);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns hoses in a fixed order: four corners, then a pair for each B bar, then a pair
        /// for each H bar. That is 4 + 2*B_Rebar_Count + 2*H_Rebar_Count entries. Each hose starts
        /// at its sleeve position at the column bottom elevation z plus that sleeve's input height.
        /// </summary>
        public IEnumerable<IBeePCChild_Hose_Column> GetHoses()
        {
            var list = new List<BeePCChildEnt_Hose_Column>();
            //柱子埋件标高
            var z = -ColumnHeight - BeamHeight;
            //角部埋件
            list.Add(new BeePCChildEnt_Hose_Column(this,
                GetCurves(Hose_TopLeft, Corner_Sleeve_OutLength, new XYZ(-B/2 + Corner_DistanceToEdge,
                    H/2 - Corner_DistanceToEdge, z + Corner_Sleeve_InputPosition_Top)),
                Hose_Diameter, Hose_TopLeft, Corner_Sleeve_OutSideDiameter));
            list.Add(new BeePCChildEnt_Hose_Column(this,
                GetCurves(Hose_BottomLeft, Corner_Sleeve_OutLength, new XYZ(-B/2 + Corner_DistanceToEdge,
                    -H/2 + Corner_DistanceToEdge, z + Corner_Sleeve_InputPosition_Top)),
                Hose_Diameter, Hose_BottomLeft, Corner_Sleeve_OutSideDiameter));
            list.Add(new BeePCChildEnt_Hose_Column(this,
                GetCurves(Hose_TopRight, Corner_Sleeve_OutLength, new XYZ(B/2 - Corner_DistanceToEdge,
                    H/2 - Corner_DistanceToEdge, z + Corner_Sleeve_InputPosition_Top)),
                Hose_Diameter, Hose_TopRight, Corner_Sleeve_OutSideDiameter));
            list.Add(new BeePCChildEnt_Hose_Column(this,
                GetCurves(Hose_BottomRight, Corner_Sleeve_OutLength, new XYZ(B/2 - Corner_DistanceToEdge,
                    -H/2 + Corner_DistanceToEdge, z + Corner_Sleeve_InputPosition_Top)),
                Hose_Diameter, Hose_BottomRight, Corner_Sleeve_OutSideDiameter));
            //B边埋件
            var startBottom = new XYZ(-B/2 + Corner_DistanceToEdge, H/2 - B_DistanceToEdge,
                z + B_Sleeve_InputPosition_Top);
            var startTop = new XYZ(-B/2 + Corner_DistanceToEdge, -H/2 + B_DistanceToEdge,
                z + B_Sleeve_InputPosition_Top);
            // Hoses_B_Bottom, Hoses_B_Top and B_Rebar_Distances_ToLeft are indexed up to
            // B_Rebar_Count - 1, so each must have at least that many entries.
            for (int i = 0; i < B_Rebar_Count; i++)
            {
                list.Add(new BeePCChildEnt_Hose_Column(this,
                    GetCurves(Hoses_B_Bottom[i], B_Sleeve_OutLength,
                        startTop + XYZ.BasisX*B_Rebar_Distances_ToLeft[i]), Hose_Diameter, Hoses_B_Bottom[i],
                    B_Sleeve_OutSideDiameter));
                list.Add(new BeePCChildEnt_Hose_Column(this,
                    GetCurves(Hoses_B_Top[i], B_Sleeve_OutLength,
                        startBottom + XYZ.BasisX*B_Rebar_Distances_ToLeft[i]), Hose_Diameter, Hoses_B_Top[i],
                    B_Sleeve_OutSideDiameter));
            }
            //H边埋件
            var startLeft = new XYZ(-B/2 + H_DistanceToEdge, -H/2 + Corner_DistanceToEdge,
                z + H_Sleeve_InputPosition_Top);
            var startRight = new XYZ(B/2 - H_DistanceToEdge, -H/2 + Corner_DistanceToEdge, z + H_Sleeve_InputPosition_Top);
            for (int i = 0; i < H_Rebar_Count; i++)
            {
                list.Add(new BeePCChildEnt_Hose_Column(this,
                    GetCurves(Hoses_H_Left[i], H_Sleeve_OutLength,
                        startLeft + XYZ.BasisY*H_Rebar_Distances_ToBottom[i]), Hose_Diameter, Hoses_H_Left[i],
                    H_Sleeve_OutSideDiameter));
                list.Add(new BeePCChildEnt_Hose_Column(this,
                    GetCurves(Hoses_H_Right[i],
                        H_Sleeve_OutLength, startRight + XYZ.BasisY*H_Rebar_Distances_ToBottom[i]), Hose_Diameter, Hoses_H_Right[i],
                    H_Sleeve_OutSideDiameter));
            }
            return list;
        }

        /// <summary>
        /// Builds a hose path from its start point. A null Normal gives a bare start with no
        /// segments. A zero Normal gives one straight leg along StartVector. Otherwise the path is
        /// a leg, an arc, and a return leg.
        /// </summary>
        private BeePCCurves GetCurves(HoseEnt ent, double outLength, XYZ startXYZ)
        {
            if (ent.Normal == null)
                return new BeePCCurves(startXYZ);
            if (ent.Normal.IsAlmostEqualTo(XYZ.Zero))
            {
                // For a straight hose, the leg length is the hose's first length plus the sleeve's
                // outward length.
                var v2 = startXYZ + ent.StartVector*(ent.Length_First + outLength);
                var result = new BeePCCurves(startXYZ);
                result.AddLine(v2);
                return result;
            }
            // The first leg points along StartVector rotated by Angle degrees about Normal. The
            // arc centre lies TurnRadius away along the leg direction turned a further 90 degrees.
            var slideVector = Transform.CreateRotation(ent.Normal, ent.Angle/180*Math.PI).OfVector(ent.StartVector);
            var turnVector = Transform.CreateRotation(ent.Normal, Math.PI/2).OfVector(slideVector);
            var p1 = startXYZ + slideVector*(ent.Length_First + outLength);
            var turnOri = p1 + turnVector*ent.TurnRadius;
            // Rotating p1 by 180 - Angle degrees about the centre turns the tangent to Angle +
            // (180 - Angle) = 180 degrees from StartVector. The second leg therefore runs back
            // along -StartVector. For example, Angle 30 gives a 150 degree arc.
            var p2 = Transform.CreateRotationAtPoint(ent.Normal, (180 - ent.Angle)/180*Math.PI, turnOri).OfPoint(p1);
            var p3 = p2 - ent.StartVector*ent.Length_Second;
            var result1 = new BeePCCurves(startXYZ);
            result1.AddLine(p1);
            result1.AddArc(p2, turnOri, ent.TurnRadius, ent.Normal, false);
            result1.AddLine(p3);
            return result1;
        }

        /// <summary>
        /// Bottom key slot: a Width-by-Height rectangle centred on the section axis at the column
        /// bottom elevation, with its depth and distance passed through.
        /// </summary>
        public IBeePCChild_KeySlot_Column GetKeySlot()
        {
            //柱子预制埋件下沉深度
            var z = -BeamHeight - ColumnHeight;
            //卯口
            var pB_Bottom_Left = new XYZ(-KeyPlot_Width/2, -KeyPlot_Height/2,
                z);
            var pB_Top_Right = new XYZ(KeyPlot_Width/2, KeyPlot_Height/2, z);
            return new BeePCChildEnt_KeyPlot_Column(this,
                pB_Bottom_Left,
                pB_Top_Right,
                KeyPlot_Depth,
                KeyPlot_Distance);
        }

        /// <summary>
        /// Top key slot at -BeamHeight. Normal is set to BasisZ here, while the bottom slot keeps
        /// whatever Normal BeePCChildEnt_KeyPlot_Column gives it.
        /// </summary>
        public IBeePCChild_KeySlot_Column GetKeySlot_Top()
        {
            var pB_Bottom_Left = new XYZ(-KeyPlot_Width_Top/2, -KeyPlot_Height_Top/2,
                -BeamHeight);
            var pB_Top_Right = new XYZ(KeyPlot_Width_Top/2, KeyPlot_Height_Top/2, -BeamHeight);
            return new BeePCChildEnt_KeyPlot_Column(this,
                pB_Bottom_Left,
                pB_Top_Right,
                KeyPlot_Depth_Top,
                KeyPlot_Distance_Top)
            {
                Normal = XYZ.BasisZ
            };
        }

        /// <summary>
        /// The vent rises from the bottom key slot's depth at X = 0. It turns a quarter arc of
        /// Vent_TurnRadius and runs horizontally to the side face at +B/2 when Vent_Direction is 1,
        /// or to -B/2 for any other value.
        /// </summary>
        public IBeePCChild_Vent GetVent()
        {
            var xyzVent = new XYZ(0, -H/2 + Vent_DistanceToLeft, -BeamHeight - ColumnHeight + KeyPlot_Depth);
            var curves = new BeePCCurves(xyzVent);
            // The vertical leg stops one turn radius short of Vent_Height so that the arc ends
            // exactly at Vent_Height. For example, height 200 and radius 50 give a rise to 150, an
            // arc centre at (50, 150), and an arc end at (50, 200).
            curves.AddLine(xyzVent + new XYZ(0, 0, Vent_Height - Vent_TurnRadius));
            if (Vent_Direction == 1)
            {
                curves.AddArc(xyzVent + new XYZ(Vent_TurnRadius, 0, Vent_Height),
                    xyzVent + new XYZ(Vent_TurnRadius, 0, Vent_Height - Vent_TurnRadius),
                    Vent_TurnRadius, XYZ.BasisY, false);
                curves.AddLine(new XYZ(B/2, -H/2 + Vent_DistanceToLeft,
                    -BeamHeight - ColumnHeight + KeyPlot_Depth + Vent_Height));
            }
            else
            {
                // This branch mirrors the arc to -X and flips the arc normal to -BasisY so that
                // the bend turns the other way.
                curves.AddArc(xyzVent + new XYZ(-Vent_TurnRadius, 0, Vent_Height),
                    xyzVent + new XYZ(-Vent_TurnRadius, 0, Vent_Height - Vent_TurnRadius),
                    Vent_TurnRadius, -XYZ.BasisY, false);
                curves.AddLine(new XYZ(-B/2, -H/2 + Vent_DistanceToLeft,
                    -BeamHeight - ColumnHeight + KeyPlot_Depth + Vent_Height));
            }
            return new BeePCChildEnt_Vent(this,
                curves,
                Vent_OutSideDiameter);
        }
    }
}

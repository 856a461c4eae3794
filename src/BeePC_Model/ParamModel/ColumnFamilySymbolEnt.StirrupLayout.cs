/*
 * Produces the column's child sleeves and longitudinal bars in one order around the section, and
 * generates closed stirrup rectangles, each given by a min and max XYZ at one height. The corner
 * stirrup methods fix the heights: the sleeve zone is measured up from -ColumnHeight - BeamHeight,
 * and the rebar zone is measured down from -BeamHeight. The B- and H-side methods read those
 * corner heights and place up to three inner ties per height. They sit one hoop diameter above
 * each corner hoop on the B side and one below it on the H side. The first row of B-side rebar
 * ties is bound through Init to the three *_Calc properties. Each of those setters moves one tie's
 * left edge while keeping its right edge and the next tie where they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BeePC_Model.ParamModel.Base;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public partial class ColumnFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>, IBeePCHost_Column, IBeePCHost
    {
        #region 方法实现

        /// <summary>
        /// Orders the sleeves around the section: corner 0, the bottom B run, corner 1, the right H
        /// run, corner 2, the top B run, corner 3, then the left H run.
        /// </summary>
        public IEnumerable<IBeePCChild_Sleeve> GetSleeves()
        {
            List<IBeePCChild_Sleeve> lst = new List<IBeePCChild_Sleeve>();

            // The corner list is indexed 0 to 3 directly, so it needs at least four entries; fewer
            // throws ArgumentOutOfRangeException.
            var lstcorner = GetSleeves_Corner().ToList();
            lst.Add(lstcorner[0]);

            lst.AddRange(GetSleeves_B_Bottom());

            lst.Add(lstcorner[1]);

            lst.AddRange(GetSleeves_H_Right());

            lst.Add(lstcorner[2]);

            // The top and left runs are appended in the reverse of their getters' order, so the
            // walk keeps going the same way around instead of doubling back.
            lst.AddRange(GetSleeves_B_Top().Reverse());

            lst.Add(lstcorner[3]);

            lst.AddRange(GetSleeves_H_Left().Reverse());


            return lst;
        }

        /// <summary>
        /// Uses the same corner-and-side walk as GetSleeves, so bar i and sleeve i can line up; it
        /// also needs four corner bars.
        /// </summary>
        public IEnumerable<IBeePCChild_Rebar> GetRebars()
        {
            List<IBeePCChild_Rebar> lst = new List<IBeePCChild_Rebar>();

            var lstcorner = GetRebars_Corner().ToList();
            lst.Add(lstcorner[0]);

            lst.AddRange(GetRebars_B_Bottom());

            lst.Add(lstcorner[1]);

            lst.AddRange(GetRebars_H_Right());

            lst.Add(lstcorner[2]);

            lst.AddRange(GetRebars_B_Top().Reverse());

            lst.Add(lstcorner[3]);

            lst.AddRange(GetRebars_H_Left().Reverse());


            return lst;
        }

        #region 箍筋

        /// <summary>
        /// Corner stirrups for the sleeve zone, all on one rectangle inset by
        /// Corner_Hooping_Sleeve_DistanceToEdge from each face (B along X, H along Y).
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_Corner_Sleeve()
        {
            List<BeePCChildEnt_Hooping_Column> lst = new List<BeePCChildEnt_Hooping_Column>();

            var minx = -B / 2 + Corner_Hooping_Sleeve_DistanceToEdge;
            var miny = -H / 2 + Corner_Hooping_Sleeve_DistanceToEdge;
            var maxx = B / 2 - Corner_Hooping_Sleeve_DistanceToEdge;
            var maxy = H / 2 - Corner_Hooping_Sleeve_DistanceToEdge;

            // An optional extra hoop near the sleeve bottom. It is always added first, so callers
            // remove it with RemoveAt(0).
            if (Corner_Hooping_IsBottomVisible == 1)
            {
                lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(minx, miny, -ColumnHeight - BeamHeight + Corner_Hooping_Sleeve_Distance_SingleToBottom)
                           , new Autodesk.Revit.DB.XYZ(maxx, maxy, -ColumnHeight - BeamHeight + Corner_Hooping_Sleeve_Distance_SingleToBottom)
                           , Hooping_Diameter, Corner_Hooping_Sleeve_TurnDiameter, Corner_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
            }

            // The heights add up from the zone base. For example, with ColumnHeight 3000,
            // BeamHeight 500, 1ToBottom 50 and 2To1 100, the first two heights are -3450 and
            // -3350.
            List<double> zPositions = new List<double>();
            zPositions.Add(-ColumnHeight - BeamHeight + Corner_Hooping_Sleeve_Distance_1ToBottom);
            zPositions.Add(zPositions.Last() + Corner_Hooping_Sleeve_Distance_2To1);
            zPositions.Add(zPositions.Last() + Corner_Hooping_Sleeve_Distance_3To2);
            zPositions.Add(zPositions.Last() + Corner_Hooping_Sleeve_Distance_4To3);
            zPositions.Add(zPositions.Last() + Corner_Hooping_Sleeve_Distance_5To4);
            
            // Places Count-1 hoops from the five stored heights, so a Count above 6 overruns the
            // list. A Count of 0 or 1 places none here.
            for (int i = 0; i < Corner_Hooping_Sleeve_Count - 1; i++)
            {
                lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(minx, miny, zPositions[i])
                           , new Autodesk.Revit.DB.XYZ(maxx, maxy, zPositions[i])
                           , Hooping_Diameter, Corner_Hooping_Sleeve_TurnDiameter, Corner_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));

            }

            // The last hoop is measured down from the sleeve top, which gives Count hoops in all
            // when Count is 2 or more. It is also the final element, and the side methods rely on
            // that.
            if (Corner_Hooping_Sleeve_Count >= 2)
            {
                lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(minx, miny, -ColumnHeight - BeamHeight + Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_ToTop)
                           , new Autodesk.Revit.DB.XYZ(maxx, maxy, -ColumnHeight - BeamHeight + Corner_Sleeve_Height - Corner_Hooping_Sleeve_Distance_ToTop)
                           , Hooping_Diameter, Corner_Hooping_Sleeve_TurnDiameter, Corner_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
            }
            return lst;
        }
        /// <summary>
        /// Corner stirrups for the rebar zone. They are built downward from the top as three groups
        /// (EncryptionUp, EncryptionUn, EncryptionDown) and are returned bottom to top.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_Corner_Rebar()
        {
            List<BeePCChildEnt_Hooping_Column> lst = new List<BeePCChildEnt_Hooping_Column>();
            var minx = -B / 2 + Corner_Hooping_Rebar_DistanceToEdge;
            var miny = -H / 2 + Corner_Hooping_Rebar_DistanceToEdge;
            var maxx = B / 2 - Corner_Hooping_Rebar_DistanceToEdge;
            var maxy = H / 2 - Corner_Hooping_Rebar_DistanceToEdge;

            // The first Up hoop sits Distance_ToTop below -BeamHeight, and each later Up hoop is
            // one Up spacing lower.
            var location = -BeamHeight - Corner_Hooping_Rebar_Distance_ToTop;
            for (int i = 0; i < Corner_Hooping_Rebar_Count_EncryptionUp; i++)
            {
                
                lst.Add(new BeePCChildEnt_Hooping_Column(this
                    , new Autodesk.Revit.DB.XYZ(minx, miny, location)
                    , new Autodesk.Revit.DB.XYZ(maxx, maxy, location)
                    , Hooping_Diameter, Corner_Hooping_Rebar_TurnDiameter, Corner_Hooping_HookLength, Column_HoopingTypeENUM.Rebar_EncryptionUp));

                location -= Corner_Hooping_Rebar_Distance_EncryptionUp;
            }

            // The loop leaves location one step below the last Up hoop, so this steps back up to
            // that hoop's height.
            location += Corner_Hooping_Rebar_Distance_EncryptionUp;
            // Each Un hoop steps down before it is placed, so the first Un hoop is one Un spacing
            // below the last Up hoop.
            for (int i = 0; i < Corner_Hooping_Rebar_Count_EncryptionUn; i++)
            {
                location -= Corner_Hooping_Rebar_Distance_EncryptionUn;
                lst.Add(new BeePCChildEnt_Hooping_Column(this
                    , new Autodesk.Revit.DB.XYZ(minx, miny, location)
                    , new Autodesk.Revit.DB.XYZ(maxx, maxy, location)
                    , Hooping_Diameter, Corner_Hooping_Rebar_TurnDiameter, Corner_Hooping_HookLength, Column_HoopingTypeENUM.Rebar_EncryptionUn));
            }

            // When the Un zone height differs from count times spacing, one extra Un hoop is
            // centred in the leftover gap. For example, Up at -550, -650 and -750 and Un spacing
            // 200 ×2 give -950 and -1150. An ActualHeight of 500 leaves 100, so the extra hoop
            // goes at -1200 and the Down hoops start at -1250.
            if (!BeePC_ResourceLibrary.CommonLibrary.CommonExpand.IsAlmostEqualTo(Corner_Hooping_Rebar_ActualHeight_EncryptionUn, Corner_Hooping_Rebar_Distance_EncryptionUn * Corner_Hooping_Rebar_Count_EncryptionUn, 0.00328))
            {
                location -= (Corner_Hooping_Rebar_ActualHeight_EncryptionUn - Corner_Hooping_Rebar_Distance_EncryptionUn * Corner_Hooping_Rebar_Count_EncryptionUn) / 2;
                lst.Add(new BeePCChildEnt_Hooping_Column(this
                   , new Autodesk.Revit.DB.XYZ(minx, miny, location)
                   , new Autodesk.Revit.DB.XYZ(maxx, maxy, location)
                   , Hooping_Diameter, Corner_Hooping_Rebar_TurnDiameter, Corner_Hooping_HookLength, Column_HoopingTypeENUM.Rebar_EncryptionUn));
                location -= (Corner_Hooping_Rebar_ActualHeight_EncryptionUn - Corner_Hooping_Rebar_Distance_EncryptionUn * Corner_Hooping_Rebar_Count_EncryptionUn) / 2;
            }

            for (int i = 0; i < Corner_Hooping_Rebar_Count_EncryptionDown; i++)
            {
                lst.Add(new BeePCChildEnt_Hooping_Column(this
                   , new Autodesk.Revit.DB.XYZ(minx, miny, location)
                   , new Autodesk.Revit.DB.XYZ(maxx, maxy, location)
                   , Hooping_Diameter, Corner_Hooping_Rebar_TurnDiameter, Corner_Hooping_HookLength, Column_HoopingTypeENUM.Rebar_EncryptionDown));
                location -= Corner_Hooping_Rebar_Distance_EncryptionDown;
            }

            // The hoops were built top-down, so reversing puts them bottom-up. GetHoopings_B_Rebar
            // treats index 0 as the lowest row.
            lst.Reverse();


            return lst;
        }

        /// <summary>
        /// B-direction inner ties for the sleeve zone. At each corner-sleeve height, up to three
        /// rectangles (B_Hooping_Count) are placed along X, and each spans the Y depth inset by
        /// B_Hooping_Sleeve_DistanceToBottom.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_B_Sleeve()
        {
            List<BeePCChildEnt_Hooping_Column> lst = new List<BeePCChildEnt_Hooping_Column>();

            // The left edges are chained: tie 2 starts 2To1 after tie 1's left edge, and tie 3
            // starts 3To2 after tie 2's. The _Calc setters below depend on this chain.
            var minx1 = -B / 2 + B_Hooping_Distance_1ToLeft_Sleeve;
            var maxx1 = minx1 + B_Hooping_Sleeve_Width_1;

            var minx2 = minx1 + B_Hooping_Distance_2To1;
            var maxx2 = minx2 + B_Hooping_Sleeve_Width_2;

            var minx3 = minx2 + B_Hooping_Distance_3To2;
            var maxx3 = minx3 + B_Hooping_Sleeve_Width_3;

            var miny = -H / 2 + B_Hooping_Sleeve_DistanceToBottom;
            var maxy = H / 2 - B_Hooping_Sleeve_DistanceToBottom;

            List<IBeePCChild_Hooping_Column> validHoopings = GetHoopings_Corner_Sleeve().ToList();
            if (Corner_Hooping_IsBottomVisible == 1)
            {
                // Drops the single bottom hoop so that ties follow only the regular sleeve
                // heights.
                validHoopings.RemoveAt(0);
            }

            for (int i = 0; i < validHoopings.Count; i++)
            {
                IBeePCChild_Hooping_Column validHooping = validHoopings[i];
                // The final corner hoop is the top one. The height it sits below the sleeve top,
                // less half a hoop diameter, is compared with the part of the corner sleeve that
                // rises above the B sleeve. When it is smaller, no sleeve-zone tie is placed
                // there, and GetHoopings_B_Rebar places one instead using rebar-zone dimensions.
                if (i == validHoopings.Count - 1 && Corner_Hooping_Sleeve_Count >= 2)
                {
                    if (Corner_Hooping_Sleeve_Distance_ToTop - Hooping_Diameter / 2 < Corner_Sleeve_Height - B_Sleeve_Height)
                    {
                        break;
                    }
                }

                if (B_Hooping_Count >= 1)
                {
                    // The tie is raised one hoop diameter above the corner hoop so it rests on it.
                    lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(minx1, miny, validHooping.Min.Z + Hooping_Diameter)
                           , new Autodesk.Revit.DB.XYZ(maxx1, maxy, validHooping.Min.Z + Hooping_Diameter)
                           , Hooping_Diameter, B_Hooping_Sleeve_TurnDiameter, B_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
                }

                if (B_Hooping_Count >= 2)
                {
                    lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(minx2, miny, validHooping.Min.Z + Hooping_Diameter)
                           , new Autodesk.Revit.DB.XYZ(maxx2, maxy, validHooping.Min.Z + Hooping_Diameter)
                           , Hooping_Diameter, B_Hooping_Sleeve_TurnDiameter, B_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));

                }

                if (B_Hooping_Count >= 3)
                {
                    lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(minx3, miny, validHooping.Min.Z + Hooping_Diameter)
                           , new Autodesk.Revit.DB.XYZ(maxx3, maxy, validHooping.Min.Z + Hooping_Diameter)
                           , Hooping_Diameter, B_Hooping_Sleeve_TurnDiameter, B_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
                }
            }

            return lst;
        }
        /// <summary>
        /// B-direction inner ties for the rebar zone. They use the rebar widths and offsets, and at
        /// the top corner sleeve hoop they add the row that GetHoopings_B_Sleeve leaves out.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_B_Rebar()
        {
            List<BeePCChildEnt_Hooping_Column> lst = new List<BeePCChildEnt_Hooping_Column>();

            // The gap between the sleeve and rebar tie positions. It widens the limits of the
            // allowed range and is passed to Init.
            double sleeveRebarVirtualValue = Math.Abs(B_Hooping_Location_Sleeve - B_Hooping_Location_Rebar);

            //得到横向边的实际左右边的位置
            var stirrupStrings = this.GetRebars_B_Bottom();
            List<double> stirrupXMins = new List<double>();
            List<double> stirrupXMaxs = new List<double>();
            foreach (var item in stirrupStrings)
            {
                // Each bottom B bar gives one allowed interval for a tie edge, centred on the
                // bar's X and reaching B_DistanceToEdge minus the sleeve inset minus the gap on
                // each side.
                stirrupXMins.Add(item.BeePCLine.XYZ1.X - B_DistanceToEdge + B_Hooping_Sleeve_DistanceToBottom + sleeveRebarVirtualValue);
                stirrupXMaxs.Add(item.BeePCLine.XYZ1.X + B_DistanceToEdge - B_Hooping_Sleeve_DistanceToBottom - sleeveRebarVirtualValue);
            }

            //套筒到顶部的距离 - 箍筋的半径 < 筛选出的套筒的高度
            if (Corner_Hooping_Sleeve_Count >= 2)
            {
                // This is the same test GetHoopings_B_Sleeve uses to skip its top row, so exactly
                // one of the two methods places ties at that height.
                if (Corner_Hooping_Sleeve_Distance_ToTop - Hooping_Diameter / 2 < Corner_Sleeve_Height - B_Sleeve_Height)
                {
                    // This is the top corner sleeve hoop, because GetHoopings_Corner_Sleeve adds
                    // it last.
                    var hooping = this.GetHoopings_Corner_Sleeve().ToList().Last();


                    var minx1 = -B / 2 + B_Hooping_Distance_1ToLeft_Rebar;
                    var maxx1 = minx1 + B_Hooping_Rebar_Width_1;

                    var minx2 = minx1 + B_Hooping_Distance_2To1;
                    var maxx2 = minx2 + B_Hooping_Rebar_Width_2;

                    var minx3 = minx2 + B_Hooping_Distance_3To2;
                    var maxx3 = minx3 + B_Hooping_Rebar_Width_3;

                    var miny = -H / 2 + B_Hooping_Rebar_DistanceToBottom;
                    var maxy = H / 2 - B_Hooping_Rebar_DistanceToBottom;

                    if (B_Hooping_Count >= 1)
                    {
                        // The tie uses the rebar-side positions but keeps the sleeve turn diameter
                        // and the Sleeve type.
                        lst.Add(new BeePCChildEnt_Hooping_Column(this
                               , new Autodesk.Revit.DB.XYZ(minx1, miny, hooping.Min.Z + Hooping_Diameter)
                               , new Autodesk.Revit.DB.XYZ(maxx1, maxy, hooping.Min.Z + Hooping_Diameter)
                               , Hooping_Diameter, B_Hooping_Sleeve_TurnDiameter, B_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
                    }

                    if (B_Hooping_Count >= 2)
                    {
                        lst.Add(new BeePCChildEnt_Hooping_Column(this
                               , new Autodesk.Revit.DB.XYZ(minx2, miny, hooping.Min.Z + Hooping_Diameter)
                               , new Autodesk.Revit.DB.XYZ(maxx2, maxy, hooping.Min.Z + Hooping_Diameter)
                               , Hooping_Diameter, B_Hooping_Sleeve_TurnDiameter, B_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));

                    }

                    if (B_Hooping_Count >= 3)
                    {
                        lst.Add(new BeePCChildEnt_Hooping_Column(this
                               , new Autodesk.Revit.DB.XYZ(minx3, miny, hooping.Min.Z + Hooping_Diameter)
                               , new Autodesk.Revit.DB.XYZ(maxx3, maxy, hooping.Min.Z + Hooping_Diameter)
                               , Hooping_Diameter, B_Hooping_Sleeve_TurnDiameter, B_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
                    }

                }

            }

            {
                var minx1 = -B / 2 + B_Hooping_Distance_1ToLeft_Rebar;
                var maxx1 = minx1 + B_Hooping_Rebar_Width_1;

                var minx2 = minx1 + B_Hooping_Distance_2To1;
                var maxx2 = minx2 + B_Hooping_Rebar_Width_2;

                var minx3 = minx2 + B_Hooping_Distance_3To2;
                var maxx3 = minx3 + B_Hooping_Rebar_Width_3;

                var miny = -H / 2 + B_Hooping_Rebar_DistanceToBottom;
                var maxy = H / 2 - B_Hooping_Rebar_DistanceToBottom;

                // These are the corner rebar heights, already ordered bottom to top, and each tie
                // takes its height's HoopingType.
                List<IBeePCChild_Hooping_Column> validHoopings = GetHoopings_Corner_Rebar().ToList();

                foreach (IBeePCChild_Hooping_Column validHooping in validHoopings)
                {
                    if (B_Hooping_Count >= 1)
                    {
                        lst.Add(new BeePCChildEnt_Hooping_Column(this
                               , new Autodesk.Revit.DB.XYZ(minx1, miny, validHooping.Min.Z + Hooping_Diameter)
                               , new Autodesk.Revit.DB.XYZ(maxx1, maxy, validHooping.Min.Z + Hooping_Diameter)
                               , Hooping_Diameter, B_Hooping_Rebar_TurnDiameter, B_Hooping_HookLength, validHooping.HoopingType));

                        // Only the lowest row is bound for editing. Init passes the stirrup
                        // limits, the names of the matching _Calc and sleeve width properties, and
                        // two values from the gap, B/2 - gap and 2 × gap.
                        if (validHoopings.IndexOf(validHooping) == 0)
                        {
                            lst.Last().Init(Column_HoopingModifyTypeENUM.Horizontal, stirrupXMins, stirrupXMaxs, nameof(B_Hooping_Distance_1ToLeft_Sleeve_Calc), nameof(B_Hooping_Sleeve_Width_1), B / 2 - sleeveRebarVirtualValue, sleeveRebarVirtualValue * 2);
                        }
                    }

                    if (B_Hooping_Count >= 2)
                    {
                        lst.Add(new BeePCChildEnt_Hooping_Column(this
                               , new Autodesk.Revit.DB.XYZ(minx2, miny, validHooping.Min.Z + Hooping_Diameter)
                               , new Autodesk.Revit.DB.XYZ(maxx2, maxy, validHooping.Min.Z + Hooping_Diameter)
                               , Hooping_Diameter, B_Hooping_Rebar_TurnDiameter, B_Hooping_HookLength, validHooping.HoopingType));
                        if (validHoopings.IndexOf(validHooping) == 0)
                        {
                            lst.Last().Init(Column_HoopingModifyTypeENUM.Horizontal, stirrupXMins, stirrupXMaxs, nameof(B_Hooping_Distance_2ToLeft_Sleeve_Calc), nameof(B_Hooping_Sleeve_Width_2), B / 2 - sleeveRebarVirtualValue, sleeveRebarVirtualValue * 2);
                        }

                    }

                    if (B_Hooping_Count >= 3)
                    {
                        lst.Add(new BeePCChildEnt_Hooping_Column(this
                               , new Autodesk.Revit.DB.XYZ(minx3, miny, validHooping.Min.Z + Hooping_Diameter)
                               , new Autodesk.Revit.DB.XYZ(maxx3, maxy, validHooping.Min.Z + Hooping_Diameter)
                               , Hooping_Diameter, B_Hooping_Rebar_TurnDiameter, B_Hooping_HookLength, validHooping.HoopingType));
                        if (validHoopings.IndexOf(validHooping) == 0)
                        {
                            lst.Last().Init(Column_HoopingModifyTypeENUM.Horizontal, stirrupXMins, stirrupXMaxs, nameof(B_Hooping_Distance_3ToLeft_Sleeve_Calc), nameof(B_Hooping_Sleeve_Width_3), B / 2 - sleeveRebarVirtualValue, sleeveRebarVirtualValue * 2);
                        }
                    }
                }

                return lst;
            }
        }
        /// <summary>
        /// Tie 1's left edge offset, which reads straight from B_Hooping_Distance_1ToLeft_Sleeve.
        /// Setting it moves only the left edge.
        /// </summary>
        public double B_Hooping_Distance_1ToLeft_Sleeve_Calc
        {
            get { return B_Hooping_Distance_1ToLeft_Sleeve; }
            set
            {
                WantToModify(() =>
                {
                    // Shrinking width 1 and 2To1 by the same change keeps tie 1's right edge and
                    // tie 2's left edge fixed. For example, 1ToLeft 100, width 300 and 2To1 250
                    // set to 120 give width 280 and 2To1 230: the right edge stays at 400 and tie
                    // 2 stays at 350. The offset is written last because the change is computed
                    // from the getter.
                    SetValue(B_Hooping_Sleeve_Width_1Property, B_Hooping_Sleeve_Width_1 - (value - B_Hooping_Distance_1ToLeft_Sleeve_Calc), false);
                    SetValue(B_Hooping_Distance_2To1Property, B_Hooping_Distance_2To1 - (value - B_Hooping_Distance_1ToLeft_Sleeve_Calc), false);
                    SetValue(B_Hooping_Distance_1ToLeft_SleeveProperty, value, false);

                });

            }
        }
        /// <summary>
        /// Tie 2's left edge offset, equal to 1ToLeft + 2To1.
        /// </summary>
        public double B_Hooping_Distance_2ToLeft_Sleeve_Calc
        {
            get { return B_Hooping_Distance_1ToLeft_Sleeve + B_Hooping_Distance_2To1; }
            set
            {
                WantToModify(() =>
                {
                    // Refuses, with a message box and no change, any value that would make 2To1 or
                    // 3To2 zero or negative, within a tolerance of 0.00328.
                    if (value - B_Hooping_Distance_1ToLeft_Sleeve < 0 || BeePC_ResourceLibrary.CommonLibrary.CommonExpand.IsAlmostEqualTo(value - B_Hooping_Distance_1ToLeft_Sleeve, 0, 0.00328) || B_Hooping_Distance_3To2 - (value - B_Hooping_Distance_2ToLeft_Sleeve_Calc) < 0 || BeePC_ResourceLibrary.CommonLibrary.CommonExpand.IsAlmostEqualTo(B_Hooping_Distance_3To2 - (value - B_Hooping_Distance_2ToLeft_Sleeve_Calc), 0, 0.00328))
                    {
                        BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("无法如此调整");
                        return;
                    }

                    // Narrowing width 2 and 3To2 by the change keeps tie 2's right edge and tie
                    // 3's left edge fixed. 2To1 is written last because the getter reads it.
                    SetValue(B_Hooping_Sleeve_Width_2Property, B_Hooping_Sleeve_Width_2 - (value - B_Hooping_Distance_2ToLeft_Sleeve_Calc), false);
                    SetValue(B_Hooping_Distance_3To2Property, B_Hooping_Distance_3To2 - (value - B_Hooping_Distance_2ToLeft_Sleeve_Calc), false);
                    SetValue(B_Hooping_Distance_2To1Property, value - B_Hooping_Distance_1ToLeft_Sleeve, false);
                });

            }
        }
        /// <summary>
        /// Tie 3's left edge offset, equal to 2ToLeft + 3To2. Because no tie follows it, only width
        /// 3 and 3To2 change.
        /// </summary>
        public double B_Hooping_Distance_3ToLeft_Sleeve_Calc
        {
            get { return B_Hooping_Distance_2ToLeft_Sleeve_Calc + B_Hooping_Distance_3To2; }
            set
            {
                WantToModify(() =>
                {
                    // Rejects a value that is not past tie 1's left edge or tie 2's left edge
                    // (tolerance 0.00328), so 3To2 stays positive.
                    if (value - B_Hooping_Distance_1ToLeft_Sleeve < 0 || BeePC_ResourceLibrary.CommonLibrary.CommonExpand.IsAlmostEqualTo(value - B_Hooping_Distance_1ToLeft_Sleeve, 0, 0.00328) || value - B_Hooping_Distance_2ToLeft_Sleeve_Calc < 0 || BeePC_ResourceLibrary.CommonLibrary.CommonExpand.IsAlmostEqualTo(value - B_Hooping_Distance_2ToLeft_Sleeve_Calc, 0, 0.00328))
                    {
                        BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("无法如此调整");
                        return;
                    }

                    // Reducing width 3 by the change keeps tie 3's right edge in place.
                    SetValue(B_Hooping_Sleeve_Width_3Property, B_Hooping_Sleeve_Width_3 - (value - B_Hooping_Distance_3ToLeft_Sleeve_Calc), false);
                    SetValue(B_Hooping_Distance_3To2Property, value - B_Hooping_Distance_2ToLeft_Sleeve_Calc, false);
                });

            }
        }

        /// <summary>
        /// H-direction inner ties for the sleeve zone. They follow GetHoopings_B_Sleeve, but the
        /// layout runs along H, the rectangles are written with swapped axes, and each one sits
        /// below its corner hoop.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Column> GetHoopings_H_Sleeve()
        {
            List<BeePCChildEnt_Hooping_Column> lst = new List<BeePCChildEnt_Hooping_Column>();

            // These minx/maxx values are positions along H and become the Y coordinates of the
            // XYZ. The miny/maxy values are along B and become the X coordinates.
            var minx1 = -H / 2 + H_Hooping_Distance_1ToLeft_Sleeve;
            var maxx1 = minx1 + H_Hooping_Sleeve_Width_1;

            var minx2 = minx1 + H_Hooping_Distance_2To1;
            var maxx2 = minx2 + H_Hooping_Sleeve_Width_2;

            var minx3 = minx2 + H_Hooping_Distance_3To2;
            var maxx3 = minx3 + H_Hooping_Sleeve_Width_3;

            var miny = -B / 2 + H_Hooping_Sleeve_DistanceToRight;
            var maxy = B / 2 - H_Hooping_Sleeve_DistanceToRight;

            List<IBeePCChild_Hooping_Column> validHoopings = GetHoopings_Corner_Sleeve().ToList();
            if (Corner_Hooping_IsBottomVisible == 1)
            {
                validHoopings.RemoveAt(0);
            }

            for (int i = 0; i < validHoopings.Count; i++)
            {
                IBeePCChild_Hooping_Column validHooping = validHoopings[i];
                if (i == validHoopings.Count - 1 && Corner_Hooping_Sleeve_Count >= 2)
                {
                    // The top-row skip test here uses ToTop plus one and a half hoop diameters
                    // against the corner sleeve's rise above the H sleeve. Unlike the B side, no
                    // method shown places an H tie at that height when the row is skipped.
                    if (Corner_Hooping_Sleeve_Distance_ToTop + Hooping_Diameter * 1.5 < Corner_Sleeve_Height - H_Sleeve_Height)
                    {
                        break;
                    }
                }

                if (H_Hooping_Count >= 1)
                {
                    // The tie goes one hoop diameter below the corner hoop, the opposite side from
                    // the B ties, so the two directions do not occupy the same height.
                    lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(miny, minx1, validHooping.Min.Z - Hooping_Diameter)
                           , new Autodesk.Revit.DB.XYZ(maxy, maxx1, validHooping.Min.Z - Hooping_Diameter)
                           , Hooping_Diameter, H_Hooping_Sleeve_TurnDiameter, H_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
                }

                if (H_Hooping_Count >= 2)
                {
                    lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(miny, minx2, validHooping.Min.Z - Hooping_Diameter)
                           , new Autodesk.Revit.DB.XYZ(maxy, maxx2, validHooping.Min.Z - Hooping_Diameter)
                           , Hooping_Diameter, H_Hooping_Sleeve_TurnDiameter, H_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));

                }

                if (H_Hooping_Count >= 3)
                {
                    lst.Add(new BeePCChildEnt_Hooping_Column(this
                           , new Autodesk.Revit.DB.XYZ(miny, minx3, validHooping.Min.Z - Hooping_Diameter)
                           , new Autodesk.Revit.DB.XYZ(maxy, maxx3, validHooping.Min.Z - Hooping_Diameter)
                           , Hooping_Diameter, H_Hooping_Sleeve_TurnDiameter, H_Hooping_HookLength, Column_HoopingTypeENUM.Sleeve));
                }
            }

            return lst;

        }
        #endregion
        #endregion

    }
}

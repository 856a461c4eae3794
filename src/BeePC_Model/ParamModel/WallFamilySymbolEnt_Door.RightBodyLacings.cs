/*
 * Builds the right-side diagonal tie bars, the right-side lacing bars, the key slots on both wall
 * faces, the lifting hoists and some helper elements (structure levels, spacing parameter sets, a
 * core line and a visibility toggle) for a door wall symbol, all as child entities placed in the
 * symbol's local coordinates. Positions come from the partial class's dimension properties and,
 * for most lacing groups, from hooping, sleeve or vertical-rebar lists built by sibling getters.
 * Each lacing and diagonal-tie generator calls those sibling getters first and then assigns a
 * fixed value to the static BeePCChildEnt_Base_HaveID.IDCreator, so this shared static makes call
 * order matter. GetLacings_Right joins the six right lacing groups in the same ascending order as
 * their IDCreator values, from 350 to 600. WallBodyType 5 empties the diagonal ties and every
 * right lacing group and shortens the right key-slot run, while WallBodyType 6 shortens the left
 * one.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class WallFamilySymbolEnt_Door
    { 
        #region "Hooping"

        /// <summary>
        /// 拉筋_斜插筋
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_R2GaL()
        {
            // The R2GbL hoopings followed by the R2GdL hoopings. Diagonals go into the gaps
            // between neighbouring entries of this combined list, so the order these getters
            // return sets which gaps receive a tie.
            List<IBeePCChild_Hooping_Wall> sharpCornerGds = GetHoopingHs_R2GbL().ToList();
            sharpCornerGds.AddRange(GetHoopingHs_R2GdL());

            //设置项目ID
            BeePCChildEnt_Base_HaveID.IDCreator = 500;

            List<BeePCChildEnt_Hooping_Wall> res = new List<BeePCChildEnt_Hooping_Wall>();

            // The hooping getters above have already run before this exit, and the method returns
            // an empty list for this body type.
            if (WallBodyType == 5)
                return res;

            // X span of each diagonal, from one hooping offset inside the first vertical bar to
            // one offset beyond the last bar of the group. For example, with Width_Left 300,
            // Width_Door 900, ToRight 50, DistanceToCenter 10, Count 3 and Distance 200, LI is
            // 1240 and LO is 1660.
            double sharpCornerGcLO = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight + HoopingH_DistanceToCenter_Right + (RebarV_R2ZaL_Count - 1) * RebarV_R2ZaL_Distance;
            double sharpCornerGcLI = Width_Left + Width_Door + RebarV_R2ZaL_Distance_ToRight - HoopingH_DistanceToCenter_Right;

            // The Y ends lie at ±(Thickness/2 − ToEdge + DistanceToCenter), so the tie runs corner
            // to corner across the wall thickness.
            double sharpCornerGcLBottom = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Right;
            double sharpCornerGcLTop = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Right;


            // The loop starts at index 2 and pairs each entry with the next one, so n hoopings
            // give n−3 ties, for example 3 ties for 6 hoopings. Fewer than four hoopings give
            // none.
            if (AseismaticLevel_IsVisible_2GaR == 1)
                for (int i = 2; i < sharpCornerGds.Count() - 1; i++)
                {
                    // Each tie sits halfway between the Min.Z elevations of two neighbouring
                    // hoopings. Both endpoints share this z, so the tie is level.
                    double z = (sharpCornerGds.ElementAt(i).Min.Z + sharpCornerGds.ElementAt(i + 1).Min.Z) / 2;
                    res.Add(new BeePCChildEnt_Hooping_Wall(
                        this,
                        Hooping_Diameter_Right,
                        Hooping_Diameter_Right * 2.5,
                        new XYZ(sharpCornerGcLI, sharpCornerGcLBottom, z),
                        new XYZ(sharpCornerGcLO, sharpCornerGcLTop, z),
                        1,
                        1,
                        0));
                }

            return res;
        }

        #endregion

        #region "Lacing"

        /// <summary>
        /// 右侧拉筋
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_Right()
        {
            // Order of AddRange matches the IDCreator values the groups assign (350, 400, 450,
            // 500, 550, 600).
            List<IBeePCChild_Lacing> res = new List<IBeePCChild_Lacing>();

            res.AddRange(GetLacings_R2LcL());
            res.AddRange(GetLacings_R3Lc());
            res.AddRange(GetLacings_R3Lb());

            res.AddRange(GetLacings_R2LbL());
            res.AddRange(GetLacings_R3La());

            res.AddRange(GetLacings_R2LaL());

            return res;
        }

        /// <summary>
        /// Lacing2LcL
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_R2LcL()
        {
            // Set before any child is created. This group calls no sibling getter, so nothing
            // later in the method overwrites it.
            BeePCChildEnt_Base_HaveID.IDCreator = 350;

            List<BeePCChildEnt_Lacing> res = new List<BeePCChildEnt_Lacing>();


            // Returns empty when the body type is 5 or the R2ZbL bar is hidden. In both cases no
            // lacing is made.
            if (WallBodyType == 5)
                return res;

            if (RebarV_R2ZbL_IsVisible == 0)
                return res;

            // Only its Count is used, to decide whether the R3b bar diameter widens the lacing
            // span.
            List<double> rebarVs_X_Right = RebarVs_X_Right;

            // X is the R2ZbL bar's position from the right edge, plus the bar radius and the
            // lacing radius, so the lacing touches the side of the bar. The variables named Y hold
            // the elevation passed as XYZ.Z, and those named Z hold the across-thickness
            // coordinate passed as XYZ.Y.
            double lacingX_R2GcL = Width_Wall - RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZbL_Diameter / 2 + Lacing_R2LcL_Diameter / 2;
            double lacingY_R2LcL = -Height_All + Height_Pedestal + HoopingH_R2GcL_Distance_ToBottom + RebarV_R2ZbL_Diameter / 2 + Lacing_R2LcL_Diameter / 2;

            // Each end reaches past the hooping leg: hooping offset, then the R3b diameter when
            // there is more than one right vertical bar, then the hooping radius and the lacing
            // radius. The upper end mirrors the lower end.
            double lacingZ_R2GcL1 = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge - HoopingH_R2GcL_DistanceToCenter - (rebarVs_X_Right.Count > 1 ? RebarV_R3b_Diameter : 0) - Hooping_Diameter_Right / 2 - Lacing_R2LcL_Diameter / 2;
            double lacingZ_R2GcL2 = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge + HoopingH_R2GcL_DistanceToCenter + (rebarVs_X_Right.Count > 1 ? RebarV_R3b_Diameter : 0) + Hooping_Diameter_Right / 2 + Lacing_R2LcL_Diameter / 2;

            // Both ends are pulled 2.5 lacing diameters inward from the computed span before the
            // single lacing is created.
            res.Add(new BeePCChildEnt_Lacing(this, new XYZ(lacingX_R2GcL, lacingZ_R2GcL1 + Lacing_R2LcL_Diameter * 2.5, lacingY_R2LcL), new XYZ(lacingX_R2GcL, lacingZ_R2GcL2 - Lacing_R2LcL_Diameter * 2.5, lacingY_R2LcL), Lacing_R2LcL_Diameter, Lacing_R2LcL_HookLength, true));

            return res;
        }

        /// <summary>
        /// Lacing3Lc
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_R3Lc()
        {
            // Fetched before IDCreator is set. Its first element's Min.Y and Max.Y set the lacing
            // span, so it must not be empty, since First throws on an empty sequence.
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHs_R2GcL = GetHoopingHs_R2GcL();

            //设置项目ID
            BeePCChildEnt_Base_HaveID.IDCreator = 400;

            List<BeePCChildEnt_Lacing> res = new List<BeePCChildEnt_Lacing>();

            if (WallBodyType == 5)
                return res;

            // ToList makes a new list, so the Reverse below changes only this copy's order.
            List<double> rebarVs_X_Right = RebarVs_X_Right.ToList();
            rebarVs_X_Right.Reverse();
            double lacingX_R3Lc1 = Width_Wall - RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZbL_Diameter / 2 + Lacing_R3Lc_Diameter / 2;
            double lacingY_R3Lc1 = -Height_All + Height_Pedestal + HoopingH_R2GcL_Distance_ToBottom + RebarV_R2ZbL_Diameter / 2 + Lacing_R3Lc_Diameter / 2;

            // The span reaches one hooping radius plus one lacing radius beyond the first R2GcL
            // hooping's Y extents.
            double lacingZ_R3Lc1 = hoopingHs_R2GcL.First().Min.Y - Hooping_Diameter_Right / 2 - Lacing_R3Lc_Diameter / 2;
            double lacingZ_R3Lc2 = hoopingHs_R2GcL.First().Max.Y + Hooping_Diameter_Right / 2 + Lacing_R3Lc_Diameter / 2;

            // The start value makes index 1 land exactly on 600. For example, with gaps of 200 it
            // starts at 400 and reaches 600 at i=1.
            double totalDistance = rebarVs_X_Right.Count >= 2 ? 600 - Math.Abs(rebarVs_X_Right[1] - rebarVs_X_Right[0]) : 600;
            for (int i = 1; i < rebarVs_X_Right.Count; i++)
            {
                totalDistance += Math.Abs(rebarVs_X_Right[i] - rebarVs_X_Right[i - 1]);

                // A bar qualifies when the accumulated spacing is within 600 (tolerance 0.00328)
                // and either adding the next gap would pass 600, or it is the last bar and the sum
                // equals 600. With gaps of 200, 600+200 passes 600, so a lacing is placed at index
                // 1.
                if (totalDistance.IsLessThanEqualTo(600, 0.00328))
                    if ((i != rebarVs_X_Right.Count - 1 && (totalDistance + Math.Abs(rebarVs_X_Right[i + 1] - rebarVs_X_Right[i])).IsGreaterThan(600, 0.00328))
                        ||
                        (i == rebarVs_X_Right.Count - 1 && (totalDistance).IsAlmostEqualTo(600, 0.00328)))
                    {
                        // The lacing is placed against the left face of the sleeve around the
                        // qualifying bar, using Right_Sleeve1_OutSideDiameter.
                        lacingX_R3Lc1 = rebarVs_X_Right[i] - Right_Sleeve1_OutSideDiameter / 2 - Lacing_R3Lc_Diameter / 2;
                        res.Add(new BeePCChildEnt_Lacing(this, new XYZ(lacingX_R3Lc1, lacingZ_R3Lc1 + Lacing_R3Lc_Diameter * 2.5, lacingY_R3Lc1), new XYZ(lacingX_R3Lc1, lacingZ_R3Lc2 - Lacing_R3Lc_Diameter * 2.5, lacingY_R3Lc1), Lacing_R3Lc_Diameter, Lacing_R3Lc_HookLength, true));
                    }
            }

            return res;
        }

        /// <summary>
        /// Lacing3Lb
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_R3Lb()
        {
            // Indexed below by position, so it must hold at least RebarV_R2ZaL_Count−1 sleeves.
            List<IBeePCChild_Sleeve> sleeves = GetSleeves_Right().ToList();
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHs_R2GcL = GetHoopingHs_R2GcL();

            //设置项目ID
            BeePCChildEnt_Base_HaveID.IDCreator = 450;

            List<BeePCChildEnt_Lacing> res = new List<BeePCChildEnt_Lacing>();

            if (WallBodyType == 5)
                return res;

            var rebarVs_X_Right = RebarVs_X_Right;

            double lacingX_R3Lc1 = Width_Wall - RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZbL_Diameter / 2 + Lacing_R3Lb_Diameter / 2;
            double lacingY_R3Lc1 = -Height_All + Height_Pedestal + HoopingH_R2GcL_Distance_ToBottom + RebarV_R2ZbL_Diameter / 2 + Lacing_R3Lb_Diameter / 2;

            double lacingZ_R3Lc1 = hoopingHs_R2GcL.First().Min.Y - Hooping_Diameter_Right / 2 - Lacing_R3Lb_Diameter / 2;
            double lacingZ_R3Lc2 = hoopingHs_R2GcL.First().Max.Y + Hooping_Diameter_Right / 2 + Lacing_R3Lb_Diameter / 2;

            // One lacing for each of the first RebarV_R2ZaL_Count−1 sleeves. A count of 1 or less
            // produces none.
            for (int i = 0; i < RebarV_R2ZaL_Count - 1; i++)
            {
                // Offset from the sleeve origin by half of Right_Sleeve_OutSideDiameter and the
                // lacing radius, so the lacing sits on the sleeve's left side.
                lacingX_R3Lc1 = sleeves[i].Origin.X - Right_Sleeve_OutSideDiameter / 2 - Lacing_R3Lb_Diameter / 2;

                res.Add(new BeePCChildEnt_Lacing(this, new XYZ(lacingX_R3Lc1, lacingZ_R3Lc1 + Lacing_R3Lb_Diameter * 2.5, lacingY_R3Lc1), new XYZ(lacingX_R3Lc1, lacingZ_R3Lc2 - Lacing_R3Lb_Diameter * 2.5, lacingY_R3Lc1), Lacing_R3Lb_Diameter, Lacing_R3Lb_HookLength, true));
            }

            return res;
        }

        /// <summary>
        /// Lacing2LbL
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_R2LbL()
        {
            // The R2GdL hoopings are included only when HoopingH_R2GdL_IsOut is 1. Otherwise only
            // R2GbL hoopings carry these lacings.
            List<IBeePCChild_Hooping_Wall> hoopingHs_R2GbL = GetHoopingHs_R2GbL().ToList();
            if (HoopingH_R2GdL_IsOut == 1)
                hoopingHs_R2GbL.AddRange((GetHoopingHs_R2GdL()));

            //设置项目ID
            BeePCChildEnt_Base_HaveID.IDCreator = 500;

            List<BeePCChildEnt_Lacing> res = new List<BeePCChildEnt_Lacing>();

            if (WallBodyType == 5)
                return res;

            if (RebarV_R2ZbL_IsVisible == 0)
                return res;

            foreach (var hoopingH in hoopingHs_R2GbL)
            {
                double lacingX_R2LbL = Width_Wall - RebarV_R2ZbL_Distance_ToLeft + RebarV_R2ZbL_Diameter / 2 + Lacing_R2LbL_Diameter / 2;
                // The lacing rests on top of its hooping: Min.Z plus the hooping radius plus the
                // lacing radius. All lacings share one X at the R2ZbL bar.
                double lacingY_R2LbL = hoopingH.Min.Z + hoopingH.Diameter / 2 + Lacing_R2LbL_Diameter / 2;

                // Unlike the R2LcL span, this one has no R3b term. It uses only the hooping offset
                // and the two radii.
                double lacingZ_R2LbL1 = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Right - Hooping_Diameter_Right / 2 - Lacing_R2LbL_Diameter / 2;
                double lacingZ_R2LbL2 = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Right + Hooping_Diameter_Right / 2 + Lacing_R2LbL_Diameter / 2;

                res.Add(new BeePCChildEnt_Lacing(this, new XYZ(lacingX_R2LbL, lacingZ_R2LbL1 + Lacing_R2LbL_Diameter * 2.5, lacingY_R2LbL), new XYZ(lacingX_R2LbL, lacingZ_R2LbL2 - Lacing_R2LbL_Diameter * 2.5, lacingY_R2LbL), Lacing_R2LbL_Diameter, Lacing_R2LbL_HookLength, true));
            }
            return res;
        }

        /// <summary>
        /// Lacing3La
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_R3La()
        {
            // The combined list is reversed, so the vertical walk below starts from the last entry
            // the getters returned.
            List<IBeePCChild_Hooping_Wall> hoopingHs_R2GaL = GetHoopingHs_R2GbL().ToList();
            hoopingHs_R2GaL.AddRange(GetHoopingHs_R2GdL());
            hoopingHs_R2GaL.Reverse();

            //设置项目ID
            BeePCChildEnt_Base_HaveID.IDCreator = 550;

            List<BeePCChildEnt_Lacing> res = new List<BeePCChildEnt_Lacing>();

            if (WallBodyType == 5)
                return res;

            var rebarVs_X_Right = RebarVs_X_Right;
            rebarVs_X_Right.Reverse();
            // The lower end includes the R3b diameter when there is more than one vertical bar.
            // The upper end computed next does not.
            double lacingZ_R3La1 = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Right - (rebarVs_X_Right.Count > 1 ? RebarV_R3b_Diameter : 0) - Hooping_Diameter_Right / 2 - Lacing_R3La_Diameter / 2;
            double lacingZ_R3La2 = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Right + Hooping_Diameter_Right / 2 + Lacing_R3La_Diameter / 2;

            // Starting at 400 makes the first hooping qualify at once. With hooping gaps of 150:
            // at i=0 the sum is 400 and the next gives 550 > 400, so a row is placed and the sum
            // resets. At i=1 the sum is 150 and at i=2 it is 300; 450 > 400, so another row is
            // placed. Every second hooping gets a row.
            double totalDistance = 400;

            for (int i = 0; i < hoopingHs_R2GaL.Count; i++)
            {
                var hoopingH_R2GaL = hoopingHs_R2GaL[i];

                if (i != 0)
                    totalDistance += Math.Abs(hoopingHs_R2GaL[i].Min.Z - hoopingHs_R2GaL[i - 1].Min.Z);

                // The same rule as the horizontal walk, with a limit of 400. A single hooping
                // qualifies as the last entry, because its sum equals 400.
                if (totalDistance.IsLessThanEqualTo(400, 0.00328))
                    if ((i != hoopingHs_R2GaL.Count - 1 && (totalDistance + Math.Abs(hoopingHs_R2GaL[i + 1].Min.Z - hoopingHs_R2GaL[i].Min.Z)).IsGreaterThan(400, 0.00328))
                        ||
                        (i == hoopingHs_R2GaL.Count - 1 && (totalDistance).IsAlmostEqualTo(400, 0.00328)))
                    {
                        //计算单追拉筋纵筋
                        double totalDistanceMap = rebarVs_X_Right.Count >= 2 ? 600 - Math.Abs(rebarVs_X_Right[1] - rebarVs_X_Right[0]) : 600;
                        // Horizontal walk over the reversed bar positions with a limit of 600. It
                        // resets to 0 after each placement, so with 200 gaps lacings fall at index
                        // 1, then every third bar.
                        for (int j = 1; j < rebarVs_X_Right.Count; j++)
                        {
                            totalDistanceMap += Math.Abs(rebarVs_X_Right[j] - rebarVs_X_Right[j - 1]);

                            if (totalDistanceMap.IsLessThanEqualTo(600, 0.00328))
                                if ((j != rebarVs_X_Right.Count - 1 && (totalDistanceMap + Math.Abs(rebarVs_X_Right[j + 1] - rebarVs_X_Right[j])).IsGreaterThan(600, 0.00328))
                                    ||
                                    (j == rebarVs_X_Right.Count - 1 && (totalDistanceMap).IsAlmostEqualTo(600, 0.00328)))
                                {
                                    // Placed on the right side of the qualifying vertical bar (R3a
                                    // radius plus lacing radius), at the height of the current
                                    // row's hooping.
                                    double lacingX_R3Lc2 = rebarVs_X_Right[j] + RebarV_R3a_Diameter / 2 + Lacing_R3La_Diameter / 2;
                                    double lacingY_R3Lc2 = hoopingH_R2GaL.Min.Z + hoopingH_R2GaL.Diameter / 2 + Lacing_R3La_Diameter / 2;

                                    res.Add(new BeePCChildEnt_Lacing(this, new XYZ(lacingX_R3Lc2, lacingZ_R3La1 + Lacing_R3La_Diameter * 2.5, lacingY_R3Lc2), new XYZ(lacingX_R3Lc2, lacingZ_R3La2 - Lacing_R3La_Diameter * 2.5, lacingY_R3Lc2), Lacing_R3La_Diameter, Lacing_R3La_HookLength, true));
                                    totalDistanceMap = 0;
                                }
                        }
                        // Resetting here makes the next row count its spacing from this hooping.
                        totalDistance = 0;
                    }
            }
            return res;
        }

        /// <summary>
        /// Lacing2LaL
        /// </summary>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_R2LaL()
        {
            // Despite its name, this holds the horizontal hoopings R2GbL, R2GdL and R2GdL_Bottom.
            // The variable on the next line holds the diagonal ties from GetHoopingHs_R2GaL.
            List<IBeePCChild_Hooping_Wall> hoopingHs_R2GaL = GetHoopingHs_R2GbL().ToList();
            hoopingHs_R2GaL.AddRange(GetHoopingHs_R2GdL());
            hoopingHs_R2GaL.AddRange(GetHoopingHs_R2GdL_Bottom());

            // GetHoopingHs_R2GaL assigns IDCreator 500, so it must run before the assignment of
            // 600 below.
            List<IBeePCChild_Hooping_Wall> hoopingHs_R2GbL = GetHoopingHs_R2GaL().ToList();

            List<IBeePCChild_Sleeve> sleeves = GetSleeves_Right().ToList();

            //设置项目ID
            BeePCChildEnt_Base_HaveID.IDCreator = 600;

            List<BeePCChildEnt_Lacing> res = new List<BeePCChildEnt_Lacing>();

            if (WallBodyType == 5)
                return res;

            double lacingZ_R2LaL1 = -Thickness / 2 + RebarV_R2ZaL_Distance_ToEdge - HoopingH_DistanceToCenter_Right - Hooping_Diameter_Right / 2 - Lacing_R2LaL_Diameter / 2;
            double lacingZ_R2LaL2 = Thickness / 2 - RebarV_R2ZaL_Distance_ToEdge + HoopingH_DistanceToCenter_Right + Hooping_Diameter_Right / 2 + Lacing_R2LaL_Diameter / 2;


            foreach (var hoopingH_R2GbL in hoopingHs_R2GaL)
                for (int i = 0; i < RebarV_R2ZaL_Count - 1; i++)
                {
                    // Each horizontal hooping gets one lacing beside each of the first
                    // RebarV_R2ZaL_Count−1 sleeves, offset by the R2ZaL bar radius plus the lacing
                    // radius.
                    double lacingX_R2Lal = sleeves[i].Origin.X + RebarV_R2ZaL_Diameter / 2 + Lacing_R2LaL_Diameter / 2;
                    double lacingY_R2Lal = hoopingH_R2GbL.Min.Z + hoopingH_R2GbL.Diameter / 2 + Lacing_R2LaL_Diameter / 2;

                    res.Add(new BeePCChildEnt_Lacing(this, new XYZ(lacingX_R2Lal, lacingZ_R2LaL1 + Lacing_R2LaL_Diameter * 2.5, lacingY_R2Lal), new XYZ(lacingX_R2Lal, lacingZ_R2LaL2 - Lacing_R2LaL_Diameter * 2.5, lacingY_R2Lal), Lacing_R2LaL_Diameter, Lacing_R2LaL_HookLength, true));
                }

            foreach (var hoopingH_R2GbL in hoopingHs_R2GbL)
            {
                // Each diagonal tie gets one lacing beside sleeves[1], so at least two sleeves are
                // needed whenever any tie exists.
                double lacingX_R2Lal = sleeves[1].Origin.X + RebarV_R2ZaL_Diameter / 2 + Lacing_R2LaL_Diameter / 2;
                double lacingY_R2Lal = hoopingH_R2GbL.Min.Z + hoopingH_R2GbL.Diameter / 2 + Lacing_R2LaL_Diameter / 2;

                res.Add(new BeePCChildEnt_Lacing(this, new XYZ(lacingX_R2Lal, lacingZ_R2LaL1 + Lacing_R2LaL_Diameter * 2.5, lacingY_R2Lal), new XYZ(lacingX_R2Lal, lacingZ_R2LaL2 - Lacing_R2LaL_Diameter * 2.5, lacingY_R2Lal), Lacing_R2LaL_Diameter, Lacing_R2LaL_HookLength, true));
            }

            return res;
        }
        #endregion

        #region "KeySlot"
        /// <summary>
        /// 键槽
        /// </summary>
        public IEnumerable<IBeePCChild_KeySlot> GetKeySlots_Left()
        {
            List<BeePCChildEnt_KeySlot> res = new List<BeePCChildEnt_KeySlot>();

            if (KeySlot_IsNeed == 0)
                return res;

            // For body type 6 the left slot run covers only the wall above the door and starts at
            // the door head. Otherwise it covers the full Height_Wall from the wall base.
            double lengthOfSegment = WallBodyType == 6 ? Height_Wall - Height_Door : Height_Wall;
            double move = WallBodyType == 6 ? -Height_All + Height_Pedestal + Height_Door : -Height_All + Height_Pedestal;

            // The loop is inclusive, so it makes number+1 slots. For example, length 2800,
            // ToBottom 200, height 100 and spacing 400 give floor(2500/400)=6, so 7 slots. A
            // negative result gives none.
            double number = Math.Floor((lengthOfSegment - KeySlot_Distance_ToBottom_Left - KeySlot_Height / 2 - 50) / KeySlot_Distance);
            for (int i = 0; i <= number; i++)
            {
                double z = move + KeySlot_Distance_ToBottom_Left + KeySlot_Distance * i;
                // Each slot lies on the X=0 face, spans ±KeySlot_Width/2 in Y and
                // ±KeySlot_Height/2 around z, and points along −X. Its angle is atan(depth /
                // thickness difference).
                res.Add(new BeePCChildEnt_KeySlot(this, new XYZ(0, KeySlot_Width / 2, z - KeySlot_Height / 2), new XYZ(0, -KeySlot_Width / 2, z + KeySlot_Height / 2)
                , KeySlot_IsThrough == 1 ? KeySlotTypeENUM.Slot_Through : KeySlotTypeENUM.Slot_Blind, -XYZ.BasisX)
                {
                    Depth = KeySlot_Depth,
                    Angle = Math.Atan(KeySlot_Depth / KeySlot_ThicknessDiff)
                });
            }
            return res;
        }

        public IEnumerable<IBeePCChild_KeySlot> GetKeySlots_Right()
        {
            List<BeePCChildEnt_KeySlot> res = new List<BeePCChildEnt_KeySlot>();

            if (KeySlot_IsNeed == 0)
                return res;

            // Mirrors the left side. Body type 5 shortens this face, the slots sit on
            // X=Width_Wall, and they point along +X.
            double lengthOfSegment = WallBodyType == 5 ? Height_Wall - Height_Door : Height_Wall;
            double move = WallBodyType == 5 ? -Height_All + Height_Pedestal + Height_Door : -Height_All + Height_Pedestal;

            double number = Math.Floor((lengthOfSegment - KeySlot_Distance_ToBottom_Right - KeySlot_Height / 2 - 50) / KeySlot_Distance);
            for (int i = 0; i <= number; i++)
            {
                double z = move + KeySlot_Distance_ToBottom_Right + KeySlot_Distance * i;
                res.Add(new BeePCChildEnt_KeySlot(this, new XYZ(Width_Wall, KeySlot_Width / 2, z - KeySlot_Height / 2), new XYZ(Width_Wall, -KeySlot_Width / 2, z + KeySlot_Height / 2)
                , KeySlot_IsThrough == 1 ? KeySlotTypeENUM.Slot_Through : KeySlotTypeENUM.Slot_Blind, XYZ.BasisX)
                {
                    Depth = KeySlot_Depth,
                    Angle = Math.Atan(KeySlot_Depth / KeySlot_ThicknessDiff)
                });
            }
            return res;
        }

        #endregion

        #region "Hoist"
        /// <summary>
        /// 获取钢筋组
        /// </summary>
        public IEnumerable<IBeePCChild_Hoist> GetHoists()
        {
            List<BeePCChildEnt_Hoist> res = new List<BeePCChildEnt_Hoist>();

            // Hoist_Type 1 selects HangNail and 2 selects HangRing. Any other value keeps CapNut.
            HoistTypeEnum hoistType = HoistTypeEnum.CapNut;
            if (Hoist_Type == 1)
                hoistType = HoistTypeEnum.HangNail;
            else if (Hoist_Type == 2)
                hoistType = HoistTypeEnum.HangRing;

            // One ring setting instance is built only for hang rings and is passed to every hoist.
            // Other types receive null.
            object hangRingSetting = null;
            if (hoistType == HoistTypeEnum.HangRing)
                hangRingSetting = new BeePCChildEnt_Hoist_RingSetting(this, this, Ring_SelectedTypeProperty, Ring_DiameterProperty, Ring_Length_HProperty, Ring_Height_TopProperty, Ring_Height_BottomProperty, Ring_TurnDiameterProperty, Ring_TurnDiameter_BottomProperty, Ring_HookLength_BottomProperty){
                IsInXAsix = true};

            // All hoists share Y=0 and the elevation −Height_Modify−Height_Floor. The first and
            // last are always added, so counts up to 2 give two hoists.
            res.Add(new BeePCChildEnt_Hoist(this, hoistType, new XYZ(Hoist_Distance1_ToLeft, 0, -Height_Modify - Height_Floor), hangRingSetting));

            // Count 3 adds a second hoist from the left. Count 4 also adds a second one from the
            // right. Counts above 4 match neither extra test alone beyond the first, so 5 gives
            // three hoists.
            if (Hoist_Count >= 3)
                res.Add(new BeePCChildEnt_Hoist(this, hoistType, new XYZ
                    (Hoist_Distance1_ToLeft + Hoist_Distance2_ToLeft, 0, -Height_Modify - Height_Floor), hangRingSetting));

            if (Hoist_Count == 4)
                res.Add(new BeePCChildEnt_Hoist(this, hoistType, new XYZ(Width_Wall - Hoist_Distance1_ToRight - Hoist_Distance2_ToRight, 0, -Height_Modify - Height_Floor), hangRingSetting));

            // The rightmost hoist is measured inward from Width_Wall.
            res.Add(new BeePCChildEnt_Hoist(this, hoistType, new XYZ(Width_Wall - Hoist_Distance1_ToRight, 0, -Height_Modify - Height_Floor), hangRingSetting));

            return res;
        }
        #endregion

        #region "GetOtherElements"

        /// <summary>
        /// GetStructureLevel_Top
        /// </summary>
        public IBeePCChild_StructureLevel GetStructureLevel_Top()
        {
            return new BeePCChildEnt_StructureLevel(this, 0, "Hi结构板顶标高");
        }

        /// <summary>
        /// GetStructureLevel_Bottom
        /// </summary>
        public IBeePCChild_StructureLevel GetStructureLevel_Bottom()
        {
            // The top level sits at elevation 0 and the bottom one at −Height_All, the same base
            // the lacing elevations are measured from.
            return new BeePCChildEnt_StructureLevel(this, -Height_All, "Hi-1结构板顶标高");
        }

        /// <summary>
        /// GetDistanceParam_3a_Left
        /// </summary>
        public IBeePCChild_ParamSet GetDistanceParam_3a_Left()
        {
            // Returns null for every other body type, so callers must handle a missing parameter
            // set.
            if (WallBodyType == 1 || WallBodyType == 2 || WallBodyType == 5)
                return new BeePCChildEnt_ParamSet(this, RebarV_Distance_LeftProperty, RebarV_Distance_Left, "左纵筋间距:");

            return null;
        }

        /// <summary>
        /// GetDistanceParam_3a_Right
        /// </summary>
        public IBeePCChild_ParamSet GetDistanceParam_3a_Right()
        {
            // Offered for body types 1, 3 and 6; 1 is the only type shared with the left set.
            if (WallBodyType == 1 || WallBodyType == 3 || WallBodyType == 6)
                return new BeePCChildEnt_ParamSet(this, RebarV_Distance_RightProperty, RebarV_Distance_Right, "右纵筋间距:");

            return null;
        }

        /// <summary>
        /// GetCoreLine
        /// </summary>
        public IBeePCChild_CoreLine GetCoreLine()
        {
            // The Z value is half of Height_Wall below the hoist elevation.
            return new BeePCChildEnt_CoreLine(this, new XYZ(Hoist_Core_Left, 0, -(Height_Modify + Height_Floor + Height_Wall / 2)));
        }

        /// <summary>
        /// GetIsVisibleControl_2GdL
        /// </summary>
        public IBeePCChild_IsVisibleControl GetIsVisibleControl_2GdL()
        {
            // Falls back to the R2GdL hoopings when the 2GdL list is empty. The chosen list needs
            // at least two entries, because ElementAt throws otherwise.
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingHs_2GdL = GetHoopingHs_2GdL();
            if (hoopingHs_2GdL.Count() == 0)
                hoopingHs_2GdL = GetHoopingHs_R2GdL();

            XYZ origin = null;
            // Placed 300 beyond −HoopingH_b2 in X. When the last hooping is visible, it sits at
            // the second-to-last hooping's Min.Z. Otherwise it sits halfway between the last two
            // hoopings.
            if (HoopingH_2GdL_Last_IsVisible == 1)
                origin = new XYZ(-HoopingH_b2 - 300, 0, hoopingHs_2GdL.ElementAt(hoopingHs_2GdL.Count() - 2).Min.Z);
            else
                origin = new XYZ(-HoopingH_b2 - 300, 0, (hoopingHs_2GdL.ElementAt(hoopingHs_2GdL.Count() - 2).Min.Z + hoopingHs_2GdL.ElementAt(hoopingHs_2GdL.Count() - 1).Min.Z) / 2);

            return new BeePCChildEnt_IsVisibleControl(this, this, HoopingH_2GdL_Last_IsVisibleProperty, origin);
        }

        #endregion
    }
}

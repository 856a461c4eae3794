/*
 * Builds the right-side reinforcement of a door-opening exterior wall: extra horizontal hoops, six
 * groups of lacing bars, and the horizontal bars under the beam beside the door hole on each side.
 * Each builder reads the instance's dimension parameters and works out coordinates in the wall's
 * local XYZ. Many of them first fetch hoop, sleeve or vertical-bar positions from other getters of
 * this partial class and place bars relative to those. Every method that creates entities writes
 * its own start value into the static BeePCChildEnt_Base_HaveID.IDCreator before creating them, so
 * nested getter calls are made before that assignment. A near-zero Width_Right, or a near-zero
 * hole width for the 3g bars, gives an empty list.
 */
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 检查门门窗侧洞墙族的修改范围为：
    /// 尺寸及定位参数、门洞参数
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {

    
        /// <summary>
        /// Adds right-side horizontal hoops, one midway between each pair of consecutive reference
        /// hoops, starting from the third reference. The references are the 2GbL hoops followed by
        /// the first 2GdL hoop, if there is one.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingHs_2GaL_Right()
        {
            List<IBeePCChild_Hooping_Wall> Items = GetHoopingHs_2GbL_Right().ToList();
            IEnumerable<IBeePCChild_Hooping_Wall> tHoopingHs_2GdL_Right = GetHoopingHs_2GdL_Right();
            // Only the first 2GdL hoop is appended, so at most one reference level is added beyond
            // the 2GbL set.
            if (tHoopingHs_2GdL_Right.Count() > 0) 
                Items.Add(tHoopingHs_2GdL_Right.First());


            // The shared seed is set only after the helper queries above have run, so any value
            // they leave in it does not carry into the hoops created here.
            BeePCChildEnt_Base_HaveID.IDCreator = 500;
            List<BeePCChildEnt_Hooping_Wall> hs = new List<BeePCChildEnt_Hooping_Wall>();
            if (Width_Right.IsAlmostEqualTo(0.0))
                return hs;
            // xxx starts at the first 2ZaL bar of the right pier, moved out by
            // HoopingH_DistanceToCenter_Right. xx ends at the last bar, (Count - 1) spaces further
            // on, moved out by the same offset. Example: wall 2000, right width 400, edge 50,
            // offset 20, 3 bars at 100 gives xxx = 1630 and xx = 1870.
            double xx = this.Width_Wall - this.Width_Right + RebarV_2ZaL_Distance_ToEdge_Right + HoopingH_DistanceToCenter_Right + (RebarV_2ZaL_Count_Right - 1) * RebarV_2ZaL_Space_Right;
            double xxx = this.Width_Wall - this.Width_Right + RebarV_2ZaL_Distance_ToEdge_Right - HoopingH_DistanceToCenter_Right;
            // The Y span is symmetric about y = 0. Each side sits RebarV_R2ZaL_Distance_ToEdgeY in
            // from a face of a wall Thickness thick and is then pushed outward by the center
            // offset.
            double yyy = -this.Thickness / 2.0 + RebarV_R2ZaL_Distance_ToEdgeY - HoopingH_DistanceToCenter_Right;
            double yy = this.Thickness / 2.0 - RebarV_R2ZaL_Distance_ToEdgeY + HoopingH_DistanceToCenter_Right;
            if (this.IsVisible_2GaL_Right == (int)EBeePC_EnableType.True)
            {
                // Starting at index 2 skips the first two reference gaps. With Min.Z values 0,
                // 100, 200, 300, only i = 2 runs and one hoop is placed at z = 250. Fewer than
                // four references place nothing.
                for (int i = 2; i < Items.Count() - 1; i++)
                {
                    double zz = (Items.ElementAt(i).Min.Z + Items.ElementAt(i + 1).Min.Z) / 2.0;
                    hs.Add(new BeePCChildEnt_Hooping_Wall(this, this.Hooping_Diameter_Right, this.Hooping_Diameter_Right * 2.5, new XYZ(xxx, yyy, zz), new XYZ(xx, yy, zz), 1, 1, 0.0));
                }
            }
            return hs;
        }

        /// <summary>
        /// 剪力撑集合-右侧
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_Right()
        {
            // Concatenates the six right-side lacing groups in a fixed order. Each group sets its
            // own ID seed, giving 350, 400, 450, 500, 550 and 600 in call order.
            List<IBeePCChild_Lacing> Items = new List<IBeePCChild_Lacing>();
            Items.AddRange(GetLacings_2LcL_Right());
            Items.AddRange(GetLacings_3Lc_Right());
            Items.AddRange(GetLacings_3Lb_Right());
            Items.AddRange(GetLacings_2LbL_Right());
            Items.AddRange(GetLacings_3La_Right());
            Items.AddRange(GetLacings_2LaL_Right());
            return Items;
        }


        /// <summary>
        /// 剪力撑集合-右侧-类型2-LCL
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LcL_Right()
        {
            // Creates a single lacing beside the 2ZbL vertical bar. Its x is offset from that
            // bar's center by half the bar diameter plus half the lacing diameter, and its z is
            // raised the same way above the 2GcL hoop level.
            BeePCChildEnt_Base_HaveID.IDCreator = 350;
            List<BeePCChildEnt_Lacing> Items = new List<BeePCChildEnt_Lacing>();
            if (Width_Right.IsAlmostEqualTo(0.0))
                return Items;
            // A hidden 2ZbL bar means there is nothing to lace against, so no lacing is made.
            if (this.RebarV_2ZbL_IsVisible_Right == (int)EBeePC_EnableType.False)
                return Items;
            double xx = this.Width_Wall - this.RebarV_2ZbL_Distance_ToLeft_Right + this.RebarV_2ZbL_Diameter_Right / 2.0 + this.Lacing_2LcL_Diameter_Right / 2.0;
            double zz = this.Cube.ZLength_Start + this.HoopingH_2GcL_Distance_ToBottom_Right + this.RebarV_2ZbL_Diameter_Right / 2.0 + this.Lacing_2LcL_Diameter_Right / 2.0;
            // yyy and yy lie at the cover on each face, shifted by half a lacing diameter. The
            // endpoints are then moved 2.5 diameters inward. With cover 20 and diameter 8, the
            // lacing starts at YLength_Start + 36 and ends at YLength_End - 36.
            double yyy = this.Cube.YLength_Start + this.Protect_Thickness_Right - this.Lacing_2LcL_Diameter_Right / 2.0;
            double yy = this.Cube.YLength_End - this.Protect_Thickness_Right + this.Lacing_2LcL_Diameter_Right / 2.0;
            Items.Add(new BeePCChildEnt_Lacing(this, new XYZ(xx, yyy + this.Lacing_2LcL_Diameter_Right * 2.5, zz), new XYZ(xx, yy - this.Lacing_2LcL_Diameter_Right * 2.5, zz), this.Lacing_2LcL_Diameter_Right, this.Lacing_2LcL_HookLength_Right));
            return Items;
        }

        /// <summary>
        /// 剪力撑集合-右侧-类型3-LC
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3Lc_Right()
        {
       
            // The Y span is taken from the first 2GcL hoop, so at least one such hoop must exist
            // once the width check passes; First() throws on an empty sequence.
            IEnumerable<IBeePCChild_Hooping_Wall> hoopings = GetHoopingHs_2GcL_Right();
            BeePCChildEnt_Base_HaveID.IDCreator = 400;
            List<BeePCChildEnt_Lacing> Items = new List<BeePCChildEnt_Lacing>();
            if (Width_Right.IsAlmostEqualTo(0.0))
                return Items;
            
            // ToList copies the X positions before reversing, so the walk runs from the last
            // position to the first without reordering the source.
            List<double> rx = this.RebarVs_X_Right.ToList();
            rx.Reverse();

            double xx = this.Width_Wall - this.RebarV_2ZbL_Distance_ToLeft_Right + this.RebarV_2ZbL_Diameter_Right / 2.0 + this.Lacing_3Lc_Diameter_Right / 2.0;
            double zz = this.Cube.ZLength_Start + this.HoopingH_2GcL_Distance_ToBottom_Right + this.RebarV_2ZbL_Diameter_Right / 2.0 + this.Lacing_3Lc_Diameter_Right / 2.0;
            double yyy = hoopings.First().Min.Y - this.Hooping_Diameter_Right / 2.0 - this.Lacing_3Lc_Diameter_Right / 2.0;
            double yy = hoopings.First().Max.Y + this.Hooping_Diameter_Right / 2.0 + this.Lacing_3Lc_Diameter_Right / 2.0;
            // Starting at 600 minus the first gap makes the first step land on exactly 600. This
            // makes rx[1] a placement whenever the next gap is positive, or whenever it is the
            // last position.
            double length = 600.0;
            if (rx.Count >= 2)
                length -= Math.Abs(rx[1] - rx[0]);
            // Example with reversed rx = 1000, 800, 500: length starts at 400. At i = 1 it becomes
            // 600, and adding the next gap would give 900 > 600, so a lacing goes at 800. At i = 2
            // length is 900, so nothing more is placed. With fewer than two positions the loop
            // does not run.
            for (int i = 1; i < rx.Count; i++)
            {
                length += Math.Abs(rx[i] - rx[i - 1]);
                if (length.IsLessThanEqualTo(600.0))
                {
                    // A position qualifies when the running length is within 600 and either the
                    // next gap would push it past 600, or it is the last position and the length
                    // is exactly 600.
                    if ((i != rx.Count - 1 && (length + Math.Abs(rx[i + 1] - rx[i])).IsGreaterThan(600.0))
                            || (i == rx.Count - 1 && length.IsAlmostEqualTo(600.0)))
                    {
                        // The lacing sits on the smaller-x side of the sleeve at rx[i], offset by
                        // half of Sleeve_OutSideDiameter_Right1 plus half the lacing diameter.
                        xx = rx[i] - this.Sleeve_OutSideDiameter_Right1 / 2.0 - this.Lacing_3Lc_Diameter_Right / 2.0;
                        Items.Add(new BeePCChildEnt_Lacing(this, new XYZ(xx, yyy + this.Lacing_3Lc_Diameter_Right * 2.5, zz), new XYZ(xx, yy - this.Lacing_3Lc_Diameter_Right * 2.5, zz), this.Lacing_3Lc_Diameter_Right, this.Lacing_3Lc_HookLength_Right));
                    }
                }
            }
            return Items;
        }

        /// <summary>
        /// 剪力撑集合-右侧-类型3-LB
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3Lb_Right()
        {
            // sleeves is indexed by position, so it must hold at least RebarV_2ZaL_Count_Right - 1
            // entries.
            List<IBeePCChild_Sleeve> sleeves = GetSleeves_Right().ToList();
            IEnumerable<IBeePCChild_Hooping_Wall> hoopings = GetHoopingHs_2GcL_Right();
            BeePCChildEnt_Base_HaveID.IDCreator = 450;
            List<BeePCChildEnt_Lacing> Items = new List<BeePCChildEnt_Lacing>();
            if (Width_Right.IsAlmostEqualTo(0.0))
                return Items;
            double xx = this.Width_Wall - this.RebarV_2ZbL_Distance_ToLeft_Right + this.RebarV_2ZbL_Diameter_Right / 2.0 + this.Lacing_3Lb_Diameter_Right / 2.0;
            double zz = this.Cube.ZLength_Start + this.HoopingH_2GcL_Distance_ToBottom_Right + this.RebarV_2ZbL_Diameter_Right / 2.0 + this.Lacing_3Lb_Diameter_Right / 2.0;
            // As in the 3Lc group, the Y span runs from the outer faces of the first 2GcL hoop
            // plus half a lacing diameter, so that hoop must exist.
            double yyy = hoopings.First().Min.Y - this.Hooping_Diameter_Right / 2.0 - this.Lacing_3Lb_Diameter_Right / 2.0;
            double yy = hoopings.First().Max.Y + this.Hooping_Diameter_Right / 2.0 + this.Lacing_3Lb_Diameter_Right / 2.0;
            // Creates one lacing per gap between 2ZaL bars, so Count - 1 lacings in all; a count
            // of 0 or 1 gives none. Each lacing sits just on the smaller-x side of the sleeve with
            // the same index.
            for (int i = 0; i < this.RebarV_2ZaL_Count_Right - 1; i++)
            {
                xx = sleeves[i].Origin.X - this.Sleeve_OutSideDiameter_Right / 2.0 - this.Lacing_3Lb_Diameter_Right / 2.0;
                Items.Add(new BeePCChildEnt_Lacing(this, new XYZ(xx, yyy + this.Lacing_3Lb_Diameter_Right * 2.5, zz), new XYZ(xx, yy - this.Lacing_3Lb_Diameter_Right * 2.5, zz), this.Lacing_3Lb_Diameter_Right, this.Lacing_3Lb_HookLength_Right));
            }
            
            return Items;
        }

        /// <summary>
        /// 剪力撑集合-右侧-类型2-LBL
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LbL_Right()
        {
            
            List<IBeePCChild_Hooping_Wall> hoopingbls = GetHoopingHs_2GbL_Right().ToList();
            // The 2GdL hoops join the list only when HoopingH_2GdL_IsOut_Right is 1; any other
            // value leaves them out.
            if (this.HoopingH_2GdL_IsOut_Right == 1)
                hoopingbls.AddRange(GetHoopingHs_2GdL_Right() );
            BeePCChildEnt_Base_HaveID.IDCreator = 500;
            List<BeePCChildEnt_Lacing> Items = new List<BeePCChildEnt_Lacing>();
            if (Width_Right.IsAlmostEqualTo(0.0))
                return Items;
            if (this.RebarV_2ZbL_IsVisible_Right == (int)EBeePC_EnableType.False)
                return Items;
            // Creates one lacing per hoop, all at the same x beside the 2ZbL bar. z = hoop Min.Z +
            // half the hoop diameter + half the lacing diameter, which stacks the lacing directly
            // above the hoop.
            foreach (IBeePCChild_Hooping_Wall item in hoopingbls)
            {
                double xx = this.Width_Wall - this.RebarV_2ZbL_Distance_ToLeft_Right + this.RebarV_2ZbL_Diameter_Right / 2.0 + this.Lacing_2LbL_Diameter_Right / 2.0;
                double zz = item.Min.Z + item.Diameter / 2.0 + this.Lacing_2LbL_Diameter_Right / 2.0;
                // Y follows the same thickness-based, zero-centered span as the 2GaL hoops,
                // widened outward by half a hoop diameter and half a lacing diameter.
                double yyy = -this.Thickness / 2.0 + this.RebarV_R2ZaL_Distance_ToEdgeY - this.HoopingH_DistanceToCenter_Right - this.Hooping_Diameter_Right / 2.0 - this.Lacing_2LbL_Diameter_Right / 2.0;
                double yy = this.Thickness / 2.0 - this.RebarV_R2ZaL_Distance_ToEdgeY + this.HoopingH_DistanceToCenter_Right + this.Hooping_Diameter_Right / 2.0 + this.Lacing_2LbL_Diameter_Right / 2.0;
                Items.Add(new BeePCChildEnt_Lacing(this, new XYZ(xx, yyy + this.Lacing_2LbL_Diameter_Right * 2.5, zz), new XYZ(xx, yy - this.Lacing_2LbL_Diameter_Right * 2.5, zz), this.Lacing_2LbL_Diameter_Right, this.Lacing_2LbL_HookLength_Right));
            }
            
            return Items;
        }

        /// <summary>
        /// 剪力撑集合-右侧-类型3-LA
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_3La_Right()
        {
            List<IBeePCChild_Hooping_Wall> hoopingbls = GetHoopingHs_2GbL_Right().ToList();
            // Here all 2GdL hoops are included without condition. The combined list is reversed so
            // the vertical walk starts from its last entry.
            hoopingbls.AddRange(GetHoopingHs_2GdL_Right() );
            hoopingbls.Reverse();
            BeePCChildEnt_Base_HaveID.IDCreator = 550;
            List<BeePCChildEnt_Lacing> Items = new List<BeePCChildEnt_Lacing>();
            if (Width_Right.IsAlmostEqualTo(0.0))
                return Items;
            List<double> rx = this.RebarVs_X_Right;
            rx.Reverse();
            // The start-face Y is moved out by one extra RebarV_3b diameter only when there are at
            // least two X positions; the end-face Y has no such term.
            double yyy = this.Cube.YLength_Start
                + this.RebarV_R2ZaL_Distance_ToEdgeY
                - this.HoopingH_DistanceToCenter_Right
                - (rx.Count <= 1 ? 0 : this.RebarV_3b_Diameter_Right)
                - this.Hooping_Diameter_Right / 2.0 - this.Lacing_3La_Diameter_Right / 2.0;
            double yy =
                this.Cube.YLength_End - this.RebarV_R2ZaL_Distance_ToEdgeY
                + this.HoopingH_DistanceToCenter_Right
                + this.Hooping_Diameter_Right / 2.0 + this.Lacing_3La_Diameter_Right / 2.0;
            // Starting at 400 makes the first hoop of the reversed list a row whenever the next
            // gap is positive, or when it is the only hoop.
            double length = 400.0;
            // Rows are chosen greedily. Example with reversed Min.Z 1000, 850, 700, 550, 400: a
            // row at 1000 (400 + 150 > 400), length resets; a row at 700 (300 + 150 > 400), length
            // resets; 400 ends at 300 rather than exactly 400, so it gets no row.
            for (int i = 0; i < hoopingbls.Count; i++)
            {
                IBeePCChild_Hooping_Wall item = hoopingbls[i];
                if (i != 0)
                    length += Math.Abs(hoopingbls[i].Min.Z - hoopingbls[i - 1].Min.Z);
                if (length.IsLessThanEqualTo(400.0))
                {
                    if ((i != hoopingbls.Count - 1 && (length + Math.Abs(hoopingbls[i + 1].Min.Z - hoopingbls[i].Min.Z)).IsGreaterThan(400.0))
                        || (i == hoopingbls.Count - 1 && length.IsAlmostEqualTo(400.0)))
                    {
                        // Along each chosen row, X positions are walked like the 3Lc group.
                        // Starting at 600 minus the first gap means rx[1] always gets a lacing
                        // when there are at least two positions, and rx[0] never does.
                        double xxx = 600.0;
                        if (rx.Count >= 2)
                            xxx -= Math.Abs(rx[1] - rx[0]);
                        
                        for (int j = 1; j < rx.Count; j++)
                        {
                            xxx += Math.Abs(rx[j] - rx[j - 1]);
                            if (xxx.IsLessThanEqualTo(600.0))
                            {
                                if ((j != rx.Count - 1 && (xxx + Math.Abs(rx[j + 1] - rx[j])).IsGreaterThan(600.0))
                                    || (j == rx.Count - 1 && xxx.IsAlmostEqualTo(600.0)))
                                {
                                    // The lacing sits on the larger-x side of the vertical bar at
                                    // rx[j], offset by half the RebarV_3a diameter plus half the
                                    // lacing diameter.
                                    double xx = rx[j] + this.RebarV_3a_Diameter_Right / 2.0 + this.Lacing_3La_Diameter_Right / 2.0;
                                    double zz = item.Min.Z + item.Diameter / 2.0 + this.Lacing_3La_Diameter_Right / 2.0;
                                    Items.Add(new BeePCChildEnt_Lacing(this, new XYZ(xx, yyy + this.Lacing_3La_Diameter_Right*2.5, zz), new XYZ(xx, yy - this.Lacing_3La_Diameter_Right * 2.5, zz), this.Lacing_3La_Diameter_Right, this.Lacing_3La_HookLength_Right));
                                    // Resetting xxx measures the next stretch from this lacing.
                                    // With rx 1000, 800, 500, 300 there is a lacing at 800; then
                                    // 300, then 500 < 600 at the last position, so no more are
                                    // placed.
                                    xxx = 0.0;
                                }
                            }
                        }
                        // Resetting length makes the next row's distance count from this hoop
                        // rather than from the start of the list.
                        length = 0.0;
                    }

                }
            }
            
            return Items;
        }

        /// <summary>
        /// 剪力撑集合-右侧-类型2-LaL
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Lacing> GetLacings_2LaL_Right()
        {
            // The hoop set is the 2GbL hoops, then the bottom 2GdL hoops, then the 2GdL hoops.
            // Each hoop gets a lacing at every sleeve gap.
            List<IBeePCChild_Hooping_Wall> hoopingbls = GetHoopingHs_2GbL_Right().ToList();

       
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingalbs = GetHoopingHs_2GdL_Bottom_Right();
            hoopingbls.AddRange(hoopingalbs);
            IEnumerable<IBeePCChild_Hooping_Wall> hoopingals = GetHoopingHs_2GdL_Right();
            hoopingbls.AddRange(hoopingals);

            // GetHoopingHs_2GaL_Right writes 500 into the shared ID seed, which is why this method
            // sets its own seed only after that call.
            List<IBeePCChild_Hooping_Wall> hoopingas = GetHoopingHs_2GaL_Right().ToList();
            List<IBeePCChild_Sleeve> sleeves = GetSleeves_Right().ToList();
            BeePCChildEnt_Base_HaveID.IDCreator = 600;
            List<BeePCChildEnt_Lacing> Items = new List<BeePCChildEnt_Lacing>();
            if (Width_Right.IsAlmostEqualTo(0.0))
                return Items;
            double yyy = this.Cube.YLength_Start
                + this.RebarV_R2ZaL_Distance_ToEdgeY
                - this.HoopingH_DistanceToCenter_Right
                - this.Hooping_Diameter_Right / 2.0 - this.Lacing_2LaL_Diameter_Right / 2.0;
            double yy =
                this.Cube.YLength_End - this.RebarV_R2ZaL_Distance_ToEdgeY
                + this.HoopingH_DistanceToCenter_Right
                + this.Hooping_Diameter_Right / 2.0 + this.Lacing_2LaL_Diameter_Right / 2.0;
            foreach (IBeePCChild_Hooping_Wall item in hoopingbls)
            {
                for (int i = 0; i < this.RebarV_2ZaL_Count_Right - 1; i++)
                {
                    // x is offset from the sleeve origin toward larger x by half the 2ZaL bar
                    // diameter, not the sleeve diameter, plus half the lacing diameter.
                    double xx = sleeves[i].Origin.X + this.RebarV_2ZaL_Diameter_Right / 2.0 + this.Lacing_2LaL_Diameter_Right / 2.0;
                    double zz = item.Min.Z + (item.Diameter / 2.0 + this.Lacing_2LaL_Diameter_Right / 2.0);
                    BeePCChildEnt_Lacing lacing = new BeePCChildEnt_Lacing(this, new XYZ(xx, yyy + this.Lacing_2LaL_Diameter_Right * 2.5, zz), new XYZ(xx, yy - this.Lacing_2LaL_Diameter_Right * 2.5, zz), this.Lacing_2LaL_Diameter_Right, this.Lacing_2LaL_HookLength_Right);
                    // The lacing at the first sleeve (i = 0) is dropped only when both 2ZbL and
                    // the 3a edge bars are hidden. In that case it is dropped on a bottom 2GdL
                    // hoop, or on a 2GdL hoop when HoopingH_2GdL_IsOut_Right is 0. All other
                    // lacings are kept.
                    if ((!hoopingalbs.Contains(item) && (!hoopingals.Contains(item) || this.HoopingH_2GdL_IsOut_Right != 0))
                        || (this.RebarV_2ZbL_IsVisible_Right != 0 || this.RebarV_3a_Edge_IsVisible_Right != 0 || i != 0))
                        Items.Add(lacing);
                }
            }
            // When AseismaticLevel_IsVisible_2LbR is 1, each 2GaL hoop also gets a lacing at the
            // second sleeve. This needs at least two sleeves.
            if (this.AseismaticLevel_IsVisible_2LbR == 1)
            {
                foreach (IBeePCChild_Hooping_Wall item in hoopingas)
                {
                    double xx = sleeves[1].Origin.X + this.RebarV_2ZaL_Diameter_Right / 2.0 + this.Lacing_2LaL_Diameter_Right / 2.0;
                    double zz = item.Min.Z + item.Diameter / 2.0 + this.Lacing_2LaL_Diameter_Right / 2.0;
                    Items.Add(new BeePCChildEnt_Lacing(this, new XYZ(xx, yyy + this.Lacing_2LaL_Diameter_Right * 2.5, zz), new XYZ(xx, yy - this.Lacing_2LaL_Diameter_Right * 2.5, zz), this.Lacing_2LaL_Diameter_Right, this.Lacing_2LaL_HookLength_Right));
                }
            }
     
            return Items;
        }


        /// <summary>
        /// 水平钢筋集合-堂心梁下折角
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar> GetRebarHs_3g()
        {
            // Joins left, right and center bars using the default type 0, which keeps both faces.
            List<IBeePCChild_Rebar> Items = new List<IBeePCChild_Rebar>();
            Items.AddRange(GetRebarHs_3g_Left());
            Items.AddRange(GetRebarHs_3g_Right());
            Items.AddRange(GetRebarHs_3g_Center());
            return Items;
        }
        /// <summary>
        /// 水平钢筋集合-堂心梁下折角-左侧
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar> GetRebarHs_3g_Left(int type = 0) 
        {
            // type selects the faces: 1 keeps only the start-face bars at yy, 2 only the end-face
            // bars at yy2, and any other value keeps both.
            BeePCChildEnt_Base_HaveID.IDCreator = 650;
            List<BeePCChildEnt_Rebar> Items = new List<BeePCChildEnt_Rebar>();
            if (Hole_X1.IsAlmostEqualTo(0.0))
                return Items;

            // resttop is the band of hole height left after the top offset 3gb1 below the beam and
            // the bottom offset 3gb2 above the hole bottom.
            double resttop = this.Hole_Height_Left - this.RebarH_3gb1_Left - this.RebarH_3gb2_Left;
            double count = Math.Floor(resttop / this.RebarH_3g_Space_Left);
            double top = resttop - count * RebarH_3g_Space_Left;
            // Example: resttop 1000, space 300 gives count 3 with 100 left over. The code then
            // uses count 2 and top 200, giving bars at 0, -300, -600, -800 and -1000 from zz1,
            // with gaps of 300, 300, 200 and 200.
            if (!top.IsAlmostEqualTo(0.0))
            {
                count--;
                // A band shorter than one space has none to drop (count -1): the gap is one full
                // space, so the bar below lands on the band top.
                top = count < 0 ? this.RebarH_3g_Space_Left : (top + this.RebarH_3g_Space_Left) / 2.0;
            }
            // Each face bar sits inside the cover and the vertical hoop, with its center half a
            // bar diameter further in.
            double yy = this.Cube.YLength_Start + this.Protect_Thickness + this.HoopingV_1G_Diameter + this.RebarH_3gLeft_Diameter / 2.0;
            double yy2 = this.Cube.YLength_End - this.Protect_Thickness - this.HoopingV_1G_Diameter - this.RebarH_3gLeft_Diameter / 2.0;
            // The bar spans the hole, from the end of the left pier to Hole_X1 beyond it, and
            // extends past each side by its out-length.
            double xx1 = this.Width_Left - this.RebarH_3gLeft_OutLength_Left;
            double xx2 = this.Width_Left + this.Hole_X1 + this.RebarH_3gLeft_OutLength_Right;
            // zz1 is the top bar, 3gb1 below the beam bottom.
            double zz1 = this.Cube.ZLength_End - this.BeamHeight - this.RebarH_3gb1_Left;
            // The loop places count + 1 bars at full spacing downward from zz1; a negative count
            // places none.
            for (int i = 0; i <= count; i++)
            {
                double zz2 = zz1 - i * RebarH_3g_Space_Left;
                if (type != 2)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gLeft_Diameter, new XYZ(xx1, yy, zz2), new XYZ(xx2, yy, zz2), false, false));
                }
                if (type != 1)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gLeft_Diameter, new XYZ(xx1, yy2, zz2), new XYZ(xx2, yy2, zz2), false, false));
                }
            }

            // When the band did not divide evenly, one bar sits top below the last regular bar,
            // splitting the leftover plus one space into two equal gaps.
            if (!top.IsAlmostEqualTo(0.0))
            {
                double zz2 = zz1 - count * RebarH_3g_Space_Left - top;
                if (type != 2)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gLeft_Diameter, new XYZ(xx1, yy, zz2), new XYZ(xx2, yy, zz2), false, false));
                }
                if (type != 1)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gLeft_Diameter, new XYZ(xx1, yy2, zz2), new XYZ(xx2, yy2, zz2), false, false));
                }
            }

            // The bottom bar at hole bottom + 3gb2 equals zz1 - resttop. It is added only for an
            // uneven band, because with an exact fit, such as resttop 900 and space 300, the last
            // regular bar already lands there.
            if (!top.IsAlmostEqualTo(0.0))
            {
                double zz2 = this.Cube.ZLength_End - this.BeamHeight - this.Hole_Height_Left + this.RebarH_3gb2_Left;
                if (type != 2)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gLeft_Diameter, new XYZ(xx1, yy, zz2), new XYZ(xx2, yy, zz2), false, false));
                }
                if (type != 1)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gLeft_Diameter, new XYZ(xx1, yy2, zz2), new XYZ(xx2, yy2, zz2), false, false));
                }
            }
            return Items;
        }
        /// <summary>
        /// 水平钢筋集合-堂心梁下折角-右侧
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Rebar> GetRebarHs_3g_Right(int type = 0)
        {
            // Mirrors the left-side method using the right-hand hole and parameters, with the same
            // type rule and band split.
            BeePCChildEnt_Base_HaveID.IDCreator = 700;
            List<BeePCChildEnt_Rebar> Items = new List<BeePCChildEnt_Rebar>();
            // No hole on the right (Hole_X2 near zero) means no bars.
            if (Hole_X2.IsAlmostEqualTo(0.0))
                return Items;

            double resttop = this.Hole_Height_Right - this.RebarH_3gb1_Right - this.RebarH_3gb2_Right;
            double count = Math.Floor(resttop / this.RebarH_3g_Space_Right);
            double top = resttop - count * RebarH_3g_Space_Right;
            if (!top.IsAlmostEqualTo(0.0))
            {
                count--;
                // Example: resttop 200, space 300 gives count 0 and top 200, so count becomes -1
                // and top 300. The loop places nothing, the middle bar lands at zz1, and the
                // bottom bar lands at zz1 - 200.
                top = count < 0 ? this.RebarH_3g_Space_Right : (top + this.RebarH_3g_Space_Right) / 2.0;
            }
            double yy = this.Cube.YLength_Start + this.Protect_Thickness + this.HoopingV_1G_Diameter + this.RebarH_3gRight_Diameter / 2.0;
            double yy2 = this.Cube.YLength_End - this.Protect_Thickness - this.HoopingV_1G_Diameter - this.RebarH_3gRight_Diameter / 2.0;
            // The bar spans the hole, which ends where the right pier begins (Width_Wall -
            // Width_Right) and is Hole_X2 wide, and extends past each side by its out-length.
            double xx1 = this.Width_Wall - this.Width_Right - this.Hole_X2 - this.RebarH_3gRight_OutLength_Left;
            double xx2 = this.Width_Wall - this.Width_Right + this.RebarH_3gRight_OutLength_Right;
            double zz1 = this.Cube.ZLength_End - this.BeamHeight - this.RebarH_3gb1_Right;
            for (int i = 0; i <= count; i++)
            {
                double zz2 = zz1 - i * RebarH_3g_Space_Right;
                if (type != 2)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gRight_Diameter, new XYZ(xx1, yy, zz2), new XYZ(xx2, yy, zz2), false, false));
                }
                if (type != 1)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gRight_Diameter, new XYZ(xx1, yy2, zz2), new XYZ(xx2, yy2, zz2), false, false));
                }
            }

            if (!top.IsAlmostEqualTo(0.0))
            {
                double zz2 = zz1 - count * RebarH_3g_Space_Right - top;
                if (type != 2)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gRight_Diameter, new XYZ(xx1, yy, zz2), new XYZ(xx2, yy, zz2), false, false));
                }
                if (type != 1)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gRight_Diameter, new XYZ(xx1, yy2, zz2), new XYZ(xx2, yy2, zz2), false, false));
                }
            }

            if (!top.IsAlmostEqualTo(0.0))
            {
                // As on the left, this bottom bar equals zz1 - resttop and is needed only when the
                // band does not divide evenly.
                double zz2 = this.Cube.ZLength_End - this.BeamHeight - this.Hole_Height_Right + this.RebarH_3gb2_Right;
                if (type != 2)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gRight_Diameter, new XYZ(xx1, yy, zz2), new XYZ(xx2, yy, zz2), false, false));
                }
                if (type != 1)
                {
                    Items.Add(new BeePCChildEnt_Rebar(this, this.RebarH_3gRight_Diameter, new XYZ(xx1, yy2, zz2), new XYZ(xx2, yy2, zz2), false, false));
                }
            }
            return Items;
        }
    }
}

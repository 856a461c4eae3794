/*
 * Builds the parametric geometry of a door-opening exterior wall panel with a lintel beam over the
 * opening: the panel's bounding cube, its outer board, up to two holes, and the beam's bottom
 * bars, side (lumbar) bars, vertical stirrups and tie bars. Every placement is computed from the
 * cube's X, Y and Z limits and the panel's width, beam height and rebar parameters, so all results
 * follow the current parameter values at the time of the call. Getter methods reset the shared
 * static ID counter before creating children, so call order decides the IDs assigned. Tie bars are
 * placed last, from the stirrups and lumbar bars that the other methods return.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using static BeePC_ResourceLibrary.CommonLibrary.CommonExpand;

namespace BeePC_Model.ParamModel
{
    public partial class ExteriorWallFamilySymbolEnt_Door : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_Door
    {
        /// <summary>
        /// 钢筋参数-底筋0距边距离
        /// </summary>
        public double Rebar_Bottom_0ToEdge
        {
            // Reads the value stored under the matching property key and casts it to double; the
            // setter writes back through SetValue under the same key.
            get { return (double)GetValue(Rebar_Bottom_0ToEdgeProperty); }
            set { SetValue(Rebar_Bottom_0ToEdgeProperty, value); }
        }

        /// <summary>
        /// 钢筋参数-腰筋第0行距顶部距离
        /// </summary>
        public double Rebar_Lumbar_Distance_Row0ToTop
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row0ToTopProperty); }
            set { SetValue(Rebar_Lumbar_Distance_Row0ToTopProperty, value); }
        }

        /// <summary>
        /// 腰筋间距01
        /// </summary>
        public double Rebar_Lumbar_Distance_Row1To0
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row1To0Property); }
            set { SetValue(Rebar_Lumbar_Distance_Row1To0Property, value); }
        }

        /// <summary>
        /// 腰筋间距12
        /// </summary>
        public double Rebar_Lumbar_Distance_Row2To1
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row2To1Property); }
            set { SetValue(Rebar_Lumbar_Distance_Row2To1Property, value); }
        }

        /// <summary>
        /// 腰筋间距23
        /// </summary>
        public double Rebar_Lumbar_Distance_Row3To2
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row3To2Property); }
            set { SetValue(Rebar_Lumbar_Distance_Row3To2Property, value); }
        }

        /// <summary>
        /// 腰筋间距34
        /// </summary>
        public double Rebar_Lumbar_Distance_Row4To3
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row4To3Property); }
            set { SetValue(Rebar_Lumbar_Distance_Row4To3Property, value); }
        }

        /// <summary>
        /// 腰筋间距45
        /// </summary>
        public double Rebar_Lumbar_Distance_Row5To4
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row5To4Property); }
            set { SetValue(Rebar_Lumbar_Distance_Row5To4Property, value); }
        }

        /// <summary>
        /// 腰筋间距56
        /// </summary>
        public double Rebar_Lumbar_Distance_Row6To5
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row6To5Property); }
            set { SetValue(Rebar_Lumbar_Distance_Row6To5Property, value); }
        }

        /// <summary>
        /// 腰筋间距67
        /// </summary>
        public double Rebar_Lumbar_Distance_Row7To6
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row7To6Property); }
            set { SetValue(Rebar_Lumbar_Distance_Row7To6Property, value); }
        }

        /// <summary>
        /// 腰筋排数
        /// </summary>
        public int Rebar_Lumbar_RowCount
        {
            // Row count is stored and cast as int, unlike the surrounding double-valued distances.
            get { return (int)GetValue(Rebar_Lumbar_RowCountProperty); }
            set { SetValue(Rebar_Lumbar_RowCountProperty, value); }
        }

        /// <summary>
        /// 腰筋位置
        /// </summary>
        public double Rebar_Lumbar_Distance_Row0ToEdge
        {
            get { return (double)GetValue(Rebar_Lumbar_Distance_Row0ToEdgeProperty); }
            set { SetValue(Rebar_Lumbar_Distance_Row0ToEdgeProperty, value); }
        }

        /// <summary>
        /// 底筋排数
        /// </summary>
        public int Rebar_Bottom_RowCount
        {
            get { return (int)GetValue(Rebar_Bottom_RowCountProperty); }
            set { SetValue(Rebar_Bottom_RowCountProperty, value); }
        }

        /// <summary>
        /// 底筋距底
        /// </summary>
        public double Rebar_Bottom_Distance_Row0ToBottom
        {
            get { return (double)GetValue(Rebar_Bottom_Distance_Row0ToBottomProperty); }
            set { SetValue(Rebar_Bottom_Distance_Row0ToBottomProperty, value); }
        }

        /// <summary>
        /// 底筋高差01
        /// </summary>
        public double Rebar_Bottom_RowDistance1To0
        {
            get { return (double)GetValue(Rebar_Bottom_RowDistance1To0Property); }
            set { SetValue(Rebar_Bottom_RowDistance1To0Property, value); }
        }

        /// <summary>
        /// 底筋高差12
        /// </summary>
        public double Rebar_Bottom_RowDistance2To1
        {
            get { return (double)GetValue(Rebar_Bottom_RowDistance2To1Property); }
            set { SetValue(Rebar_Bottom_RowDistance2To1Property, value); }
        }

        /// <summary>
        /// 箍筋（1G）中心距墙面距离：保护层加半个箍筋直径
        /// </summary>
        public double Hooping_Distance_Bottom
        {
            // Derived rather than stored, so it follows the stirrup diameter and cover; for
            // example a diameter of 8 with a cover of 20 gives 4 + 20 = 24.
            get { return HoopingV_1G_Diameter / 2.0 + Protect_Thickness; }
        }

        /// <summary>
        /// 底筋外出长度-左边：第一根底筋的伸出长度，有弯钩时加 3 倍直径（同腰筋外出长度）
        /// </summary>
        public double Rebar_Bottom_OutLength_Left
        {
            get
            {
                // With no bottom rows the outstand is 0; when a row exists, its first bar must
                // exist or the index below fails.
                if (Rebar_Bottom_Rows.Count == 0) return 0;
                var rebar = Rebar_Bottom_Rows[0].Reber_Bottoms[0];
                // Only the first bar of the first row is measured. A hook angle within 0.00328 of
                // zero counts as no hook; for example Left_Length 100 with a hooked bar of
                // diameter 10 gives 100 + 30 = 130, and 100 without a hook.
                return rebar.Left_Length + (!rebar.Left_Angle_Hook.IsAlmostEqualTo(0, 0.00328) ? 3 * rebar.Diameter : 0);
            }
        }

        /// <summary>
        /// 底筋外出长度-右边
        /// </summary>
        public double Rebar_Bottom_OutLength_Right
        {
            get
            {
                // Mirrors the left outstand using the same first bar's right length and right hook
                // angle.
                if (Rebar_Bottom_Rows.Count == 0) return 0;
                var rebar = Rebar_Bottom_Rows[0].Reber_Bottoms[0];
                return rebar.Right_Length + (!rebar.Right_Angle_Hook.IsAlmostEqualTo(0, 0.00328) ? 3 * rebar.Diameter : 0);
            }
        }

        /// <summary>
        /// Raises change notifications for the Selected_* anchorage and hook properties of the
        /// chosen bar groups (the same names as the beam), so the bound views re-read them.
        /// </summary>
        public void OnPropertyChanged_BeamRebar_Selected(bool isBottom = true, bool isLumbar = true, bool isYG1 = true)
        {
            // The fourteen suffixes are joined as "Selected_" + group + "Rebars_" + suffix, for
            // example Selected_BottomRebars_HookLengths_Left.
            string[] names =
            {
                "AnchorageTypeNames_Left", "AnchorageTypeNames_Right", "AnchorageTypeName_Left", "AnchorageTypeName_Right",
                "AnchorageOutLengthModes_Left", "AnchorageOutLengthModes_Right", "AnchorageOutLengthMode_Left", "AnchorageOutLengthMode_Right",
                "IsNeedSetHookLength_Left", "IsNeedSetHookLength_Right", "HookLengths_Left", "HookLengths_Right",
                "HookLengthMode_Left", "HookLengthMode_Right"
            };
            // An unselected group becomes null and is skipped, so each selected group raises all
            // fourteen notifications, at most 42 in total.
            foreach (string group in new[] { isBottom ? "Bottom" : null, isLumbar ? "Lumbar" : null, isYG1 ? "YG1" : null })
            {
                if (group == null)
                    continue;
                foreach (string name in names)
                    base.OnPropertyChanged("Selected_" + group + "Rebars_" + name);
            }
        }

        /// <summary>
        /// A new cube is built on every read, so the methods below that read Cube several times
        /// rebuild it from the current values each time. Y runs symmetrically from -Thickness/2 to
        /// Thickness/2, and the Z and X extension values widen it by the floor and height
        /// adjustment above, the Qikou depth below and the outer leaf on each side.
        /// </summary>
        public override BeePCCube Cube =>
            new BeePCCube(0, -Thickness / 2, -Height_Floor + Pedestal_Thickness, Width_Wall, Thickness / 2, -Floor_Thickness - Height_Modify)
            {
                ZPositive = Floor_Thickness + Height_Modify,
                ZNegative = Qikou_HeightDown,
                XNegative = Outerleaf_OutLeft,
                XPositive = Outerleaf_OutRight
            };

        /// <summary>
        /// Copies the insulation, outer-leaf and Qikou parameters onto a new board child bound to
        /// this host.
        /// </summary>
        public IBeePCChild_ExteriorWallBoard GetExteriorWallBoard()
        {
            return new BeePCChild_ExteriorWallBoard(this)
            {
                KeepWarm_OutLeft = KeepWarm_OutLeft,
                KeepWarm_OutRight = KeepWarm_OutRight,
                KeepWarm_OutUp = KeepWarm_OutUp,
                KeepWarm_OutDown = KeepWarm_OutDown,
                KeepWarm_Thickness = KeepWarm_Thickness,
                Outerleaf_OutLeft = Outerleaf_OutLeft,
                Outerleaf_OutRight = Outerleaf_OutRight,
                Outerleaf_OutUp = Outerleaf_OutUp,
                Outerleaf_OutDown = Outerleaf_OutDown,
                Outerleaf_Thickness = Outerleaf_Thickness,
                Qikou_Downa = Qikou_Downa,
                Qikou_Downb = Qikou_Downb,
                Qikou_Upa = Qikou_Upa,
                Qikou_Upb = Qikou_Upb,
                Qikou_HeightUp = Qikou_HeightUp,
                Qikou_HeightDown = Qikou_HeightDown
            };
        }

        /// <summary>
        /// Returns zero, one or two holes. A side whose hole width is within 0.00328 of zero gets
        /// no hole.
        /// </summary>
        public IEnumerable<IBeePCChild_Hole> GetHoles()
        {
            List<BeePCChildEnt_Hole> holes = new List<BeePCChildEnt_Hole>();

            if (!Hole_Width_Left.IsAlmostEqualTo(0, 0.00328))
            {
                // The left hole starts Width_Left + Hole_X1 from the cube's X start, spans the
                // full Y thickness, and rises from Hole_Location_Left above the cube bottom to the
                // underside of the beam at ZLength_End - BeamHeight.
                holes.Add(new BeePCChildEnt_Hole(this,
                    new XYZ(Cube.XLength_Start + Width_Left + Hole_X1, Cube.YLength_Start, Cube.ZLength_Start + Hole_Location_Left),
                    new XYZ(Cube.XLength_Start + Width_Left + Hole_X1 + Hole_Width_Left, Cube.YLength_End, Cube.ZLength_End - BeamHeight)));
            }

            if (!Hole_Width_Right.IsAlmostEqualTo(0, 0.00328))
            {
                // The right hole mirrors the left, measured inward from the cube's X end by
                // Width_Right + Hole_X2, with its own width and location.
                holes.Add(new BeePCChildEnt_Hole(this,
                    new XYZ(Cube.XLength_End - Width_Right - Hole_X2 - Hole_Width_Right, Cube.YLength_Start, Cube.ZLength_Start + Hole_Location_Right),
                    new XYZ(Cube.XLength_End - Width_Right - Hole_X2, Cube.YLength_End, Cube.ZLength_End - BeamHeight)));
            }

            return holes;
        }

        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebarHs_1Za()
        {
            // IDCreator is a static counter, so setting it here restarts numbering at 0 for the
            // bottom bars.
            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            List<IBeePCChild_Rebar_Beam> rebars = new List<IBeePCChild_Rebar_Beam>();
            rebars.AddRange(GetRebars_Bottoms());
            return rebars;
        }

        public IEnumerable<IBeePCChild_Rebar_Beam> GetRebarHs_1Zb()
        {
            // Lumbar-bar numbering restarts at 50 instead of 0.
            BeePCChildEnt_Base_HaveID.IDCreator = 50;
            List<IBeePCChild_Rebar_Beam> rebars = new List<IBeePCChild_Rebar_Beam>();
            rebars.AddRange(GetRebars_Lumbars());
            return rebars;
        }

        /// <summary>
        /// Concatenates left, centre and right stirrups in that order. Each of those methods resets
        /// IDCreator to 0 itself.
        /// </summary>
        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            List<IBeePCChild_Hooping_Wall> hooping = new List<IBeePCChild_Hooping_Wall>();
            hooping.AddRange(GetHoopingVs_1G_Left());
            hooping.AddRange(GetHoopingVs_1G_Center());
            hooping.AddRange(GetHoopingVs_1G_Right());
            return hooping;
        }

        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G_Left()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            List<BeePCChildEnt_Hooping_Wall> hooping = new List<BeePCChildEnt_Hooping_Wall>();

            // Every stirrup runs from HoopingV_1G_Distance_ToBottom above the beam underside to
            // HoopingV_1G_b2 above the cube top. In Y it is inset from both faces by cover plus
            // half its diameter, so it sits Hooping_Distance_Bottom from each face.
            double fromZ = Cube.ZLength_End - BeamHeight + HoopingV_1G_Distance_ToBottom;
            double toZ = Cube.ZLength_End + HoopingV_1G_b2;
            double fromY = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter / 2;
            double toY = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter / 2;

            // Left stirrups are created only when the flag equals exactly 1.
            if (HoopingV_1G_Left_IsVisible == 1)
            {
                // Counting i downward lists the stirrups from left to right: with Width_Left 600,
                // edge distance 50, spacing 100 and count 3, X is 350, 450 and 550.
                for (int i = HoopingV_1G_Left_Count - 1; i >= 0; i--)
                {
                    double fromX = Width_Left - HoopingV_1G_Left_Distance_ToEdge - i * HoopingV_1G_Left_Space;
                    // The hook length is taken as 2.5 times the stirrup diameter, the same as for
                    // the centre and right stirrups.
                    hooping.Add(new BeePCChildEnt_Hooping_Wall(this, HoopingV_1G_Diameter, HoopingV_1G_Diameter * 2.5,
                        new XYZ(fromX, fromY, fromZ), new XYZ(fromX, toY, toZ), 1, 1, 0));
                }
            }

            return hooping;
        }

        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G_Center()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            List<BeePCChildEnt_Hooping_Wall> hooping = new List<BeePCChildEnt_Hooping_Wall>();

            // The free run between the side zones, less end offsets a1 and a2, is the span filled
            // at HoopingV_1G_Space spacing.
            double oriAreaX = Width_Wall - Width_Left - Width_Right - HoopingV_1G_a1 - HoopingV_1G_a2;
            double centerCount = Math.Floor(oriAreaX / HoopingV_1G_Space);
            double leftX = oriAreaX - centerCount * HoopingV_1G_Space;
            // A remainder that is not a whole spacing is merged with the last full spacing and
            // halved. For example, a run of 1000 at spacing 300 gives 3 spacings with 100 left
            // over, becoming 2 spacings and a half-gap of 200. Offsets from the first stirrup are
            // then 0, 300, 600, 800 and 1000.
            if (!leftX.IsAlmostEqualTo(0, 0.00328))
            {
                if (centerCount > 0)
                {
                    centerCount -= 1;
                    leftX = (leftX + HoopingV_1G_Space) / 2;
                }
                else
                {
                    // If the run is shorter than one spacing, no middle stirrup is added, and only
                    // the first and the closing stirrup remain.
                    leftX = 0;
                }
            }
            else if (centerCount > 0)
            {
                // An exact fit such as 900 at 300 loses one spacing here because the closing
                // stirrup below supplies the last position: 0, 300, 600 and 900.
                centerCount -= 1;
            }

            double fromZ = Cube.ZLength_End - BeamHeight + HoopingV_1G_Distance_ToBottom;
            double toZ = Cube.ZLength_End + HoopingV_1G_b2;
            double fromY = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter / 2;
            double toY = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter / 2;

            // The inclusive bound places centerCount + 1 stirrups, starting at Width_Left + a1.
            for (int i = 0; i <= centerCount; i++)
            {
                double fromX = Width_Left + HoopingV_1G_a1 + i * HoopingV_1G_Space;
                hooping.Add(new BeePCChildEnt_Hooping_Wall(this, HoopingV_1G_Diameter, HoopingV_1G_Diameter * 2.5,
                    new XYZ(fromX, fromY, fromZ), new XYZ(fromX, toY, toZ), 1, 1, 0));
            }

            if (!leftX.IsAlmostEqualTo(0, 0.00328))
            {
                // The extra stirrup sits leftX before the closing one, splitting the remainder
                // into two equal gaps.
                double fromX = Cube.XLength_End - Width_Right - HoopingV_1G_a2 - leftX;
                hooping.Add(new BeePCChildEnt_Hooping_Wall(this, HoopingV_1G_Diameter, HoopingV_1G_Diameter * 2.5,
                    new XYZ(fromX, fromY, fromZ), new XYZ(fromX, toY, toZ), 1, 1, 0));
            }
            // A closing stirrup is always placed at the run end, a2 in from the right zone.
            double xx = Cube.XLength_End - Width_Right - HoopingV_1G_a2;
            hooping.Add(new BeePCChildEnt_Hooping_Wall(this, HoopingV_1G_Diameter, HoopingV_1G_Diameter * 2.5,
                    new XYZ(xx, fromY, fromZ), new XYZ(xx, toY, toZ), 1, 1, 0));

            return hooping;
        }

        public IEnumerable<IBeePCChild_Hooping_Wall> GetHoopingVs_1G_Right()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            List<BeePCChildEnt_Hooping_Wall> hooping = new List<BeePCChildEnt_Hooping_Wall>();

            double fromZ = Cube.ZLength_End - BeamHeight + HoopingV_1G_Distance_ToBottom;
            double toZ = Cube.ZLength_End + HoopingV_1G_b2;
            double fromY = Cube.YLength_Start + Protect_Thickness + HoopingV_1G_Diameter / 2;
            double toY = Cube.YLength_End - Protect_Thickness - HoopingV_1G_Diameter / 2;

            if (HoopingV_1G_Right_IsVisible == 1)
            {
                for (int i = 0; i < HoopingV_1G_Right_Count; i++)
                {
                    // Right stirrups go rightward from the right zone's start at the cube end
                    // minus Width_Right, offset by the edge distance and i spacings.
                    double fromX = Cube.XLength_End - Width_Right + HoopingV_1G_Right_Distance_ToEdge + i * HoopingV_1G_Right_Space;
                    hooping.Add(new BeePCChildEnt_Hooping_Wall(this, HoopingV_1G_Diameter, HoopingV_1G_Diameter * 2.5,
                        new XYZ(fromX, fromY, fromZ), new XYZ(fromX, toY, toZ), 1, 1, 0));
                }
            }

            return hooping;
        }

        public IEnumerable<IBeePCChild_Lacing> GetLacings_1L()
        {
            List<BeePCChildEnt_Lacing> lacings = new List<BeePCChildEnt_Lacing>();

            // Stirrups and lumbar bars are generated first, because both calls reset IDCreator.
            // The reset that follows lets the tie bars number from 0.
            IEnumerable<IBeePCChild_Hooping_Wall> hooping = GetHoopingVs_1G();
            List<IBeePCChild_Rebar_Beam> rebarBottom = GetRebarHs_1Zb().ToList();

            BeePCChildEnt_Base_HaveID.IDCreator = 0;
            /* 第一排的两使用双排拉结筋 */
            foreach (IBeePCChild_Hooping_Wall parentLine in hooping)
            {
                // Each tie sits just left of its stirrup, half a stirrup diameter plus half a tie
                // diameter from the stirrup's minimum X. In Y it spans between the first lumbar
                // bar's inner edges, inset by two tie diameters, so the first lumbar row must hold
                // at least one bar.
                double xx = parentLine.Min.X - parentLine.Diameter / 2 - Lacing_1L_Diameter / 2;
                // The first tie level is Rebar_Lumbar_Distance_Row0ToTop below the cube top,
                // raised by two tie diameters.
                double z = Cube.ZLength_End - Rebar_Lumbar_Distance_Row0ToTop + 2 * Lacing_1L_Diameter;
                lacings.Add(new BeePCChildEnt_Lacing((IBeePCHost)this,
                    new XYZ(xx, -Thickness / 2 + Rebar_Bottom_0ToEdge - Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter / 2 + 2 * Lacing_1L_Diameter, z),
                    new XYZ(xx, Thickness / 2 - Rebar_Bottom_0ToEdge + Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter / 2 - 2 * Lacing_1L_Diameter, z),
                    Lacing_1L_Diameter, Lacing_1L_HookLength, 0));
            }

            int rebarCount = rebarBottom.Count;
            // Integer division means at least 6 lumbar bars are needed; with 4 or 5 the count
            // halves to 2 and no extra levels are added.
            if (rebarCount / 2 > 2)
            {
                bool side = true;
                // Stepping i by two takes every other lumbar bar from index 2. Its start Z, plus
                // two tie diameters, sets a further tie level.
                for (int i = 2; i < rebarBottom.Count; i += 2)
                {
                    // side flips once per level and side2 flips once per stirrup. With 8 bars,
                    // level i=2 ties the 2nd, 4th and further even stirrups, i=4 ties the 1st, 3rd
                    // and further odd ones, and i=6 repeats the pattern of i=2, so the tie levels
                    // stagger.
                    side = !side;
                    bool side2 = side;
                    foreach (IBeePCChild_Hooping_Wall parentLine in hooping)
                    {
                        if (!side2)
                        {
                            side2 = !side2;
                            continue;
                        }
                        side2 = !side2;
                        double xx = parentLine.Min.X - parentLine.Diameter / 2 - Lacing_1L_Diameter / 2;
                        double z = rebarBottom[i].BeePCLine.XYZ1.Z + 2 * Lacing_1L_Diameter;
                        lacings.Add(new BeePCChildEnt_Lacing((IBeePCHost)this,
                            new XYZ(xx, -Thickness / 2 + Rebar_Bottom_0ToEdge - Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter / 2 + 2 * Lacing_1L_Diameter, z),
                            new XYZ(xx, Thickness / 2 - Rebar_Bottom_0ToEdge + Rebar_Lumbar_Rows[0].Reber_Lumbars[0].Diameter / 2 - 2 * Lacing_1L_Diameter, z),
                            Lacing_1L_Diameter, Lacing_1L_HookLength, 0));
                    }
                }
            }

            return lacings;
        }
    }
}

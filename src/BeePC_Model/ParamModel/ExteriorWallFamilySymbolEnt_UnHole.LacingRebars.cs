/*
 * Builds the child parts of an exterior wall unit without openings as part of a partial class: tie
 * bars (lacing), the outer-leaf rebar mesh, key slots at both ends, two structure-level markers,
 * and a split of the 3B vertical bars. The lacing builders do not compute bars themselves; they
 * place ties by reading bar lists from GetHorizontalRaber_3D/3C/3F_S and GetVerticalRaber_3A, so
 * those results fix where every tie goes. Each rebar builder first sets the static
 * BeePCChildEnt_Base_HaveID.IDCreator to its own base (350, 450, 600, 700) before creating
 * children. GetLacingRaber3La also writes the shared Brace3laRowCount and Brace3laColCount fields.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 外墙非洞口构件【3、4、5、6】
    /// </summary>
    public partial class ExteriorWallFamilySymbolEnt_UnHole : ExteriorWallFamilySymbolEnt, IBeePCHost_ExteriorWall_UnHole
    {
        /// <summary>
        /// 拉筋 3(La)
        /// </summary>
        public List<IBeePCChild_Lacing> GetLacingRaber3La()
        {
            // Seeds the static ID counter at 350 before any lacing child is created, so the IDs
            // for 3La start from this base.
            BeePCChildEnt_Base_HaveID.IDCreator = 350;
            // Both counters are reset here because the loop below only increments them; a second
            // call would otherwise keep adding to the old totals.
            Brace3laRowCount = 0;
            Brace3laColCount = 0;

            List<IBeePCChild_Lacing> results = new List<IBeePCChild_Lacing>();
            var lines333D = GetHorizontalRaber_3D();
            var backhole1 = GetVerticalRaber_3A();
            //特殊的插筋用于区分
            var first3D = lines333D[0];
            // Reading index 0 means GetHorizontalRaber_3D must return at least one bar, or an
            // ArgumentOutOfRangeException is thrown. The tie spans Y from the bar's outer face,
            // inset by twice the tie diameter, and lastY also adds Rebar_Diameter_3b.
            double firstY = first3D.Min.Y - Rebar_Diameter_3d / 2 + Rebar_Diameter_3La * 2;
            double lastY = first3D.Max.Y + Rebar_Diameter_3d / 2 + Rebar_Diameter_3b - Rebar_Diameter_3La * 2;
            double latestTopZ = 0;

            // Walks the 3D bars from the last index down to 0, deciding for each bar whether it
            // starts a new row of ties.
            for (int i = lines333D.Count - 1; i >= 0; i--)
            {
                bool isNewLine = false;
                // disZ is how far the bar's bottom lies below the level
                // -(TopDis1+TopDis2+Rebar_Dis_3d_top). A row is opened only when this distance
                // plus Rebar_Dis_3d exceeds the last row's value by more than 600. For example,
                // with latestTopZ=100 and Rebar_Dis_3d=200, a bar at disZ=550 gives 650 and opens
                // a row, while disZ=450 gives 550 and is skipped.
                double disZ = -(TopDis1 + TopDis2 + Rebar_Dis_3d_top) - lines333D[i].Min.Z;
                if (i == lines333D.Count - 1)
                {
                    //每一行的第一条线是一定可以画的
                    latestTopZ = disZ;
                    isNewLine = true;
                }
                else
                {
                    //从最远的一条开始往下找
                    if (disZ + Rebar_Dis_3d - latestTopZ > 600)
                    {
                        latestTopZ = disZ;
                        isNewLine = true;
                    }
                }
                if (isNewLine)
                {
                    Brace3laRowCount++;//行数加一
                    // The column scan restarts at DisLeft3C on every row, so each row picks its
                    // columns independently by the same rule.
                    double latestLeftX = DisLeft3C;
                    double currentZ = lines333D[i].Min.Z + Rebar_Diameter_3d / 2 + Rebar_Diameter_3La / 2;
                    for (int j = 0; j < backhole1.Count; j++)
                    {
                        // A tie goes beside a 3A bar once that bar's X plus Rebar_Dis_YAxis is
                        // more than 600 past the last chosen X. For example, from DisLeft3C=100
                        // with Rebar_Dis_YAxis=0, bars at 300 and 500 are passed over and a bar at
                        // 750 is chosen.
                        if (backhole1[j].BeePCLine.XYZ1.X + Rebar_Dis_YAxis - latestLeftX > 600)
                        {
                            // Columns are counted only while filling the first row, so
                            // Brace3laColCount reflects that row even if later rows differ.
                            if (Brace3laRowCount == 1)
                            {
                                Brace3laColCount++;//列数加一
                            }

                            latestLeftX = backhole1[j].BeePCLine.XYZ1.X;
                            // The tie sits just left of the 3A bar, offset by half of each
                            // diameter. Its Z, set above, rests on top of the 3D bar.
                            var currentX = backhole1[j].BeePCLine.XYZ1.X - Rebar_Diameter_3a / 2 - Rebar_Diameter_3La / 2;
                            XYZ p1 = new XYZ(currentX, firstY, currentZ);
                            XYZ p2 = new XYZ(currentX, lastY, currentZ);
                            // The fifth argument is five times the tie diameter, and the final
                            // flag is false for every 3La tie.
                            BeePCChildEnt_Lacing line = new BeePCChildEnt_Lacing(this, p1, p2, Rebar_Diameter_3La, Rebar_Diameter_3La * 5, false);
                            results.Add(line);
                        }
                    }
                }
            }
            return results;
        }
        /// <summary>
        /// 拉筋 3(Lc) 这个取值直接拷贝过来的
        /// </summary>
        public List<IBeePCChild_Lacing> GetLacingRaber3Lc()
        {
            // Seeds the static ID counter at 450 for the 3Lc ties.
            BeePCChildEnt_Base_HaveID.IDCreator = 450;
            List<IBeePCChild_Lacing> results = new List<IBeePCChild_Lacing>();
            var lines33C = GetHorizontalRaber_3C();
            var lines33F = GetHorizontalRaber_3F_S();
            var backhole1 = GetVerticalRaber_3A();

            // The Y span and base Z come from the first 3F_S bar, so that list must not be empty.
            // The span is inset by twice the tie diameter on both sides.
            var first3D = lines33F[0];
            double firstY = first3D.Min.Y - Rebar_Diameter_3e / 2 + Rebar_Diameter_3Lc * 2;
            double lastY = first3D.Max.Y + Rebar_Diameter_3e / 2 - Rebar_Diameter_3Lc * 2;
            double currentZ = Rebar_Diameter_3e / 2 + Rebar_Diameter_3Lc / 2;
            double latestLeftX = DisLeft3C;

            // The first tie is placed just left of the first 3C bar, using half of each diameter
            // as the offset.
            double lastX = lines33C[0].BeePCLine.XYZ1.X - Rebar_Diameter_3c / 2 - Rebar_Diameter_3Lc / 2;

            XYZ p1 = new XYZ(lastX, 0, first3D.Min.Z + currentZ);
            XYZ p2 = new XYZ(lastX, firstY, first3D.Min.Z + currentZ);
            XYZ p3 = new XYZ(lastX, lastY, first3D.Min.Z + currentZ);
            BeePCChildEnt_Lacing line1 = new BeePCChildEnt_Lacing(this, p2, p3, Rebar_Diameter_3Lc, Rebar_Diameter_3Lc * 5, false);
            results.Add(line1);

            p1 = new XYZ(lastX, 0, first3D.Min.Z + Rebar_Diameter_3e / 2 + Rebar_Diameter_3Lc / 2);
            XYZ p2_1 = new XYZ(lastX, firstY, p1.Z);
            XYZ p3_1 = new XYZ(lastX, lastY, p1.Z);
            // Starting from DisLeft3C, the scan places intermediate ties. For example, with
            // DisLeft3C=100 and 3A bars at 350 and 750, 750−100=650 is over 600, so the tie is
            // anchored at the previous bar, 350. A gap of exactly 600 anchors at the current bar.
            for (int j = 0; j < backhole1.Count; j++)
            {
                var currentX = backhole1[j].BeePCLine.XYZ1.X;
                if (currentX - latestLeftX > 600)
                {
                    // The anchor moves to the previous bar, so the next gap is measured from
                    // there, and the tie's X is that bar's X plus 27.
                    latestLeftX = backhole1[j - 1].BeePCLine.XYZ1.X;
                    var tempx = backhole1[j - 1].BeePCLine.XYZ1.X + 24 + 3;//多24整数倍这样会在边上留下约50的空间
                    p2_1 = new XYZ(tempx, p2_1.Y, p2_1.Z);
                    p3_1 = new XYZ(tempx, p3_1.Y, p3_1.Z);
                    BeePCChildEnt_Lacing line = new BeePCChildEnt_Lacing(this, p2_1, p3_1, Rebar_Diameter_3Lc, Rebar_Diameter_3Lc * 5, false);
                    results.Add(line);
                }
                else if (currentX - latestLeftX == 600)
                {
                    //避免构造特殊墙时顶头
                    latestLeftX = backhole1[j].BeePCLine.XYZ1.X;
                    var tempx = backhole1[j].BeePCLine.XYZ1.X + 24 + 3;//多24整数倍这样会在边上留下约50的空间
                    p2_1 = new XYZ(tempx, p2_1.Y, p2_1.Z);
                    p3_1 = new XYZ(tempx, p3_1.Y, p3_1.Z);
                    BeePCChildEnt_Lacing line = new BeePCChildEnt_Lacing(this, p2_1, p3_1, Rebar_Diameter_3Lc, Rebar_Diameter_3Lc * 5, false);
                    results.Add(line);
                }
            }
            // Indexing [3] requires GetHorizontalRaber_3C to return at least four bars. The
            // closing tie sits just right of that bar and is the only one here created with the
            // flag true.
            var lastX2 = lines33C[3].BeePCLine.XYZ1.X + Rebar_Diameter_3c / 2 + Rebar_Diameter_3Lc / 2;

            XYZ p12 = new XYZ(lastX2, 0, first3D.Min.Z + currentZ);
            XYZ p22 = new XYZ(lastX2, firstY, first3D.Min.Z + currentZ);
            XYZ p32 = new XYZ(lastX2, lastY, first3D.Min.Z + currentZ);
            BeePCChildEnt_Lacing line2 = new BeePCChildEnt_Lacing(this, p22, p32, Rebar_Diameter_3Lc, Rebar_Diameter_3Lc * 5, true);
            results.Add(line2);

            return results;
        }
        /// <summary>
        /// 外叶墙 H
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafReabr_H()
        {
            // Seeds the static ID counter at 600 for the horizontal outer-leaf bars.
            BeePCChildEnt_Base_HaveID.IDCreator = 600;
            List<IBeePCChild_Rebar> list = new List<IBeePCChild_Rebar>();
            // The bars run across the outer leaf's full width, including its left and right
            // overhangs, minus the cover at each end.
            double LeftX = Cube.XLength_Start - Outerleaf_OutLeft + Outerleaf_ProtectThickness;
            double RightX = Cube.XLength_End + Outerleaf_OutRight - Outerleaf_ProtectThickness;
            // Y is set back by one full vertical diameter plus half a horizontal diameter, so the
            // horizontal layer lies inside the vertical bars.
            double YZ = Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness - Outerleaf_VDiameter - Outerleaf_HDiameter / 2;
            double ZH = Cube.ZLength_End + Outerleaf_OutUp - Qikou_HeightUp;
            double length = Outerleaf_a1;
            // Heights are measured downward from ZH. The run begins at Outerleaf_a1 and ends at
            // totallength, which is the leaf height adjusted by both Qikou heights and reduced by
            // Outerleaf_a2.
            double totallength = OuterleafHeight - Qikou_HeightUp + Qikou_HeightDown - Outerleaf_a2;
            while (length < totallength)
            {
                BeePCChildEnt_Rebar Rebar = null;
                if (length + Outerleaf_HSpace < totallength)
                {
                    Rebar = new BeePCChildEnt_Rebar(this, Outerleaf_HDiameter, new XYZ(LeftX, YZ, ZH - length), new XYZ(RightX, YZ, ZH - length));
                    length += Outerleaf_HSpace;
                }
                else
                {
                    // When a full step would reach the end, the step is undone and a bar is placed
                    // halfway between the last bar and the end. The added spacing then pushes
                    // length to or past totallength, which stops the loop.
                    length -= Outerleaf_HSpace;
                    var disLength = (totallength - length) / 2;
                    length += disLength;
                    Rebar = new BeePCChildEnt_Rebar(this, Outerleaf_HDiameter, new XYZ(LeftX, YZ, ZH - length), new XYZ(RightX, YZ, ZH - length));
                    length += Outerleaf_HSpace;
                }
                list.Add(Rebar);
            }
            // The end bar is always added; if a1 is already at or past totallength, it is the only
            // bar.
            list.Add(new BeePCChildEnt_Rebar(this, Outerleaf_HDiameter, new XYZ(LeftX, YZ, ZH - totallength), new XYZ(RightX, YZ, ZH - totallength)));
            return list;
        }
        /// <summary>
        /// 外叶墙 V
        /// </summary>
        public List<IBeePCChild_Rebar> GetOuterleafReabr_V()
        {
            // Seeds the static ID counter at 700 for the vertical outer-leaf bars.
            BeePCChildEnt_Base_HaveID.IDCreator = 700;
            List<IBeePCChild_Rebar> list = new List<IBeePCChild_Rebar>();
            double BottomZ = Cube.ZLength_Start - Outerleaf_OutDown - Qikou_HeightDown + Outerleaf_ProtectThickness;
            double TopZ = Cube.ZLength_End + Outerleaf_OutUp - Qikou_HeightUp - Outerleaf_ProtectThickness;
            // Y is half a vertical diameter inside the outer leaf face, so these bars form the
            // outer layer of the mesh.
            double YZ = Cube.YLength_End + KeepWarm_Thickness + Outerleaf_Thickness - Outerleaf_VDiameter / 2;
            double Left = Cube.XLength_Start - Outerleaf_OutLeft;
            double length = Outerleaf_b1;
            double totallength = OuterleafWidth - Outerleaf_b2;
            // Uses the same pattern as the horizontal bars, but along X from Left, between
            // Outerleaf_b1 and OuterleafWidth − Outerleaf_b2. Outerleaf_VSpace must be positive
            // for the loop to end.
            while (length < totallength)
            {
                BeePCChildEnt_Rebar Rebar = null;
                if (length + Outerleaf_VSpace < totallength)
                {
                    Rebar = new BeePCChildEnt_Rebar(this, Outerleaf_VDiameter, new XYZ(Left + length, YZ, BottomZ), new XYZ(Left + length, YZ, TopZ));
                    length += Outerleaf_VSpace;
                }
                else
                {
                    length -= Outerleaf_VSpace;
                    var disLength = (totallength - length) / 2;
                    length += disLength;
                    Rebar = new BeePCChildEnt_Rebar(this, Outerleaf_VDiameter, new XYZ(Left + length, YZ, BottomZ), new XYZ(Left + length, YZ, TopZ));
                    length += Outerleaf_VSpace;
                }
                list.Add(Rebar);
            }
            // This closing bar lies exactly at Left + totallength.
            list.Add(new BeePCChildEnt_Rebar(this, Outerleaf_VDiameter, new XYZ(Left + totallength, YZ, BottomZ), new XYZ(Left + totallength, YZ, TopZ)));
            return list;
        }

        /// <summary>
        /// 获取键槽
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_KeySlot> GetLeftKeySolts()
        {
            List<IBeePCChild_KeySlot> KeySlots = new List<IBeePCChild_KeySlot>();
            // Key slots are built only when IsKeySlot is 1; any other value returns an empty list.
            if (IsKeySlot == 1)
            {
                // T and B are opposite corners of the slot on the X=0 face. The slot is
                // KeySlotWidth wide, centred on Y=0, with its bottom FactBottomDis above the
                // pedestal top at −H+PedestalThickness.
                XYZ T = new XYZ(0, 0, -H + PedestalThickness) + XYZ.BasisY * KeySlotWidth / 2 + XYZ.BasisZ * FactBottomDis;
                XYZ B = T - XYZ.BasisY * KeySlotWidth + XYZ.BasisZ * KeySlotHeight;
                BeePCChildEnt_KeySlot Temp = new BeePCChildEnt_KeySlot(this, T, B, (IsThroughKeySlot == 0 ? KeySlotTypeENUM.UnBadKeySlot : KeySlotTypeENUM.BadKeySlot), -XYZ.BasisX)
                { Depth = KeySlotDepth };
                // The same side angle, atan(depth over thickness difference), is used for every
                // slot in the column.
                var angle = Math.Atan(KeySlotDepth / KeySlotThicknessDif);
                Temp.Angle = angle;
                KeySlots.Add(Temp);
                var dis = KeySlotStepDis - KeySlotHeight;
                // Slots repeat upward at a pitch of KeySlotStepDis while the next slot's top stays
                // more than 50 below −(TopDis1+TopDis2). For example, with a limit of −200, a next
                // top at −700 leaves 500 and is added.
                while (-(TopDis1 + TopDis2) - (B.Z + dis + KeySlotHeight) > 50)
                {
                    T += XYZ.BasisZ * (dis + KeySlotHeight);
                    B += XYZ.BasisZ * (dis + KeySlotHeight);
                    Temp = new BeePCChildEnt_KeySlot(this, T, B, (IsThroughKeySlot == 0 ? KeySlotTypeENUM.UnBadKeySlot : KeySlotTypeENUM.BadKeySlot), -XYZ.BasisX) { Depth = KeySlotDepth };
                    Temp.Angle = angle;
                    KeySlots.Add(Temp);
                }
            }
            return KeySlots;
        }
        /// <summary>
        /// 获取键槽
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_KeySlot> GetRightKeySolts()
        {
            List<IBeePCChild_KeySlot> KeySlots = new List<IBeePCChild_KeySlot>();
            if (IsKeySlot == 1)
            {
                // Mirrors the left side at X=L, with the slots facing +X instead of −X.
                XYZ T = new XYZ(0, 0, -H + PedestalThickness) + XYZ.BasisY * KeySlotWidth / 2 + XYZ.BasisZ * FactBottomDis + XYZ.BasisX * L;
                XYZ B = T - XYZ.BasisY * KeySlotWidth + XYZ.BasisZ * KeySlotHeight;
                BeePCChildEnt_KeySlot Temp = new BeePCChildEnt_KeySlot(this, T, B, (IsThroughKeySlot == 0 ? KeySlotTypeENUM.UnBadKeySlot : KeySlotTypeENUM.BadKeySlot), XYZ.BasisX) { Depth = KeySlotDepth };
                var angle = Math.Atan(KeySlotDepth / KeySlotThicknessDif);
                Temp.Angle = angle;
                KeySlots.Add(Temp);
                var dis = KeySlotStepDis - KeySlotHeight;
                while (-(TopDis1 + TopDis2) - (B.Z + dis + KeySlotHeight) > 50)
                {
                    T += XYZ.BasisZ * (dis + KeySlotHeight);
                    B += XYZ.BasisZ * (dis + KeySlotHeight);
                    Temp = new BeePCChildEnt_KeySlot(this, T, B, (IsThroughKeySlot == 0 ? KeySlotTypeENUM.UnBadKeySlot : KeySlotTypeENUM.BadKeySlot), XYZ.BasisX) { Depth = KeySlotDepth };
                    Temp.Angle = angle;
                    KeySlots.Add(Temp);
                }
            }
            return KeySlots;
        }
        /// <summary>
        /// 返回结构板顶标高H=Hi
        /// H/Hi-1
        /// </summary>
        /// <returns></returns>
        public List<IBeePCChild_StructureLevel> GetStructureLevels()
        {
            // Returns two level markers, at Z=0 and one storey height H below it.
            return new List<IBeePCChild_StructureLevel>()
            {
                new BeePCChildEnt_StructureLevel(this, 0, "Hi结构板顶标高"),
                new BeePCChildEnt_StructureLevel(this, -H, "Hi-1结构板顶标高")
            };
        }


        /// <summary>
        /// Keeps the odd positions (1, 3, 5, …) of GetVerticalRaber_3B; GetBVerticalRaber_3B takes
        /// the even ones, so the two lists together hold every bar exactly once.
        /// </summary>
        public List<IBeePCChild_Rebar> GetFVerticalRaber_3B()
        {
            var totallines = GetVerticalRaber_3B();
            var _lines = new List<IBeePCChild_Rebar>();
            int i = 0;
            foreach (var item in totallines)
            {
                if (i % 2 == 1)
                {
                    _lines.Add(item);
                }
                i++;
            }
            return _lines;
        }
        /// <summary>
        /// Keeps the even positions (0, 2, 4, …) of GetVerticalRaber_3B, including the first bar.
        /// </summary>
        public List<IBeePCChild_Rebar> GetBVerticalRaber_3B()
        {
            var totallines = GetVerticalRaber_3B();
            var _lines = new List<IBeePCChild_Rebar>();
            int i = 0;
            foreach (var item in totallines)
            {
                if (i % 2 == 0)
                {
                    _lines.Add(item);
                }
                i++;
            }
            return _lines;
        }
    }
}

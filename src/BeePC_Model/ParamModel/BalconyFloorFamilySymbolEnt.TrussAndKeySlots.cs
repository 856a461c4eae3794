/*
 * Builds the reinforcement and feature child entities of a balcony floor symbol from its own
 * parameters: stirrups across the edge band, up to three truss bars, key slots and driplines. Each
 * Get method creates a new list of children placed in the symbol's local coordinates, mainly from
 * BalconyWidth, BalconyLength, the edge band dimensions and the Cube bounds, and returns that list
 * without keeping it. Before building its group, each method overwrites the static
 * BeePCChildEnt_Base_HaveID.IDCreator with its own fixed value: 470, 500, 530, 550 or 600. A zero
 * switch (KeySlotVisible, DripLineType) or BalconyType 2 for trusses makes the matching method
 * return an empty list.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System.Collections;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>,IBeePCHost_BalconyFloor
    {
        /// <summary>
        /// 获取洗板底板箍筋
        /// </summary>
        /// <param name="type">箍筋方向:0:上下;1:下;2:上</param>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Hooping_Beam> GetRebars_Hooping_Center(int type=0)
        {
            List<IBeePCChild_Hooping_Beam> reValue = new List<IBeePCChild_Hooping_Beam>();


            // Lower stirrups run from HoopingEdgeLeft up to End, which is BalconyWidth less
            // HoopingEdgeRight.
            double Start = HoopingEdgeLeft;

            // Upper stirrups are shifted one HoopingDiameter to the right of the lower ones. With
            // edge 50 and diameter 10, lower positions begin at 50 and upper positions at 60.
            double Startup = Start + HoopingDiameter; //顶部箍筋起点

            double End = BalconyWidth - HoopingEdgeRight;

            // Type 2 skips the lower set and type 1 skips the upper set. Type 0, or any other
            // value, builds both.
            if (type != 2)
            {
                BeePCChildEnt_Base_HaveID.IDCreator =470;
                // The last interior stirrup goes at the midpoint between End and the position one
                // spacing back. With Start 50, End 420 and spacing 100, stirrups land at 50, 150
                // and 250. At 350 the next step would reach 420, so the position goes back to 250
                // and moves halfway to End, giving 335. The stirrup added after the loop sits at
                // 420.
                while (Start < End)
                {
                    bool ex = false;
                    if (Start + HoopingSpace >= End)
                    {
                        Start -= HoopingSpace;
                        Start += (End - Start) / 2.0; ex = true;
                    }
                    // The bar runs across the edge band width in Y, kept inside by the protect
                    // thickness plus half a diameter on both faces. In Z it rises from the edge
                    // band height less EdgebandingDiff_Down to that height plus
                    // EdgebandingHeight_Diff and EdgebandingDiff.
                    reValue.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter
                        , new XYZ(
                            Start,
                            -BalconyLength + EdgebandingProtectThickness + HoopingDiameter / 2d,
                            Cube.ZLength_Start + GetEdgebanding1011Height(Edgebanding.Edgebanding) - Edgebanding.Edgebanding.EdgebandingDiff_Down
                        ), new XYZ(
                            Start,
                            -BalconyLength + EdgebandingWidth - EdgebandingProtectThickness - HoopingDiameter / 2d,
                            Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.Edgebanding) + EdgebandingHeight_Diff + Edgebanding.Edgebanding.EdgebandingDiff)
                        ), 1, 135, HoopingHookLineLength));
                    Start += HoopingSpace;
                    if (ex) break;
                }
                // A lower stirrup is always added exactly at End. This still happens when the loop
                // never ran because Start was already at or past End.
                reValue.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter
                      , new XYZ(
                          End,
                          -BalconyLength + EdgebandingProtectThickness + HoopingDiameter / 2d,
                          Cube.ZLength_Start + GetEdgebanding1011Height(Edgebanding.Edgebanding) - Edgebanding.Edgebanding.EdgebandingDiff_Down
                      ), new XYZ(
                          End,
                          -BalconyLength + EdgebandingWidth - EdgebandingProtectThickness - HoopingDiameter / 2d,
                          Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.Edgebanding) + EdgebandingHeight_Diff + Edgebanding.Edgebanding.EdgebandingDiff)
                      ), 1, 135, HoopingHookLineLength));
            }
            if (type != 1)
            {
                BeePCChildEnt_Base_HaveID.IDCreator = 500;
                // The upper set exists only when there are more than two edge band rebar rows and
                // BalconyType is 2. Otherwise a type 2 call returns an empty list.
                if (Edgebanding.Edgebanding.EdgebandingRebarRows > 2&& BalconyType==2)
                {
                    while (Startup < End)
                    {
                        bool ex = false;
                        // This is the same midpoint rule, kept one diameter to the right. With
                        // Startup 360, End 420, spacing 100 and diameter 10, the position becomes
                        // 250 and then 250 + 85 + 10 = 345, which is lower stirrup 335 plus 10.
                        if (Startup + HoopingSpace >= End)
                        {
                            Startup -= HoopingSpace + HoopingDiameter;
                            Startup += (End - Startup) / 2.0 + HoopingDiameter; ex = true;
                        }
                        // Each upper stirrup starts 5 diameters below the top of the lower
                        // stirrups. It rises to the edge band height plus EdgebandingSpace_12_Real
                        // and EdgebandingDiff_Up, using shape value 2 and the upper hook length.
                        reValue.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter
                            , new XYZ(
                                Startup,
                                -BalconyLength + EdgebandingProtectThickness + HoopingDiameter / 2d,
                                Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.Edgebanding) + EdgebandingHeight_Diff + Edgebanding.Edgebanding.EdgebandingDiff) - 5 * HoopingDiameter
                            ), new XYZ(
                                Startup,
                                -BalconyLength + EdgebandingWidth - EdgebandingProtectThickness - HoopingDiameter / 2d,
                                Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.Edgebanding) + Edgebanding.Edgebanding.EdgebandingSpace_12_Real + Edgebanding.Edgebanding.EdgebandingDiff_Up)
                            ), 2, 135, HoopingHookLineLength_Up, true));
                        // The step uses HoopingSpace_Up, but the end test above compares against
                        // HoopingSpace. If the two differ, the midpoint rule triggers on the lower
                        // spacing.
                        Startup += HoopingSpace_Up;
                        if (ex) break;
                    }
                    // End is shifted by one diameter so the closing upper stirrup keeps the same
                    // offset from the closing lower one. The lower set has already finished with
                    // End, so changing it here does not affect it.
                    End += HoopingDiameter;
                    reValue.Add(new BeePCChildEnt_Hooping_Beam(this, HoopingDiameter
                            , new XYZ(
                                End,
                                -BalconyLength + EdgebandingProtectThickness + HoopingDiameter / 2d,
                                Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.Edgebanding) + EdgebandingHeight_Diff + Edgebanding.Edgebanding.EdgebandingDiff) - 5 * HoopingDiameter
                            ), new XYZ(
                                End,
                                -BalconyLength + EdgebandingWidth - EdgebandingProtectThickness - HoopingDiameter / 2d,
                                Cube.ZLength_Start + (GetEdgebanding1011Height(Edgebanding.Edgebanding) + Edgebanding.Edgebanding.EdgebandingSpace_12_Real + Edgebanding.Edgebanding.EdgebandingDiff_Up)
                            ), 2, 135, HoopingHookLineLength_Up, true));
                }
            }
            return reValue;

        }

        /// <summary>
        /// 获取桁架钢筋
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IBeePCChild_Truss> GetTruss()
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 530;
            List<IBeePCChild_Truss> reValue = new List<IBeePCChild_Truss>();
            // BalconyType 2 gets no trusses at all.
            if (BalconyType == 2) return reValue;

            // One truss is added for each row up to three, so TrussRows above 3 still gives three.
            // Each truss spans between the two edge bands, inset by its own projection thickness
            // on each side, sits at depth -TrussLocationZ, and uses a step length of twice
            // TrussXianSpace.
            if (TrussRows > 0)
            {
                reValue.Add(new BeePCChildEnt_Truss(this,
                    new XYZ(EdgebandingWidthLeft + TrussProjectThicknessLeft1, -TrussLocation1, -TrussLocationZ),
                    new XYZ(BalconyWidth - EdgebandingWidthRight - TrussProjectThicknessRight1, -TrussLocation1, -TrussLocationZ)
                    , TrussOutLengthLeft1, TrussOutLengthRight1, TrussProjectThicknessLeft1, TrussProjectThicknessRight1)
                {
                    TrussWidth = this.TrussWidth,
                    TrussHeight = this.TrussHeight,
                    TrussFuRebarDiameter = TrussFuRebarDiameter,
                    TrussRebarDiameter_Top = this.TrussRebarDiameter_Top,
                    TrussRebarDiameter_Bottom = this.TrussRebarDiameter_Bottom,
                    TrussStepLength = TrussXianSpace * 2,
                });
            }
            if (TrussRows > 1)
            {
                // Row offsets add up: row 2 sits at Y = -(TrussLocation1 + TrussLocation2), so
                // TrussLocation2 is measured from row 1, not from the origin.
                reValue.Add(new BeePCChildEnt_Truss(this,
                    new XYZ(EdgebandingWidthLeft + TrussProjectThicknessLeft2, -TrussLocation2 - TrussLocation1, -TrussLocationZ),
                    new XYZ(BalconyWidth - EdgebandingWidthRight - TrussProjectThicknessRight2, -TrussLocation2 - TrussLocation1, -TrussLocationZ)
                    , TrussOutLengthLeft2, TrussOutLengthRight2, TrussProjectThicknessLeft2, TrussProjectThicknessRight2)
                {
                    TrussWidth = this.TrussWidth,
                    TrussHeight = this.TrussHeight,
                    TrussFuRebarDiameter = TrussFuRebarDiameter,
                    TrussRebarDiameter_Top = this.TrussRebarDiameter_Top,
                    TrussRebarDiameter_Bottom = this.TrussRebarDiameter_Bottom,
                    TrussStepLength = TrussXianSpace * 2,
                });
            }
            if (TrussRows > 2)
            {
                // Row 3 likewise adds TrussLocation3 onto the position of row 2.
                reValue.Add(new BeePCChildEnt_Truss(this,
                    new XYZ(EdgebandingWidthLeft + TrussProjectThicknessLeft3, -TrussLocation3 - TrussLocation2 - TrussLocation1, -TrussLocationZ),
                    new XYZ(BalconyWidth - EdgebandingWidthRight - TrussProjectThicknessRight3, -TrussLocation3 - TrussLocation2 - TrussLocation1, -TrussLocationZ)
                    , TrussOutLengthLeft3, TrussOutLengthRight3, TrussProjectThicknessLeft3, TrussProjectThicknessRight3)
                {
                    TrussWidth = this.TrussWidth,
                    TrussHeight = this.TrussHeight,
                    TrussFuRebarDiameter = TrussFuRebarDiameter,
                    TrussRebarDiameter_Top = this.TrussRebarDiameter_Top,
                    TrussRebarDiameter_Bottom = this.TrussRebarDiameter_Bottom,
                    TrussStepLength = TrussXianSpace * 2,
                });
            }
            return reValue;
        }


        public IEnumerable<IBeePCChild_KeySlot> GetKeySlots(int type = 0)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 550;
            List<IBeePCChild_KeySlot> reValue = new List<IBeePCChild_KeySlot>();
            // A KeySlotVisible of 0 turns off every key slot.
            if (KeySlotVisible == 0) return reValue;

            // KeySlotType 2 maps to enum value 1, and every other KeySlotType maps to 2.
            KeySlotTypeENUM kst = (KeySlotTypeENUM)(KeySlotType == 2 ? 1 : 2);

            // A Through slot reaches this distance past both ends of its span.
            var dis = 30;

            // The slot side direction is +Y when DimSideDirection is set or type is non-zero, and
            // -Y only for type 0 without DimSideDirection.
            XYZ up = DimSideDirection || type != 0 ? XYZ.BasisY : -XYZ.BasisY;


            // Unless FlangingType is 2, the left slot runs along X at YLength_End less
            // Q1LeftBottom. Its height runs from CD to CD+CH above ZLength_Start.
            if (FlangingType != 2)
            {
                // Take XLength_Start 0, BeamWidth 200, Q6 20 and CB 10. A Through slot spans -30
                // to 250, and otherwise the slot spans 10 to 190.
                XYZ P1 = new XYZ(kst == KeySlotTypeENUM.Through ? Cube.XLength_Start - dis : Cube.XLength_Start + CB, Cube.YLength_End - Q1LeftBottom, Cube.ZLength_Start + CD);
                XYZ P2 = new XYZ(kst == KeySlotTypeENUM.Through ? Cube.XLength_Start + BeamWidth + Q6 + dis : Cube.XLength_Start + BeamWidth - CB, Cube.YLength_End - Q1LeftBottom, Cube.ZLength_Start + CD + CH);
                reValue.Add(new BeePCChildEnt_KeySlot(this, P1, P2, kst, up) { Angle = -30 });
            }
            else if (type == -1)
            {
                // When FlangingType is 2 and type is -1, the left slot lies along Y on the
                // XLength_Start face instead. It faces +X and is marked with Tag.
                XYZ P1 = new XYZ(Cube.XLength_Start, kst == KeySlotTypeENUM.Through ? Cube.YLength_Start - dis : Cube.YLength_Start + CB, Cube.ZLength_Start + CD);
                XYZ P2 = new XYZ(Cube.XLength_Start, kst == KeySlotTypeENUM.Through ? Cube.YLength_Start + BeamWidth + Q6 + dis : Cube.YLength_Start + BeamWidth - CB, Cube.ZLength_Start + CD + CH);
                reValue.Add(new BeePCChildEnt_KeySlot(this, P1, P2, kst, XYZ.BasisX) { Angle = -30, Tag = true });
            }
            // The right slot mirrors the left one. It is skipped when FlangingType is 1, except
            // that type -1 then places it along Y on the XLength_End face, facing -X.
            if (FlangingType != 1)
            {
                XYZ P1 = new XYZ(kst == KeySlotTypeENUM.Through ? Cube.XLength_End - BeamWidth - Q6 - dis : Cube.XLength_End - BeamWidth + CB, Cube.YLength_End - Q1RightBottom, Cube.ZLength_Start + CD);
                XYZ P2 = new XYZ(kst == KeySlotTypeENUM.Through ? Cube.XLength_End + dis : Cube.XLength_End - CB, Cube.YLength_End - Q1RightBottom, Cube.ZLength_Start + CD + CH);
                reValue.Add(new BeePCChildEnt_KeySlot(this, P1, P2, kst, up) { Angle = -30 });
            }
            else if (type == -1)
            {
                XYZ P1 = new XYZ(Cube.XLength_End, kst == KeySlotTypeENUM.Through ? Cube.YLength_End - BeamWidth - Q6 - dis : Cube.YLength_End - BeamWidth + CB, Cube.ZLength_Start + CD);
                XYZ P2 = new XYZ(Cube.XLength_End, kst == KeySlotTypeENUM.Through ? Cube.YLength_End + dis : Cube.YLength_End - CB, Cube.ZLength_Start + CD + CH);
                reValue.Add(new BeePCChildEnt_KeySlot(this, P1, P2, kst, -XYZ.BasisX) { Angle = -30, Tag = true });
            }
            return reValue;
        }


        public IEnumerable<IBeePCChild_Dripline> GetDripline(int type)
        {
            BeePCChildEnt_Base_HaveID.IDCreator = 600;
            List<IBeePCChild_Dripline> reValue = new List<IBeePCChild_Dripline>();
            // A DripLineType of 0 produces no drip lines.
            if (DripLineType==0) return reValue;
            // Type 0 gives a single drip line near the XLength_End, YLength_Start corner, inset by
            // DriplineEdge on both axes. Any type other than 0, 1 or 2 returns an empty list.
            if (type == 0)
            {
                reValue.Add(new BeePCChildEnt_Dripline(
                 this, new XYZ(Cube.XLength_End - DriplineEdge, Cube.YLength_Start + DriplineEdge, Cube.ZLength_Start), 1));
            }
            else if (type == 1 || type == 2)
            {
                // Type 1 gives the right line +1 and the left line -1, and type 2 swaps these
                // signs.
                int Angle = type == 1 ? 1 : -1;

                // As with key slots, FlangingType 2 drops the left line and FlangingType 1 drops
                // the right line.
                if (FlangingType != 2)
                {
                    reValue.Add(new BeePCChildEnt_Dripline(
                    this, new XYZ(Cube.XLength_Start + DriplineEdge, Cube.YLength_Start + DriplineEdge, Cube.ZLength_Start), -Angle));
                }
                if (FlangingType != 1)
                {
                    reValue.Add(new BeePCChildEnt_Dripline(
                   this, new XYZ(Cube.XLength_End - DriplineEdge, Cube.YLength_Start + DriplineEdge, Cube.ZLength_Start), Angle));
                }
            }

            return reValue;
        }


    }
}

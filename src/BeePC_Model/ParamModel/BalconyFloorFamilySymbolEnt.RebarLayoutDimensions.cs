/*
 * Builds the dimension objects shown on the front view of a balcony floor symbol, selected by the
 * integer passed to GetDimensions_Front. Type 0 dimensions the outline, truss rows and edge
 * banding. Types 1 and 2 chain the spacing of two sets of rebars each, one down the left edge and
 * one along the bottom edge. Type 3 chains hooping bars and adds outward bar lengths. Each
 * dimension is a BeePCChildEnt_Dimension made from two XYZ points, taken from the Cube extents or
 * from bar points returned by the GetRebars_* methods, plus a parameter property and a displayed
 * value. Local lambdas turn an ordered list of bar points into a chain of edge distances,
 * individual gaps and a repeated-spacing segment. All branches collect into one list, which is
 * returned.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor
    {
        #region GetDimensions_Front

        /// <summary>
        /// Returns front-view dimensions for type 0, 1, 2 or 3; any other value matches no branch
        /// and yields an empty list. The list is rebuilt on every call from the current property
        /// values and bar geometry, so it reflects the symbol's state at call time. Within each
        /// chain, segments are added from one edge toward the other, and each segment starts where
        /// the previous one ended, so neighbouring dimensions share endpoints.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_Front(int type)
        {
            // Receives everything the chosen branch produces; boundDimensions, farDimensions and
            // the hooping chains are merged into it with AddRange.
            List<IBeePCChild_Dimension> dimensions = new List<IBeePCChild_Dimension>();

            #region ไธป็ญ‹

            // Type 0 dimensions the panel outline on the plane Z = 0. It adds a Q1_Top segment
            // measured down from the top-left corner, the full BalconyLength down the left edge,
            // and BalconyWidth along the bottom edge.
            if (type == 0)
            {
                // Spans from YLength_End down by Q1_Top, so Q1_Top = 120 with YLength_End = 1000
                // covers Y 1000 to 880. The value is edited through a property registered by name,
                // and TipInfoEx gives the dimension a tooltip text.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(Cube.XLength_Start, Cube.YLength_End, 0),
                new XYZ(Cube.XLength_Start, Cube.YLength_End - Q1_Top, 0), 0.4,
                RevitParamProperty.Register_Double("Q1_Top"),
                Q1_Top, DimensionTextLocationModeENUM.Left) { TipInfoEx = "搁置长度+外墙饰面和保温层厚度+封边与外墙距离" });
                // Full-length dimension down the left edge from YLength_End to YLength_Start,
                // bound to BalconyLengthProperty; it shares its top point with the Q1_Top
                // dimension.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(Cube.XLength_Start, Cube.YLength_End, 0),
                new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0), 0.6,
                BalconyLengthProperty,
                BalconyLength, DimensionTextLocationModeENUM.Left));
                // Width dimension along the bottom edge from left to right, bound to
                // BalconyWidthProperty.
                dimensions.Add(new BeePCChildEnt_Dimension(this,
                new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0),
                new XYZ(Cube.XLength_End, Cube.YLength_Start, 0), 0.4,
                BalconyWidthProperty,
                BalconyWidth, DimensionTextLocationModeENUM.Bottom));

                // When BalconyTypeEx is 3, truss rows are chained down the X midpoint of the panel
                // at the top face (ZLength_End). There is one segment per row, up to three rows,
                // and a closing segment runs to the bottom edge.
                if (BalconyTypeEx == 3)
                {
                    // lasterY holds the Y of the lowest truss row dimensioned so far. It starts at
                    // 0, and each row block that runs moves it down by that row's TrussLocation
                    // value.
                    double lasterY = 0;
                    // The three row checks use >= and do not depend on each other. TrussRows = 2
                    // runs the first two blocks, and TrussRows of 3 or more runs all three.
                    if (TrussRows >= 1)
                    {
                        // First row, measured from the top edge down by TrussLocation1.
                        dimensions.Add(new BeePCChildEnt_Dimension(this,
                                       new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2d, Cube.YLength_End, Cube.ZLength_End),
                                       new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2d, Cube.YLength_End - TrussLocation1, Cube.ZLength_End), 0.1,
                                       TrussLocation1Property,
                                       TrussLocation1, DimensionTextLocationModeENUM.Left));
                        // Records where row 1 sits; row 2's segment starts from this same Y.
                        lasterY = (Cube.YLength_End - TrussLocation1);
                    } if (TrussRows >= 2)
                    {
                        // Second row, measured from the first row, so its lower end sits at
                        // YLength_End minus TrussLocation1 and TrussLocation2 together.
                        dimensions.Add(new BeePCChildEnt_Dimension(this,
                                       new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2d, Cube.YLength_End - TrussLocation1, Cube.ZLength_End),
                                       new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2d, Cube.YLength_End - TrussLocation1 - TrussLocation2, Cube.ZLength_End), 0.1,
                                       TrussLocation2Property, TrussLocation2, DimensionTextLocationModeENUM.Left));
                        // Moves lasterY to the second row so the closing segment starts there when
                        // only two rows exist.
                        lasterY = (Cube.YLength_End - TrussLocation1 - TrussLocation2);
                    }
                    // Third row continues the chain below the second.
                    if (TrussRows >= 3)
                    {
                        dimensions.Add(new BeePCChildEnt_Dimension(this,
                                       new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2d, Cube.YLength_End - TrussLocation1 - TrussLocation2, Cube.ZLength_End),
                                       new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2d, Cube.YLength_End - TrussLocation1 - TrussLocation2 - TrussLocation3, Cube.ZLength_End), 0.1,
                                       TrussLocation3Property, TrussLocation3, DimensionTextLocationModeENUM.Left));
                        // Moves lasterY to the third row, the lowest one this code dimensions.
                        lasterY = (Cube.YLength_End - TrussLocation1 - TrussLocation2 - TrussLocation3);
                    }
                    // Closes the chain from lasterY down to YLength_Start. Its value is computed,
                    // not read from the points. With YLength_End = 1000, TrussLocation1 = 200,
                    // TrussLocation2 = 300 and two rows, lasterY is 500 and the value is
                    // BalconyLength - 500. That equals the drawn gap of 500 when BalconyLength is
                    // 1000 and YLength_Start is 0.
                    dimensions.Add(new BeePCChildEnt_Dimension(this,
                                  new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2d, lasterY, Cube.ZLength_End),
                                  new XYZ((Cube.XLength_Start + Cube.XLength_End) / 2d, Cube.YLength_Start, Cube.ZLength_End), 0.1,
                                  RevitParamProperty.Register_Double(),
                                  BalconyLength - (Cube.YLength_End - lasterY), DimensionTextLocationModeENUM.Left));
                }

                // Adds the edge-banding distance along the bottom edge. FlangingType 1 measures
                // EdgebandingDistance_Right in from the right corner, and any other nonzero value
                // measures EdgebandingDistance_Left in from the left corner. FlangingType 0 adds
                // neither.
                if (FlangingType != 0)
                {
                    if (FlangingType == 1)
                    {
                        // Spans XLength_End - EdgebandingDistance_Right to XLength_End and carries
                        // the same tooltip text as the Q1_Top dimension.
                        dimensions.Add(new BeePCChildEnt_Dimension(this,
                                                                   new XYZ(Cube.XLength_End - EdgebandingDistance_Right, Cube.YLength_Start, 0),
                                                                   new XYZ((Cube.XLength_End), Cube.YLength_Start, 0), 0.3,
                                                                   RevitParamProperty.Register_Double("EdgebandingDistance_Right"),
                                                                   EdgebandingDistance_Right,
                                                                   DimensionTextLocationModeENUM.Bottom) { TipInfoEx = "搁置长度+外墙饰面和保温层厚度+封边与外墙距离" }); ;
                    }
                    else
                    {
                        // Spans XLength_Start to XLength_Start + EdgebandingDistance_Left, also
                        // with the tooltip text.
                        dimensions.Add(new BeePCChildEnt_Dimension(this,
                                                               new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0),
                                                               new XYZ((Cube.XLength_Start + EdgebandingDistance_Left), Cube.YLength_Start, 0), 0.3,
                                                                   RevitParamProperty.Register_Double("EdgebandingDistance_Left"),
                                                               EdgebandingDistance_Left,
                                                               DimensionTextLocationModeENUM.Bottom) { TipInfoEx = "搁置长度+外墙饰面和保温层厚度+封边与外墙距离" }); ;
                    }
                }

            }
            #endregion

            #region ๆจช็ญ‹็ฑป


            else if (type == 1 || type == 2)
            {
                // Builds a vertical chain along the left edge (X = XLength_Start) from bar points
                // whose Y falls as the index rises, so xyzs[0] is the top bar and the last item is
                // the bottom bar. With three or more points it adds four segments; with fewer it
                // returns an empty list. isreadonly turns off IsEditable on the two segments bound
                // to caller-supplied properties. The two gaps between the lowest three bars always
                // use unnamed registered properties.
                Func<List<XYZ>,
                    RevitParamProperty,
                    RevitParamProperty,
                    RevitParamProperty,
                    double,
                    double,
                    double,
                    bool,
                    List<IBeePCChild_Dimension>
                    > GetLineList = (xyzs,
                                     startRevitParam,
                                     spaceRevitParam,
                                     endRevitParam,
                                     startVal,
                                     spaceVal,
                                     endVal,
                                     isreadonly) =>
                                     {
                                         List<IBeePCChild_Dimension> dimensions1 = new List<IBeePCChild_Dimension>();

                                         int xyzcount = xyzs.Count;

                                         // At least three points are required because the chain
                                         // indexes xyzcount - 3. Two or fewer bars produce no
                                         // dimensions at all rather than a partial chain.
                                         if (xyzcount >= 3)
                                         {
                                             // Bottom distance from the top of the bottom edge
                                             // banding (YLength_Start + EdgebandingWidth) up to
                                             // the lowest bar. It displays startVal rather than
                                             // the measured gap.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, 0),
                                                 new XYZ(Cube.XLength_Start, xyzs[xyzcount - 1].Y, 0), 0.4,
                                                 startRevitParam,
                                                 startVal, DimensionTextLocationModeENUM.Left)
                                             { IsEditable = !isreadonly });
                                             // Gap between the lowest and second-lowest bars,
                                             // computed from their Y values. With the last three
                                             // bars at Y 50, 200 and 350, this shows 200 - 50 =
                                             // 150.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                               new XYZ(Cube.XLength_Start, xyzs[xyzcount - 1].Y, 0),
                                               new XYZ(Cube.XLength_Start, xyzs[xyzcount - 2].Y, 0), 0.4,
                                               RevitParamProperty.Register_Double(),
                                               xyzs[xyzcount - 2].Y - xyzs[xyzcount - 1].Y, DimensionTextLocationModeENUM.Left));
                                             // Next gap up, between the second- and third-lowest
                                             // bars. With the same example it shows 350 - 200 =
                                             // 150.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                               new XYZ(Cube.XLength_Start, xyzs[xyzcount - 2].Y, 0),
                                               new XYZ(Cube.XLength_Start, xyzs[xyzcount - 3].Y, 0), 0.4,
                                               RevitParamProperty.Register_Double(),
                                               xyzs[xyzcount - 3].Y - xyzs[xyzcount - 2].Y, DimensionTextLocationModeENUM.Left));

                                             // Repeated-spacing segment from the third-lowest bar
                                             // up to the top bar, showing spaceVal with a count
                                             // prefix. The count is the span divided by spaceVal,
                                             // rounded by Convert.ToInt32 to the nearest integer
                                             // with ties to even. A span of 600 with spaceVal 150
                                             // gives "4x", and 610 also gives "4x". A spaceVal of
                                             // 0 makes the quotient infinite or NaN, and
                                             // Convert.ToInt32 then throws OverflowException.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(Cube.XLength_Start, xyzs[xyzcount - 3].Y, 0),
                                                 new XYZ(Cube.XLength_Start, xyzs[0].Y, 0), 0.4,
                                                 spaceRevitParam,
                                                 spaceVal, DimensionTextLocationModeENUM.Left)
                                             { IsEditable = !isreadonly, Prefix = (System.Convert.ToInt32((xyzs[0].Y - xyzs[xyzcount - 3].Y) / spaceVal)) + "x" });
                                         }

                                         return dimensions1;
                                     };
                // Builds a horizontal chain along the bottom edge (Y = YLength_Start) from bar
                // points whose X rises with the index, so rebars[0] is the leftmost bar and the
                // last item is the rightmost. With three or more bars it adds five segments,
                // running from the right margin through the bars to the left margin. With fewer
                // bars it returns an empty list. isreadonly turns off editing on the three
                // segments bound to caller-supplied properties.
                Func<List<XYZ>,
                    RevitParamProperty,
                    RevitParamProperty,
                    RevitParamProperty,
                    double,
                    double,
                    double,
                    bool,
                    List<IBeePCChild_Dimension>
                    > GetLineList2 = (rebars,
                                     startRevitParam,
                                     spaceRevitParam,
                                     endRevitParam,
                                     startVal,
                                     spaceVal,
                                     endVal,
                                     isreadonly) =>
                                     {
                                         List<IBeePCChild_Dimension> dimensions2 = new List<IBeePCChild_Dimension>();


                                         int rebarsCount = rebars.Count;

                                         if (rebarsCount >= 3)
                                         {
                                             // The right margin depends on flanging: FlangingType
                                             // 1 uses TopEdgebandingRight, and every other value
                                             // uses EdgebandingWidthRight. For example,
                                             // XLength_End = 3000 with a margin of 30 starts the
                                             // first segment at X 2970.
                                             var gdh = FlangingType != 1 ? this.EdgebandingWidthRight : this.TopEdgebandingRight;

                                             // Right distance from the margin to the rightmost
                                             // bar, showing startVal.
                                             dimensions2.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(Cube.XLength_End - (gdh), Cube.YLength_Start, 0),
                                                 new XYZ(rebars[rebarsCount - 1].X, Cube.YLength_Start, 0), 0.3,
                                                 startRevitParam,
                                                 startVal, DimensionTextLocationModeENUM.Bottom)
                                             { IsEditable = !isreadonly });

                                             // Gap between the two rightmost bars from their X
                                             // values, for example 2900 - 2750 = 150.
                                             dimensions2.Add(new BeePCChildEnt_Dimension(this,
                                               new XYZ(rebars[rebarsCount - 1].X, Cube.YLength_Start, 0),
                                               new XYZ(rebars[rebarsCount - 2].X, Cube.YLength_Start, 0), 0.3,
                                               RevitParamProperty.Register_Double(),
                                               (rebars[rebarsCount - 1].X - rebars[rebarsCount - 2].X), DimensionTextLocationModeENUM.Bottom));
                                             // Gap between the second- and third-rightmost bars,
                                             // computed the same way.
                                             dimensions2.Add(new BeePCChildEnt_Dimension(this,
                                               new XYZ(rebars[rebarsCount - 2].X, Cube.YLength_Start, 0),
                                               new XYZ(rebars[rebarsCount - 3].X, Cube.YLength_Start, 0), 0.3,
                                               RevitParamProperty.Register_Double(),
                                               (rebars[rebarsCount - 2].X - rebars[rebarsCount - 3].X), DimensionTextLocationModeENUM.Bottom));

                                             // Repeated spacing from the third-rightmost bar back
                                             // to the leftmost. Unlike the vertical chain, the
                                             // prefix counts intervals directly rather than
                                             // dividing by the spacing. Seven bars put indices 4
                                             // down to 0 in this segment, so the prefix is "4x".
                                             dimensions2.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(rebars[rebarsCount - 3].X, Cube.YLength_Start, 0),
                                                 new XYZ(rebars[0].X, Cube.YLength_Start, 0), 0.3,
                                                 spaceRevitParam,
                                                 spaceVal, DimensionTextLocationModeENUM.Bottom)
                                             { IsEditable = !isreadonly, Prefix = rebarsCount - 3 + "x" });

                                             // The left margin mirrors the right one:
                                             // TopEdgebandingLeft only when FlangingType is 2,
                                             // otherwise EdgebandingWidthLeft.
                                             var gdh2 = FlangingType != 2 ? this.EdgebandingWidthLeft : this.TopEdgebandingLeft;
                                             // Left distance from the leftmost bar to the left
                                             // margin, showing endVal.
                                             dimensions2.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(rebars[0].X, Cube.YLength_Start, 0),
                                                 new XYZ(Cube.XLength_Start + (gdh2), Cube.YLength_Start, 0), 0.3,
                                                 endRevitParam,
                                                 endVal, DimensionTextLocationModeENUM.Bottom)
                                             { IsEditable = !isreadonly });
                                         }

                                         return dimensions2;
                                     };


                // boundDimensions stays null when no vertical chain is built. That happens for
                // type 1 with BalconyType 1 and truss rows present, and for type 1 with other
                // BalconyType values and truss rows present. The null check before the merge
                // covers these cases.
                List<IBeePCChild_Dimension> boundDimensions = null;
                #region ไพงไธŠไพง / ไธŠๅฐ่พน

                // Type 1 chains the GetRebars_2 bars down the left edge and adds distances from
                // the top edge. The GetRebars_1 bars are then chained along the bottom edge
                // further down.
                if (type == 1)
                {
                    // The vertical chain is built when BalconyType is 2 or there are no truss
                    // rows. The out-length block below needs BalconyType 1 with truss rows, so the
                    // two blocks never both run.
                    if (BalconyType == 2 || TrussRows == 0)
                    {
                        // Each bar point is the first endpoint (XYZ1) of the rebar's line, kept in
                        // the order GetRebars_2 returns them. GetLineList reads them with xyzs[0]
                        // as the top bar.
                        List<XYZ> rebars = this.GetRebars_2(0).Select(rebar => rebar.BeePCLine.XYZ1).ToList();
                        // RebarLinkChecked == 1 makes the chain's property-bound segments
                        // read-only.
                        boundDimensions = GetLineList(rebars,
                                   Rebar2DistanceDownProperty,
                                   Rebar2SpaceProperty,
                                   Rebar2DistanceUpProperty1,
                                   this.Rebar2DistanceDown,
                                   this.Rebar2Space,
                                   this.Rebar2DistanceUp1, this.RebarLinkChecked == 1);
                        // With the second top bar visible, two segments are added: the full top
                        // distance Rebar2DistanceUp2 from YLength_End, and the part between the
                        // two top distances, bound to Rebar2DistanceUp_Diff. Otherwise a single
                        // Rebar2DistanceUp1 segment is added.
                        if (Rebar2Visible2 == 1)
                        {
                            // Top-distance segments are editable only while RebarLinkChecked is 0.
                            boundDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                            new XYZ(Cube.XLength_Start,
                                                                   Cube.YLength_End - Rebar2DistanceUp2, 0),
                                                                new XYZ(Cube.XLength_Start,
                                                                   Cube.YLength_End,
                                                                   0), 0.4,
                                                               Rebar2DistanceUpProperty2,
                                                               Rebar2DistanceUp2, DimensionTextLocationModeENUM.Left)
                            { IsEditable = this.RebarLinkChecked == 0 }); ;

                            // Spans YLength_End - Rebar2DistanceUp2 to YLength_End -
                            // Rebar2DistanceUp1, so Up1 = 30 and Up2 = 80 cover 50 in Y. The
                            // displayed value is the Rebar2DistanceUp_Diff property.
                            boundDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                             new XYZ(Cube.XLength_Start,
                                                            Cube.YLength_End - Rebar2DistanceUp2, 0),
                                                         new XYZ(Cube.XLength_Start,
                                                            Cube.YLength_End - Rebar2DistanceUp1, 0), 0.4,
                                                            RevitParamProperty.Register_Double("Rebar2DistanceUp_Diff"),
                                                            Rebar2DistanceUp_Diff, DimensionTextLocationModeENUM.Left)
                            { IsEditable = this.RebarLinkChecked == 0 });
                        }
                        else
                        {
                            // Single top distance from the first upper bar up to the top edge.
                            boundDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                                new XYZ(Cube.XLength_Start, Cube.YLength_End - Rebar2DistanceUp1, 0),
                                                                  new XYZ(Cube.XLength_Start,
                                                                     Cube.YLength_End,
                                                                     0), 0.4,
                                                                 Rebar2DistanceUpProperty1,
                                                                 Rebar2DistanceUp1, DimensionTextLocationModeENUM.Left)
                            { IsEditable = this.RebarLinkChecked == 0 }); ;
                        }
                    }
                    // With BalconyType 1 and truss rows present, a dimension above the top edge
                    // shows Rebar1OutLength1. It runs from YLength_End + Rebar1OutLength1 back
                    // down to YLength_End. SetLock is called on it with three parameter names. It
                    // is added straight to dimensions rather than to boundDimensions.
                    if (BalconyType == 1 && TrussRows > 0)
                    {
                        var by3 = new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start,
                                                       Cube.YLength_End + Rebar1OutLength1, 0),
                                                    new XYZ(Cube.XLength_Start,
                                                       Cube.YLength_End,
                                                       0), 0.4,
                                                    RevitParamProperty.Register_Double("Rebar1OutLength1"),
                                                    Rebar1OutLength1, DimensionTextLocationModeENUM.Left); by3.SetLock("Rebar1Locked_Top1", "Rebar1OutLength1", "LockedRebar1la");
                        dimensions.Add(by3);

                    }

                }
                #endregion

                #region ไพงไธ‹ไพง / ไธ‹ๅฐ่พน

                else if (type == 2)
                {
                    // Type 2 chains the GetRebars_4 bars down the left edge with isreadonly false,
                    // so every property-bound segment stays editable.
                    List<XYZ> rebars = this.GetRebars_4(0).Select(rebar => rebar.BeePCLine.XYZ1).ToList();
                    boundDimensions = GetLineList(rebars,
                               Rebar4DistanceDownProperty,
                               Rebar4SpaceProperty,
                               Rebar4DistanceUpProperty1,
                               this.Rebar4DistanceDown,
                               this.Rebar4Space,
                               this.Rebar4DistanceUp1, false);

                    // Uses the same top-distance layout as type 1 with the Rebar4 values. No
                    // IsEditable is set on these dimensions, so they keep the
                    // BeePCChildEnt_Dimension default.
                    if (Rebar4Visible2 == 1)
                    {
                        boundDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start,
                                                               Cube.YLength_End - Rebar4DistanceUp2, 0),
                                                            new XYZ(Cube.XLength_Start,
                                                               Cube.YLength_End,
                                                               0), 0.4,
                                                           Rebar4DistanceUpProperty2,
                                                           Rebar4DistanceUp2, DimensionTextLocationModeENUM.Left));

                        // Covers the part between the two Rebar4 top distances, bound to the
                        // Rebar4DistanceUp_Diff property.
                        boundDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                         new XYZ(Cube.XLength_Start,
                                                        Cube.YLength_End - Rebar4DistanceUp2, 0),
                                                     new XYZ(Cube.XLength_Start,
                                                        Cube.YLength_End - Rebar4DistanceUp1, 0), 0.4,
                                                        RevitParamProperty.Register_Double("Rebar4DistanceUp_Diff"),
                                                        Rebar4DistanceUp_Diff, DimensionTextLocationModeENUM.Left));
                    }
                    else
                    {
                        // Single Rebar4DistanceUp1 segment from the first upper bar to the top
                        // edge.
                        boundDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                            new XYZ(Cube.XLength_Start, Cube.YLength_End - Rebar4DistanceUp1, 0),
                                                              new XYZ(Cube.XLength_Start,
                                                                 Cube.YLength_End,
                                                                 0), 0.4,
                                                             Rebar4DistanceUpProperty1,
                                                             Rebar4DistanceUp1, DimensionTextLocationModeENUM.Left)); ;
                    }
                }
                #endregion

                // Merged before the horizontal chain, so vertical dimensions precede horizontal
                // ones in the returned list. The exception is the Rebar1OutLength1 dimension,
                // which was added earlier.
                if (boundDimensions != null)
                    dimensions.AddRange(boundDimensions);
                // farDimensions holds the horizontal chain along the bottom edge; both type values
                // in this branch assign it.
                List<IBeePCChild_Dimension> farDimensions = null;


                if (type == 1)
                {
                    // rebarlist is assigned inside the callback passed to KeepIdMethod and read on
                    // the next line. The callback must therefore have run before KeepIdMethod
                    // returns, or Select receives null and throws ArgumentNullException.
                    IEnumerable<IBeePCChild_BalconyRebar> rebarlist = null;
                    this.KeepIdMethod(() =>
                    {
                        rebarlist = this.GetRebars_1(0);
                    });
                    List<XYZ> rebars1 = rebarlist.Select(rebar => rebar.BeePCLine.XYZ1).ToList();
                    // Horizontal chain for the GetRebars_1 bars. The right and left distances are
                    // bound to properties registered by name, and RebarLinkChecked == 1 makes them
                    // and the spacing read-only.
                    farDimensions = GetLineList2(rebars1,
                               RevitParamProperty.Register_Double("Rebar1Distance_Right"),
                               Rebar1SpaceProperty,
                               RevitParamProperty.Register_Double("Rebar1Distance_Left"),
                               Rebar1Distance_Right,
                               Rebar1Space,
                               Rebar1Distance_Left, this.RebarLinkChecked == 1);
                    // Right-side extras exist only with right flanging (FlangingType 1). The first
                    // is the distance Rebar1DistanceRight1 from the right edge. After it comes
                    // either the Rebar1Right2 segment plus the computed gap between the two right
                    // distances, or a single computed segment to the top edge banding.
                    if (Rebar1VisibleRight1 == 1 && FlangingType == 1)
                    {

                        // Spans XLength_End - Rebar1DistanceRight1 to XLength_End, so its length
                        // equals the displayed value.
                        farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_End - Rebar1DistanceRight1,
                                                               Cube.YLength_Start, 0),
                                                        new XYZ((Cube.XLength_End),
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                           Rebar1DistanceRightProperty1,
                                                           Rebar1DistanceRight1, DimensionTextLocationModeENUM.Bottom)
                        { IsEditable = !(this.RebarLinkChecked == 1) });
                        // Rebar1VisibleRight2 chooses between the two-segment and the one-segment
                        // continuation toward the top edge banding.
                        if (Rebar1VisibleRight2 == 1)
                        {
                            // Spans XLength_End - Rebar1DistanceRight2 to XLength_End -
                            // TopEdgebandingRight and is bound to Rebar1Right2.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_End - Rebar1DistanceRight2,
                                                               Cube.YLength_Start, 0),
                                                        new XYZ((Cube.XLength_End - TopEdgebandingRight),
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                           RevitParamProperty.Register_Double("Rebar1Right2"),
                                                           Rebar1Right2, DimensionTextLocationModeENUM.Bottom)
                            { IsEditable = !(this.RebarLinkChecked == 1) });
                            // Computed gap between the two right distances: Right1 = 40 and Right2
                            // = 90 give 50.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_End - Rebar1DistanceRight1,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ(Cube.XLength_End - Rebar1DistanceRight2,
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                        RevitParamProperty.Register_Double(),
                                                        Rebar1DistanceRight2 - Rebar1DistanceRight1, DimensionTextLocationModeENUM.Bottom));
                        }
                        else
                        {
                            // Without the second bar, this segment runs from the first right bar
                            // to the top edge banding and shows TopEdgebandingRight -
                            // Rebar1DistanceRight1. TopEdgebandingRight = 200 and Right1 = 50 give
                            // 150.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_End - Rebar1DistanceRight1,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ(Cube.XLength_End - TopEdgebandingRight,
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                        RevitParamProperty.Register_Double(),
                                                         TopEdgebandingRight - Rebar1DistanceRight1, DimensionTextLocationModeENUM.Bottom));
                        }
                    }
                    // Mirrors the right-side block for left flanging (FlangingType 2), measured in
                    // from XLength_Start with the Left1, Left2 and TopEdgebandingLeft values.
                    if (Rebar1VisibleLeft1 == 1 && FlangingType == 2)
                    {
                        // Drawn from XLength_Start + Rebar1DistanceLeft1 back to XLength_Start, so
                        // its length equals Rebar1DistanceLeft1.
                        farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start + Rebar1DistanceLeft1,
                                                               Cube.YLength_Start, 0),
                                                        new XYZ((Cube.XLength_Start),
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                           Rebar1DistanceLeftProperty1,
                                                           Rebar1DistanceLeft1, DimensionTextLocationModeENUM.Bottom)
                        { IsEditable = !(this.RebarLinkChecked == 1) });
                        // Rebar1VisibleLeft2 chooses between the two-segment and the one-segment
                        // continuation on the left.
                        if (Rebar1VisibleLeft2 == 1)
                        {
                            // Spans XLength_Start + Rebar1DistanceLeft2 to XLength_Start +
                            // TopEdgebandingLeft and is bound to Rebar1Left2.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start + Rebar1DistanceLeft2,
                                                               Cube.YLength_Start,
                                                               0),
                                                            new XYZ((Cube.XLength_Start + TopEdgebandingLeft),
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                           RevitParamProperty.Register_Double("Rebar1Left2"),
                                                           Rebar1Left2, DimensionTextLocationModeENUM.Bottom)
                            { IsEditable = !(this.RebarLinkChecked == 1) });
                            // Computed gap Rebar1DistanceLeft2 - Rebar1DistanceLeft1: Left1 = 40
                            // and Left2 = 90 give 50.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start + Rebar1DistanceLeft1,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ(Cube.XLength_Start + Rebar1DistanceLeft2,
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                        RevitParamProperty.Register_Double(),
                                                        Rebar1DistanceLeft2 - Rebar1DistanceLeft1, DimensionTextLocationModeENUM.Bottom));
                        }
                        else
                        {
                            // Segment from the first left bar to the top edge banding, showing
                            // TopEdgebandingLeft - Rebar1DistanceLeft1.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start + Rebar1DistanceLeft1,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ(Cube.XLength_Start + TopEdgebandingLeft,
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                        RevitParamProperty.Register_Double(),
                                                         TopEdgebandingLeft - Rebar1DistanceLeft1, DimensionTextLocationModeENUM.Bottom));
                        }
                    }
                }
                else if (type == 2)
                {
                    // Type 2 repeats the type 1 horizontal layout with the GetRebars_3 bars and
                    // the Rebar3 values. isreadonly is false, and no IsEditable is set on the
                    // extra dimensions.
                    IEnumerable<IBeePCChild_BalconyRebar> rebarlist = null;
                    this.KeepIdMethod(() =>
                    {
                        rebarlist = this.GetRebars_3(0);
                    });
                    // Bar points are again the first endpoints of the rebar lines; GetLineList2
                    // expects X to rise with the index.
                    List<XYZ> rebars3 = rebarlist.Select(rebar => rebar.BeePCLine.XYZ1).ToList();
                    farDimensions = GetLineList2(rebars3,
                               RevitParamProperty.Register_Double("Rebar3Distance_Right"),
                               Rebar3SpaceProperty,
                               RevitParamProperty.Register_Double("Rebar3Distance_Left"),
                               Rebar3Distance_Right,
                               Rebar3Space,
                               Rebar3Distance_Left, false);
                    // Right-flanging extras for the Rebar3 bars, with the same structure as the
                    // Rebar1 block.
                    if (Rebar3VisibleRight1 == 1 && FlangingType == 1)
                    {
                        farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_End - Rebar3DistanceRight1,
                                                               Cube.YLength_Start, 0),
                                                        new XYZ((Cube.XLength_End),
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                           Rebar3DistanceRightProperty1,
                                                           Rebar3DistanceRight1, DimensionTextLocationModeENUM.Bottom));
                        // Rebar3VisibleRight2 chooses between two segments and one segment toward
                        // the right top edge banding.
                        if (Rebar3VisibleRight2 == 1)
                        {
                            // Spans XLength_End - Rebar3DistanceRight2 to XLength_End -
                            // TopEdgebandingRight and is bound to Rebar3Right2.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_End - (Rebar3DistanceRight2),
                                                               Cube.YLength_Start, 0),
                                                            new XYZ((Cube.XLength_End - TopEdgebandingRight),
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                           RevitParamProperty.Register_Double("Rebar3Right2"),
                                                           Rebar3Right2, DimensionTextLocationModeENUM.Bottom));
                            // Computed gap Rebar3DistanceRight2 - Rebar3DistanceRight1.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_End - Rebar3DistanceRight1,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ(Cube.XLength_End - Rebar3DistanceRight2,
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                            RevitParamProperty.Register_Double(),
                                                            Rebar3DistanceRight2 - Rebar3DistanceRight1, DimensionTextLocationModeENUM.Bottom));
                        }
                        else
                        {
                            // Segment to the right top edge banding, with value
                            // TopEdgebandingRight - Rebar3DistanceRight1.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_End - Rebar3DistanceRight1,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ(Cube.XLength_End - TopEdgebandingRight,
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                       RevitParamProperty.Register_Double(),
                                                        TopEdgebandingRight - Rebar3DistanceRight1, DimensionTextLocationModeENUM.Bottom));
                        }
                    }
                    // Left-flanging extras for the Rebar3 bars.
                    if (Rebar3VisibleLeft1 == 1 && FlangingType == 2)
                    {
                        farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start + Rebar3DistanceLeft1,
                                                               Cube.YLength_Start, 0),
                                                        new XYZ((Cube.XLength_Start),
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                           Rebar3DistanceLeftProperty1,
                                                           Rebar3DistanceLeft1, DimensionTextLocationModeENUM.Bottom));
                        // Rebar3VisibleLeft2 chooses between two segments and one segment toward
                        // the left top edge banding.
                        if (Rebar3VisibleLeft2 == 1)
                        {
                            // Spans XLength_Start + Rebar3DistanceLeft2 to XLength_Start +
                            // TopEdgebandingLeft and is bound to Rebar3Left2.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start + Rebar3DistanceLeft2,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ((Cube.XLength_Start + TopEdgebandingLeft),
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                           RevitParamProperty.Register_Double("Rebar3Left2"),
                                                           Rebar3Left2, DimensionTextLocationModeENUM.Bottom));
                            // Computed gap Rebar3DistanceLeft2 - Rebar3DistanceLeft1.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start + Rebar3DistanceLeft1,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ(Cube.XLength_Start + Rebar3DistanceLeft2,
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                        RevitParamProperty.Register_Double(),
                                                        Rebar3DistanceLeft2 - Rebar3DistanceLeft1, DimensionTextLocationModeENUM.Bottom));
                        }
                        else
                        {
                            // Segment to the left top edge banding, with value TopEdgebandingLeft
                            // - Rebar3DistanceLeft1.
                            farDimensions.Add(new BeePCChildEnt_Dimension(this,
                                                        new XYZ(Cube.XLength_Start + Rebar3DistanceLeft1,
                                                               Cube.YLength_Start, 0),
                                                            new XYZ(Cube.XLength_Start + TopEdgebandingLeft,
                                                               Cube.YLength_Start,
                                                               0), 0.3,
                                                       RevitParamProperty.Register_Double(),
                                                        TopEdgebandingLeft - Rebar3DistanceLeft1, DimensionTextLocationModeENUM.Bottom));
                        }
                    }
                }

                // Both type values in this branch assign farDimensions, so the merge always runs
                // here.
                if (farDimensions != null)
                    dimensions.AddRange(farDimensions);
            }
            #endregion

            #region ๅฝ“ๅฟƒๆทน็ญ‹

            else if (type == 3)
            {
                // Type 3 vertical chain, redefined without isreadonly and with a fifth, closing
                // segment. Points are ordered with Y rising with the index, so xyzs[0] is the
                // bottom bar and the last item is the top bar. The chain runs from YLength_End
                // down through the bars to YLength_Start. It sits on the right edge with
                // right-aligned text when FlangingType is 2, and on the left edge otherwise.
                Func<List<XYZ>,
                             RevitParamProperty,
                             RevitParamProperty,
                             RevitParamProperty,
                             double,
                             double,
                             double,
                             List<IBeePCChild_Dimension>
                    > GetLineList = (xyzs,
                                     startRevitParam,
                                     spaceRevitParam,
                                     endRevitParam,
                                     startVal,
                                     spaceVal,
                                     endVal
                                     ) =>
                                     {
                                         List<IBeePCChild_Dimension> dimensions1 = new List<IBeePCChild_Dimension>();
                                         // No vertical chain is drawn when both Q1RightTop and
                                         // Q1LeftTop reach BalconyLength; either one below
                                         // BalconyLength is enough to draw it.
                                         if (Q1RightTop >= BalconyLength && Q1LeftTop >= BalconyLength)
                                             return dimensions1;

                                         int xyzcount = xyzs.Count;

                                         // Fewer than three points again yield an empty list.
                                         if (xyzcount >= 3)
                                         {

                                             var x = FlangingType != 2 ? Cube.XLength_Start : Cube.XLength_End;
                                             var ddl = FlangingType != 2 ? DimensionTextLocationModeENUM.Left : DimensionTextLocationModeENUM.Right;

                                             // Top distance from YLength_End down to the highest
                                             // bar, showing startVal.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(x, Cube.YLength_End, 0),
                                                 new XYZ(x, xyzs[xyzcount - 1].Y, 0), 0.4,
                                                 startRevitParam,
                                                 startVal, ddl));
                                             // Gap between the top two bars, xyzs[last].Y -
                                             // xyzs[last - 1].Y, for example 900 - 750 = 150.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                               new XYZ(x, xyzs[xyzcount - 1].Y, 0),
                                               new XYZ(x, xyzs[xyzcount - 2].Y, 0), 0.4,
                                               RevitParamProperty.Register_Double(),
                                               xyzs[xyzcount - 1].Y - xyzs[xyzcount - 2].Y, ddl));
                                             // Gap between the second and third bars from the top.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                               new XYZ(x, xyzs[xyzcount - 2].Y, 0),
                                               new XYZ(x, xyzs[xyzcount - 3].Y, 0), 0.4,
                                               RevitParamProperty.Register_Double(),
                                               xyzs[xyzcount - 2].Y - xyzs[xyzcount - 3].Y, ddl));

                                             // Repeated spacing from the third bar from the top
                                             // down to the bottom bar. The prefix is the interval
                                             // count xyzcount - 3, so 8 bars give "5x".
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(x, xyzs[xyzcount - 3].Y, 0),
                                                 new XYZ(x, xyzs[0].Y, 0), 0.4,
                                                 spaceRevitParam,
                                                 spaceVal, ddl)
                                             { Prefix = xyzcount - 3 + "x" });

                                             // Bottom distance from the lowest bar to
                                             // YLength_Start, showing endVal.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(x, xyzs[0].Y, 0),
                                                 new XYZ(x, Cube.YLength_Start, 0), 0.4,
                                                 endRevitParam,
                                                 endVal, ddl));
                                         }

                                         return dimensions1;
                                     };

                // Type 3 horizontal chain along the bottom edge, laid out like the type 1 and 2
                // version but without isreadonly. Its margin drops to 0 on the flanged side: with
                // FlangingType 1 the chain starts at XLength_End, and with FlangingType 2 it ends
                // at XLength_Start.
                Func<List<XYZ>,
                         RevitParamProperty,
                         RevitParamProperty,
                         RevitParamProperty,
                         double,
                         double,
                         double,
                         List<IBeePCChild_Dimension>
                    > GetLineList2 = (xyzs,
                                     startRevitParam,
                                     spaceRevitParam,
                                     endRevitParam,
                                     startVal,
                                     spaceVal,
                                     endVal
                                     ) =>
                                     {
                                         List<IBeePCChild_Dimension> dimensions1 = new List<IBeePCChild_Dimension>();

                                         int xyzcount = xyzs.Count;

                                         if (xyzcount >= 3)
                                         {
                                             // The right margin is EdgebandingWidthRight unless
                                             // FlangingType is 1, where it is 0.
                                             var gdh = FlangingType != 1 ? this.EdgebandingWidthRight : 0;

                                             // Right distance from the margin to the rightmost
                                             // bar, showing startVal.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(Cube.XLength_End - (gdh), Cube.YLength_Start, 0),
                                                 new XYZ(xyzs[xyzcount - 1].X, Cube.YLength_Start, 0), 0.3,
                                                 startRevitParam,
                                                 startVal, DimensionTextLocationModeENUM.Bottom));
                                             // Gap between the two rightmost bars from their X
                                             // values.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                               new XYZ(xyzs[xyzcount - 1].X, Cube.YLength_Start, 0),
                                               new XYZ(xyzs[xyzcount - 2].X, Cube.YLength_Start, 0), 0.3,
                                               RevitParamProperty.Register_Double(),
                                               (xyzs[xyzcount - 1].X - xyzs[xyzcount - 2].X), DimensionTextLocationModeENUM.Bottom));
                                             // Gap between the second- and third-rightmost bars.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                               new XYZ(xyzs[xyzcount - 2].X, Cube.YLength_Start, 0),
                                               new XYZ(xyzs[xyzcount - 3].X, Cube.YLength_Start, 0), 0.3,
                                               RevitParamProperty.Register_Double(),
                                               (xyzs[xyzcount - 2].X - xyzs[xyzcount - 3].X), DimensionTextLocationModeENUM.Bottom));

                                             // Repeated spacing back to the leftmost bar, prefixed
                                             // with the interval count xyzcount - 3.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(xyzs[xyzcount - 3].X, Cube.YLength_Start, 0),
                                                 new XYZ(xyzs[0].X, Cube.YLength_Start, 0), 0.3,
                                                 spaceRevitParam,
                                                 spaceVal, DimensionTextLocationModeENUM.Bottom)
                                             { Prefix = xyzcount - 3 + "x" });
                                             // The left margin is EdgebandingWidthLeft unless
                                             // FlangingType is 2, where it is 0.
                                             var gdh2 = FlangingType != 2 ? this.EdgebandingWidthLeft : 0;
                                             // Left distance from the leftmost bar to the left
                                             // margin, showing endVal.
                                             dimensions1.Add(new BeePCChildEnt_Dimension(this,
                                                 new XYZ(xyzs[0].X, Cube.YLength_Start, 0),
                                                 new XYZ(Cube.XLength_Start + (gdh2), Cube.YLength_Start, 0), 0.3,
                                                 endRevitParam,
                                                 endVal, DimensionTextLocationModeENUM.Bottom));
                                         }

                                         return dimensions1;
                                     };

                // Vertical hooping bars come from the left set, or from the right set when
                // FlangingType is 2. This matches the edge GetLineList picks for the chain. The
                // query runs inside KeepIdMethod like the rebar queries above, and rebarlist must
                // be set before the next line reads it.
                IEnumerable<IBeePCChild_Hooping_Beam> rebarlist = null;
                this.KeepIdMethod(() =>
                {
                    rebarlist = this.FlangingType != 2 ? this.GetRebars_Hooping_Left(1) : this.GetRebars_Hooping_Right(1);
                });
                // Hooping points use each item's Min point rather than a line endpoint.
                List<XYZ> rebars1 = rebarlist.Select(rebar => rebar.Min).ToList();
                // The edge distances HoopingEdgeUp and HoopingEdgeDown are bound to properties
                // registered by name, and the spacing to HoopingSpace_LeftProperty, whichever side
                // is drawn.
                List<IBeePCChild_Dimension> leftdimensions = GetLineList(rebars1,
                           RevitParamProperty.Register_Double("HoopingEdgeUp"),
                           HoopingSpace_LeftProperty,
                           RevitParamProperty.Register_Double("HoopingEdgeDown"),
                           HoopingEdgeUp,
                           HoopingSpace_Left,
                           HoopingEdgeDown);
                // May add nothing when both Q1 top values reach BalconyLength or fewer than three
                // hooping bars exist.
                dimensions.AddRange(leftdimensions);

                // Centre hooping bars are fetched directly, without KeepIdMethod, and chained
                // along the bottom edge with HoopingSpace and the beam distances.
                List<XYZ> rebars2 = GetRebars_Hooping_Center(1).Select(rebar => rebar.Min).ToList();
                List<IBeePCChild_Dimension> rightdimensions = GetLineList2(rebars2,
                 RevitParamProperty.Register_Double("HoopingDistance_Right_Beam"),
                        HoopingSpaceProperty,
                           RevitParamProperty.Register_Double("HoopingDistance_Left_Beam"),
                         HoopingDistance_Right_Beam,
                          HoopingSpace,
                          HoopingDistance_Left_Beam);
                // Appended after the vertical hooping chain, so the horizontal dimensions follow
                // the vertical ones.
                dimensions.AddRange(rightdimensions);

                // With BalconyType 2, out-length dimensions are added. Rebar5OutLength goes above
                // the top edge on the same side as the vertical chain. Flanged panels also get
                // Rebar9OutLength beyond the flanged side edge.
                if (BalconyType == 2)
                {
                    var x = FlangingType != 2 ? Cube.XLength_Start : Cube.XLength_End;
                    var ddl = FlangingType != 2 ? DimensionTextLocationModeENUM.Left : DimensionTextLocationModeENUM.Right;

                    // Runs from YLength_End up to YLength_End + Rebar5OutLength; SetLock is called
                    // with three parameter names.
                    var by = new BeePCChildEnt_Dimension(this,
                        new XYZ(x, Cube.YLength_End, 0),
                        new XYZ(x, (Cube.YLength_End + (Rebar5OutLength)), 0), 0.4,
                        RevitParamProperty.Register_Double("Rebar5OutLength"),
                        Rebar5OutLength, ddl); by.SetLock("Rebar5Locked_Top", "Rebar5OutLength", "Locked11la");
                    // Added before by is reassigned, so the Rebar5 dimension stays in the list.
                    dimensions.Add(by);

                    // FlangingType 2 extends left from XLength_Start by Rebar9OutLength_Left; any
                    // other nonzero value extends right from XLength_End by Rebar9OutLength_Right.
                    // Both pass Rebar9Locked_LR and the same third lock name as the Rebar5
                    // dimension.
                    if (FlangingType != 0)
                    {
                        if (FlangingType == 2)
                        {
                            by = new BeePCChildEnt_Dimension(this,
                                       new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0),
                                           new XYZ(Cube.XLength_Start - Rebar9OutLength_Left,
                                              Cube.YLength_Start, 0), 0.3,
                                          RevitParamProperty.Register_Double("Rebar9OutLength_Left"),
                                          Rebar9OutLength_Left,
                                          DimensionTextLocationModeENUM.Bottom); by.SetLock("Rebar9Locked_LR", "Rebar9OutLength_Left", "Locked11la");
                        }
                        else
                        {
                            by = new BeePCChildEnt_Dimension(this,
                                       new XYZ(Cube.XLength_End, Cube.YLength_Start, 0),
                                           new XYZ(Cube.XLength_End + Rebar9OutLength_Right,
                                              Cube.YLength_Start, 0), 0.3,
                                          RevitParamProperty.Register_Double("Rebar9OutLength_Right"),
                                          Rebar9OutLength_Right,
                                          DimensionTextLocationModeENUM.Bottom);
                            by.SetLock("Rebar9Locked_LR", "Rebar9OutLength_Right", "Locked11la");
                        }
                        // The reassigned by is a new object, so the Rebar5 dimension already in
                        // the list is not affected.
                        dimensions.Add(by);
                    }


                }
            }

            #endregion

            // Returns the accumulated list; an unknown type returns it empty.
            return dimensions;
        }
        #endregion
    }

}

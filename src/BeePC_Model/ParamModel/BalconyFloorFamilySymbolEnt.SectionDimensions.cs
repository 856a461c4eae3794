/*
 * Builds the dimension annotations for the side section of a balcony floor symbol, as a list of
 * BeePCChildEnt_Dimension objects that each hold two model points, a parameter property, the value
 * to show and a text placement. GetDimensions_Side picks a set by its type argument: 0 gives the
 * beam, edge band, cover and thickness dimensions, while 1 and 3 share an overall height and
 * length and then add rebar projection dimensions. Type 3 also fetches hooping rebars and turns
 * their Min points into a chain of spacing dimensions through a local helper. Each dimension is
 * built from the symbol's Cube bounds and its parameter values when the method is called, and all
 * of them lie on the plane X = Cube.XLength_Start.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit;
using Autodesk.Revit.DB.Mechanical;
using BeePC_Model;
using BeePC_Model.ParamModel.Base;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor, IBeePCHost
    {
        /// <summary>
        /// Any type other than 0, 1 or 3 skips every branch and returns an empty list.
        /// </summary>
        public IEnumerable<IBeePCChild_Dimension> GetDimensions_Side(int type)
        {
            List<IBeePCChild_Dimension> children = new List<IBeePCChild_Dimension>();
            if (type == 0)
            {
                var dimensionMode = DimSideDirection ? DimensionTextLocationModeENUM.Right : DimensionTextLocationModeENUM.Left;
                // For balcony type 2 the heights are measured up from -Q3 and use the _Real height
                // values; other types measure from -Q2 with the plain heights.
                if (BalconyType == 2)
                {
                    children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Q3), new XYZ(Cube.XLength_Start, Cube.YLength_Start, 0), 0.2, Q3Property, Q3, dimensionMode));
                    children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Q3), new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start), 0.4, RevitParamProperty.Register_Double("BeamHeight_Real"), BeamHeight_Real, dimensionMode));
                    children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Q3), new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End), 0.4, RevitParamProperty.Register_Double("EdgebandingHeight_Real"), EdgebandingHeight_Real, dimensionMode));
                }
                else
                {
                    children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Q2), new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start), 0.4, RevitParamProperty.Register_Double("BeamHeight"), BeamHeight, dimensionMode));
                    children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, -Q2), new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End), 0.4, EdgebandingHeightProperty, EdgebandingHeight, dimensionMode));
                }
    
                // Overall height from the top of the Cube down to its bottom; the value shown is
                // the sum BeamHeight + EdgebandingHeight rather than a single parameter, and it
                // uses 0.7 where the partial height dimensions use 0.4.
                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End), new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start), 0.7, RevitParamProperty.Register_Double(), BeamHeight + EdgebandingHeight, dimensionMode));
 
         
                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End), new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, Cube.ZLength_End), 0.4, RevitParamProperty.Register_Double("EdgebandingWidthAll"), EdgebandingWidthAll, DimensionTextLocationModeENUM.Top));
                // Measured back from the far Y end of the Cube by Q1_Top at elevation 0, with a
                // hint text attached through TipInfoEx.
                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_End, 0), new XYZ(Cube.XLength_Start, Cube.YLength_End - Q1_Top, 0), 0.4, RevitParamProperty.Register_Double("Q1_Top"), Q1_Top, DimensionTextLocationModeENUM.Top) { TipInfoEx = "搁置长度+外墙饰面和保温层厚度+封边与外墙距离" });

                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, Cube.YLength_Start + BeamWidth, Cube.ZLength_Start), 0.4, RevitParamProperty.Register_Double("EdgebandingWidthAll"), EdgebandingWidthAll, DimensionTextLocationModeENUM.Bottom));
                // Starts where the previous bottom dimension ends (YLength_Start + BeamWidth), so
                // the two form one chain along the bottom edge.
                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start + BeamWidth, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, Cube.YLength_Start + BeamWidth + Q6, Cube.ZLength_Start), 0.4, Q6Property, Q6, DimensionTextLocationModeENUM.Bottom));
                var dimensionMode1 = DimSideDirection ? DimensionTextLocationModeENUM.Left : DimensionTextLocationModeENUM.Right;
                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, Cube.ZLength_End), new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, Cube.ZLength_End - Q5), 0.2, Q5Property, Q5, dimensionMode1));

                // The Q2 offset runs from -Q2 up to 0 at the inner face of the edge band; the
                // thickness dimension below continues the chain further down from -Q2.
                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, -Q2), new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, 0), 0.2, Q2Property, Q2, dimensionMode1));
                // The slab thickness is drawn only for balcony type 2 or when there are no truss
                // rows.
                if (BalconyType == 2 || TrussRows == 0)
                {
                    children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, -Q2), new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, -Q2 - BalconyThickness), 0.2, BalconyThicknessProperty, BalconyThickness, dimensionMode1));
                }
            }
            else if (type == 1 || type == 3)
            {
                // Type 1 and type 3 share this overall height and the balcony length along the
                // top; neither can be edited and their text sides are fixed.
                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End), new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start), 0.4, RevitParamProperty.Register_Double(), BeamHeight + EdgebandingHeight, DimensionTextLocationModeENUM.Left));
                children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_End), new XYZ(Cube.XLength_Start, Cube.YLength_End, Cube.ZLength_End), 0.4, BalconyLengthProperty, BalconyLength, DimensionTextLocationModeENUM.Top) { IsEditable = false });
    
    
                if (type == 1)
                {
                    // Elevation of the top Rebar1 centreline: below -Q2 by the cover plus half the
                    // bar diameter, e.g. Q2 = 0, cover 15, diameter 10 gives -20.
                    var Rebar_Hz = -ProtectBoardThickness - Rebar1Diameter / 2 - Q2;

                    BeePCChildEnt_Dimension dim00;
                    // With balcony type 2 or no truss rows, the top bar is dimensioned by how far
                    // it projects past the far Y end; otherwise by the run Rebar1Length -
                    // Rebar1LineLength measured from the inner face of the edge band.
                    if (BalconyType == 2 || TrussRows == 0)
                    {
                        dim00 = new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_End, Rebar_Hz), new XYZ(Cube.XLength_Start, Cube.YLength_End + Rebar1OutLength, Rebar_Hz), 0.2, RevitParamProperty.Register_Double("Rebar1OutLength"), Rebar1OutLength, DimensionTextLocationModeENUM.Top)
                        {
                            Distance_First = 10,
                            Distance_Second = 10
                        };
                        // The lock is applied only for balcony types other than 2, so in this
                        // branch the lock name passed is "Locked11la".
                        if (BalconyType != 2)
                        {
                            dim00.SetLock("Rebar1Locked_Top", "Rebar1OutLength", BalconyType == 2 ? "Locked5d" : "Locked11la");
                        }

                    }
                    else
                    {
                        // Here the drawn length comes from Rebar1Length - Rebar1LineLength while
                        // the value shown is Rebar1Length_Other.
                        dim00 = new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, Rebar_Hz), new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth + Rebar1Length - Rebar1LineLength, Rebar_Hz), 0.2, RevitParamProperty.Register_Double("Rebar1Length_Other"), Rebar1Length_Other, DimensionTextLocationModeENUM.Top)
                        {
                            Distance_First = 10,
                            Distance_Second = 10
                        };
                        if (BalconyType != 2)
                        {
                            dim00.SetLock("Rebar1Locked_Top", "Rebar1Length_Other", "Locked40d");
                        }
                    }

                    // dim00 holds whichever top-bar dimension the branch above built; the variable
                    // is reused for the bottom-bar dimensions that follow.
                    children.Add(dim00);

                    children.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, Cube.YLength_Start + BeamWidth, Cube.ZLength_Start), 0.4, RevitParamProperty.Register_Double("EdgebandingWidthAll"), EdgebandingWidthAll, DimensionTextLocationModeENUM.Bottom) { IsEditable = false });

                    // Elevation of the bottom Rebar3 centreline: up from the slab bottom by the
                    // cover, the full Rebar4 diameter and half the Rebar3 diameter, e.g. thickness
                    // 130, cover 15, Rebar4 8, Rebar3 10, Q2 0 gives -130 + 15 + 8 + 5 = -102.
                    var Rebar_Hz2 = -BalconyThickness + ProtectBoardThickness + Rebar4Diameter + Rebar3Diameter / 2 - Q2;

                        // Only balcony type 2 gets an inward dimension for the bottom bar, drawn
                        // from the edge band face toward smaller Y by Rebar3LineLength.
                        if (BalconyType == 2)
                        {
                            dim00 = new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth, Rebar_Hz2), new XYZ(Cube.XLength_Start, Cube.YLength_Start + EdgebandingWidth - Rebar3LineLength, Rebar_Hz2), 0.2, RevitParamProperty.Register_Double("Rebar3InLength"), Rebar3InLength, DimensionTextLocationModeENUM.Top)
                            {
                                Distance_First = 10,
                                Distance_Second = 10
                            };
                            if (BalconyType != 2)
                            {
                                dim00.SetLock("Rebar3Locked_Bottom", "Rebar3InLength", "Locked5d");
                            }
                            children.Add(dim00);
                        }
                       
                    // The outward projection of the bottom bar past the far Y end puts its text at
                    // the bottom, while the top bar's projection puts its text at the top.
                    dim00 = new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_End, Rebar_Hz2), new XYZ(Cube.XLength_Start, Cube.YLength_End + Rebar3OutLength, Rebar_Hz2), 0.2, RevitParamProperty.Register_Double("Rebar3OutLength"), Rebar3OutLength, DimensionTextLocationModeENUM.Bottom)
                    {
                        Distance_First = 10,
                        Distance_Second = 10
                    };
                    if (BalconyType != 2)
                    {
                        // For the non-type-2 cases that reach SetLock, the lock name passed is
                        // "Locked12d".
                        dim00.SetLock("Rebar3Locked_Top", "Rebar3OutLength", BalconyType == 2 ? "Locked5d" : "Locked12d");
                    }
                    children.Add(dim00);
                }
                else if (type == 3)
                {
                    // Rebar5 sits below -Q2 by the height that Edgebanding.GetEdgebanding_Height
                    // returns for Edgebanding00 of the left edge band; Rebar6 below uses
                    // Edgebanding10 the same way.
                    var Rebar_Hz3 = - Edgebanding.GetEdgebanding_Height(Edgebanding.EdgebandingLeft, Edgebanding.EdgebandingLeft.Edgebanding00) - Q2;

                    var dim00 = new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_End, Rebar_Hz3), new XYZ(Cube.XLength_Start, Cube.YLength_End + Rebar5OutLength, Rebar_Hz3), 0.2, RevitParamProperty.Register_Double("Rebar5OutLength"), Rebar5OutLength, DimensionTextLocationModeENUM.Top)
                    {
                        Distance_First = 10,
                        Distance_Second = 10
                    };
                    // Unlike Rebar1 and Rebar3, the Rebar5 and Rebar6 locks are set whatever the
                    // balcony type.
                    dim00.SetLock("Rebar5Locked_Top", "Rebar5OutLength", "Locked11la");
                    children.Add(dim00);

                    var Rebar_Hz6 = - Edgebanding.GetEdgebanding_Height(Edgebanding.EdgebandingLeft, Edgebanding.EdgebandingLeft.Edgebanding10) - Q2;

                    dim00 = new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_End, Rebar_Hz6), new XYZ(Cube.XLength_Start, Cube.YLength_End + Rebar6OutLength, Rebar_Hz6), 0.2, RevitParamProperty.Register_Double("Rebar6OutLength"), Rebar6OutLength, DimensionTextLocationModeENUM.Top)
                    {
                        Distance_First = 10,
                        Distance_Second = 10
                    };
                    dim00.SetLock("Rebar6Locked_Top", "Rebar6OutLength", "Locked15d");
                    children.Add(dim00);

                    // Builds a chain of bottom dimensions along Y from rebar points: far end to
                    // last point, last to second-last, second-last to third-last, third-last to
                    // first point as one grouped spacing, then first point to YLength_Start.
                    Func<List<XYZ>, RevitParamProperty, RevitParamProperty, RevitParamProperty, double, double, double, List<IBeePCChild_Dimension>> dis = (xyzs, startRevitParam, spaceRevitParam, endRevitParam, startVal, spaceVal, endVal) =>
                    {
                        var list = new List<IBeePCChild_Dimension>();
                        // Nothing is produced unless at least one of Q1RightTop or Q1LeftTop is
                        // shorter than the balcony length.
                        if (Q1RightTop < BalconyLength || Q1LeftTop < BalconyLength)
                        {
                            var ptsCount = xyzs.Count;
                            // Fewer than three points cannot fill the three single segments, so
                            // the list is returned empty.
                            if (ptsCount >= 3)
                            {
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, Cube.YLength_End, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, xyzs[ptsCount - 1].Y, Cube.ZLength_Start), 0.4, startRevitParam, startVal, DimensionTextLocationModeENUM.Bottom));
                                // The two single middle segments show their measured Y difference;
                                // the end segments and the grouped spacing show the values passed
                                // in instead.
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, xyzs[ptsCount - 1].Y, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, xyzs[ptsCount - 2].Y, Cube.ZLength_Start), 0.4, RevitParamProperty.Register_Double(), xyzs[ptsCount - 1].Y - xyzs[ptsCount - 2].Y, DimensionTextLocationModeENUM.Bottom));
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, xyzs[ptsCount - 2].Y, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, xyzs[ptsCount - 3].Y, Cube.ZLength_Start), 0.4, RevitParamProperty.Register_Double(), xyzs[ptsCount - 2].Y - xyzs[ptsCount - 3].Y, DimensionTextLocationModeENUM.Bottom));
                                // The grouped span from index ptsCount-3 down to 0 covers
                                // ptsCount-3 gaps, e.g. 7 points give the prefix "4x" in front of
                                // the spacing value.
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, xyzs[ptsCount - 3].Y, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, xyzs[0].Y, Cube.ZLength_Start), 0.4, spaceRevitParam, spaceVal, DimensionTextLocationModeENUM.Bottom) { Prefix = ((ptsCount - 3) + "x") });
                                list.Add(new BeePCChildEnt_Dimension(this, new XYZ(Cube.XLength_Start, xyzs[0].Y, Cube.ZLength_Start), new XYZ(Cube.XLength_Start, Cube.YLength_Start, Cube.ZLength_Start), 0.4, endRevitParam, endVal, DimensionTextLocationModeENUM.Bottom));
                            }
                        }
                        return list;
                    };

                    IEnumerable<IBeePCChild_Hooping_Beam> rebarlist = null;
                    KeepIdMethod(() =>
                    {
                        // Flanging type 2 takes the right-hand hooping bars and every other type
                        // the left-hand ones, both fetched with argument 1.
                        if (FlangingType != 2)
                        {
                            rebarlist = GetRebars_Hooping_Left(1);
                        }
                        else
                        {
                            rebarlist = GetRebars_Hooping_Right(1);
                        }
                    });

                    // Only each bar's Min point is used; dis reads their Y values, in list order,
                    // to place the chain.
                    var ptgs = rebarlist.Select(rebar => rebar.Min).ToList();
                    // HoopingEdgeUp labels the segment at the far Y end and HoopingEdgeDown the
                    // one at YLength_Start, with HoopingSpace_Left as the repeated spacing.
                    var children1 = dis(ptgs, RevitParamProperty.Register_Double("HoopingEdgeUp"), HoopingSpace_LeftProperty, RevitParamProperty.Register_Double("HoopingEdgeDown"), HoopingEdgeUp, HoopingSpace_Left, HoopingEdgeDown);
                    children.AddRange(children1);


                }
            }
            // The list holds the dimensions in the order they were added; for type 3 the hooping
            // chain comes last.
            return children;
        }
    }
}

/*
 * Lays out, in plan, the hoses that run from a column's sleeves out to its edges. InitHoseEnts
 * first fills HoseEnts with a chain of side and corner hoses in perimeter order, chosen by
 * hoseOutType. Do then trims the segment counts in HoseLayoutEnts until they fit and pairs the
 * i-th chained hose with the i-th spaced end point, giving each a bend point. It also sends the
 * remaining side and corner hoses straight out to a fixed edge. HoseLayoutEnt models one straight
 * edge segment and spreads its hose ends evenly along it; Do reads HoseEnts, so InitHoseEnts must
 * run first.
 */
using Autodesk.Revit.DB.Structure;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel
{
    public partial class ColumnFamilySymbolEnt
        : BeePCFamilySymbolEnt_Sleeve_Hoist<ColumnFamilyEnt>
        , IBeePCHost_Column
    {
        public partial class HoseLayoutManager
        {
            /// <summary>
            /// 初始化连接点
            /// </summary>
            /// <param name="ent"></param>
            /// <param name="hoseOutType">
            /// 1，左边方向和上边方向有出图要求
            /// 2，上边方向和右边方向有出图要求
            /// 3，下边方向和右边方向有出图要求
            /// 4，右边方向和下边方向有出图要求
            /// 5，左边方向有出图要求
            /// 6，上边方向有出图要求
            /// 7，右边方向有出图要求
            /// 8，下边方向有出图要求
            /// </param>
            public void InitHoseEnts(ColumnFamilySymbolEnt ent, int hoseOutType)
            {
                // The list is rebuilt on every call; a hoseOutType outside 1 to 8 matches no
                // branch and leaves it empty, so Do then routes no chained hoses.
                HoseEnts = new List<HoseEnt>();

                // Each branch walks the perimeter one way: the hoses of one side, the corner hose
                // where that side meets the next, then the next side, so hoses that are neighbours
                // in the list are neighbours on the column. Type 1 gives the bottom side
                // (reversed), the bottom-left corner, the left side, the top-left corner and the
                // top side.
                if (hoseOutType == 1)
                {
                    //左边方向和上边方向有出图要求
                    HoseEnts.AddRange(GetHoseEnts_Bottom(ent));
                    HoseEnts.Add(ent.Hose_BottomLeft);
                    HoseEnts.AddRange(GetHoseEnts_Left(ent));
                    HoseEnts.Add(ent.Hose_TopLeft);
                    HoseEnts.AddRange(GetHoseEnts_Top(ent));
                }
                if (hoseOutType == 2)
                {
                    //上边方向和右边方向有出图要求
                    HoseEnts.AddRange(GetHoseEnts_Left(ent));
                    HoseEnts.Add(ent.Hose_TopLeft);
                    HoseEnts.AddRange(GetHoseEnts_Top(ent));
                    HoseEnts.Add(ent.Hose_TopRight);
                    HoseEnts.AddRange(GetHoseEnts_Right(ent));
                }
                if (hoseOutType == 3)
                {
                    //下边方向和右边方向有出图要求
                    HoseEnts.AddRange(GetHoseEnts_Top(ent));
                    HoseEnts.Add(ent.Hose_TopRight);
                    HoseEnts.AddRange(GetHoseEnts_Right(ent));
                    HoseEnts.Add(ent.Hose_BottomRight);
                    HoseEnts.AddRange(GetHoseEnts_Bottom(ent));
                }
                if (hoseOutType == 4)
                {
                    //右边方向和下边方向有出图要求
                    HoseEnts.AddRange(GetHoseEnts_Right(ent));
                    HoseEnts.Add(ent.Hose_BottomRight);
                    HoseEnts.AddRange(GetHoseEnts_Bottom(ent));
                    HoseEnts.Add(ent.Hose_BottomLeft);
                    HoseEnts.AddRange(GetHoseEnts_Left(ent));
                }
                // Types 5 to 8 are the first three groups of types 2, 3, 4 and 1 respectively: one
                // side, its corner and the next side.
                if (hoseOutType == 5)
                {
                    //左边方向有出图要求
                    HoseEnts.AddRange(GetHoseEnts_Left(ent));
                    HoseEnts.Add(ent.Hose_TopLeft);
                    HoseEnts.AddRange(GetHoseEnts_Top(ent));
                }
                if (hoseOutType == 6)
                {
                    //上边方向有出图要求
                    HoseEnts.AddRange(GetHoseEnts_Top(ent));
                    HoseEnts.Add(ent.Hose_TopRight);
                    HoseEnts.AddRange(GetHoseEnts_Right(ent));
                }
                if (hoseOutType == 7)
                {
                    //右边方向有出图要求
                    HoseEnts.AddRange(GetHoseEnts_Right(ent));
                    HoseEnts.Add(ent.Hose_BottomRight);
                    HoseEnts.AddRange(GetHoseEnts_Bottom(ent));
                }
                if (hoseOutType == 8)
                {
                    //下边有出图要求
                    HoseEnts.AddRange(GetHoseEnts_Bottom(ent));
                    HoseEnts.Add(ent.Hose_BottomLeft);
                    HoseEnts.AddRange(GetHoseEnts_Left(ent));
                }
            }

            private List<HoseEnt> GetHoseEnts_Left(ColumnFamilySymbolEnt ent)
            {
                // Only the first H_Rebar_Count hoses are taken; Take returns fewer if the stored
                // list is shorter.
                return ent.Hoses_H_Left.Take(ent.H_Rebar_Count).ToList();
            }
            private List<HoseEnt> GetHoseEnts_Right(ColumnFamilySymbolEnt ent)
            {
                List<HoseEnt> dEnts = ent.Hoses_H_Right.Take(ent.H_Rebar_Count).ToList();
                // The right side is reversed so that the chain keeps running one way around the
                // column; stored R0, R1, R2 come out as R2, R1, R0.
                dEnts.Reverse();
                return dEnts;
            }
            private List<HoseEnt> GetHoseEnts_Top(ColumnFamilySymbolEnt ent)
            {
                // The top and bottom sides are cut to B_Rebar_Count rather than H_Rebar_Count.
                return ent.Hoses_B_Top.Take(ent.B_Rebar_Count).ToList();
            }
            private List<HoseEnt> GetHoseEnts_Bottom(ColumnFamilySymbolEnt ent)
            {
                List<HoseEnt> dEnts = ent.Hoses_B_Bottom.Take(ent.B_Rebar_Count).ToList();
                // Reversed for the same reason as the right side: stored B0, B1 come out as B1,
                // B0.
                dEnts.Reverse();
                return dEnts;
            }
            /// <summary>
            /// 进行进行连接
            /// </summary>
            /// <param name="ent"></param>
            /// <param name="hoseOutType">
            /// 1，左边方向和上边方向有出图要求
            /// 2，上边方向和右边方向有出图要求
            /// 3，下边方向和右边方向有出图要求
            /// 4，右边方向和下边方向有出图要求
            /// 5，左边方向有出图要求
            /// 6，上边方向有出图要求
            /// 7，右边方向有出图要求
            /// 8，下边方向有出图要求
            /// </param>
            public void Do(ColumnFamilySymbolEnt ent, int hoseOutType)
            {
                // Every hose change in this method runs inside the delegate passed to
                // WantToModify.
                ent.WantToModify(new Action(() =>
                {
                    IEnumerable<IBeePCChild_Hose_Column> hs = ent.GetHoses();
                    List<Autodesk.Revit.DB.XYZ> endXYZs = new List<Autodesk.Revit.DB.XYZ>();
                    // hcs[i] is the hose object whose Ent is HoseEnts[i]; First throws
                    // InvalidOperationException if GetHoses has no match for a chained hose.
                    List<IBeePCChild_Hose_Column> hcs =
                        HoseEnts.Select(
                            p => hs.First(pp => pp.Ent == p))
                                .ToList();

                    // MaxCount and NeedCount here belong to the manager, not to a HoseLayoutEnt;
                    // their difference is how many end points are removed from the segments below.
                    int needMoreCount = MaxCount - NeedCount;
                    int index = HoseLayoutEnts.Count - 1;
                    // The loop walks the segments from last to first, wrapping around, and lowers
                    // a segment by one only while it holds more than one point, unless no segment
                    // does. For example, counts 3, 1, 2 with two to remove become 3, 1, 1 and then
                    // 2, 1, 1, because the middle segment is skipped.
                    while (needMoreCount > 0)
                    {
                        if (HoseLayoutEnts[index].NeedCount > 1 ||
                            HoseLayoutEnts.FirstOrDefault(p => p.NeedCount > 1) == null)
                        {
                            HoseLayoutEnts[index].NeedCount -= 1;
                            needMoreCount -= 1;
                        }
                        index -= 1;
                        if (index < 0)
                        {
                            index = HoseLayoutEnts.Count - 1;
                        }
                    }
                    // The points are joined in segment order, so endXYZs[i] is the end for the
                    // i-th chained hose; there must be at least HoseEnts.Count points or the loop
                    // below indexes past the end.
                    HoseLayoutEnts.ForEach(p =>
                    {
                        endXYZs.AddRange(p.XYZs);
                    });
                    for (int i = 0; i < HoseEnts.Count; i++)
                    {
                        //开始点
                        Autodesk.Revit.DB.XYZ startXYZ = hcs[i].Curves.StartXYZ;
                        // Z is zeroed so that every route point lies in the plan at Z = 0.
                        startXYZ += new Autodesk.Revit.DB.XYZ(0, 0, -startXYZ.Z);
                        //开始到结束方向上排第一个的点
                        Autodesk.Revit.DB.XYZ firstXYZ = null;
                        // For types 1 to 4 the bend lies halfway between start and end. An end on
                        // the left or right edge (X = ±B/2) keeps its Y and takes the middle X;
                        // any other end keeps its X and takes the middle Y. With B = 400, start
                        // (100, 50) and end (200, -30) bend at (150, -30).
                        if (hoseOutType <= 4)
                        {
                            if (endXYZs[i].X.IsAlmostEqualTo(ent.B / 2d) || endXYZs[i].X.IsAlmostEqualTo(-ent.B / 2d))
                            {
                                firstXYZ = new Autodesk.Revit.DB.XYZ((startXYZ.X + endXYZs[i].X) / 2, endXYZs[i].Y, 0);
                            }
                            else
                            {
                                firstXYZ = new Autodesk.Revit.DB.XYZ(endXYZs[i].X, (startXYZ.Y + endXYZs[i].Y) / 2, 0);
                            }
                        }
                        else
                        {
                            // For types 5 to 8 the bend is pulled inward from the end's edge by
                            // Corner_DistanceToEdge plus half of Corner_Sleeve_OutSideDiameter. An
                            // end on none of the four edges leaves firstXYZ null.
                            if (endXYZs[i].X.IsAlmostEqualTo(ent.B / 2d))
                            {
                                firstXYZ = new Autodesk.Revit.DB.XYZ(endXYZs[i].X - ent.Corner_DistanceToEdge - ent.Corner_Sleeve_OutSideDiameter / 2d, endXYZs[i].Y, 0);
                            }
                            else if (endXYZs[i].X.IsAlmostEqualTo(-ent.B / 2d))
                            {
                                firstXYZ = new Autodesk.Revit.DB.XYZ(endXYZs[i].X + ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2d, endXYZs[i].Y, 0);
                            }
                            else if (endXYZs[i].Y.IsAlmostEqualTo(ent.H / 2d))
                            {
                                firstXYZ = new Autodesk.Revit.DB.XYZ(endXYZs[i].X, endXYZs[i].Y - ent.Corner_DistanceToEdge - ent.Corner_Sleeve_OutSideDiameter / 2d, 0);
                            }
                            else if (endXYZs[i].Y.IsAlmostEqualTo(-ent.H / 2d))
                            {
                                firstXYZ = new Autodesk.Revit.DB.XYZ(endXYZs[i].X, endXYZs[i].Y + ent.Corner_DistanceToEdge + ent.Corner_Sleeve_OutSideDiameter / 2d, 0);
                            }
                        }
                        // The last argument is 50 for every SetValue call in this method.
                        hcs[i].Ent.SetValue(startXYZ, firstXYZ, endXYZs[i], 50);
                    }
                    // When the chain does not cover the right side, the right-side hoses and both
                    // right corners go straight to X = B/2 at their start Y; the bend point and
                    // the end are the same point.
                    if (hoseOutType == 1 ||
                        hoseOutType == 5 ||
                        hoseOutType == 8)
                    {
                        Autodesk.Revit.DB.XYZ sXYZ_TopRight = hs.First(pp => pp.Ent == ent.Hose_TopRight).Curves.StartXYZ;
                        sXYZ_TopRight += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_TopRight.Z);
                        Autodesk.Revit.DB.XYZ eXYZ_TopRight = new Autodesk.Revit.DB.XYZ(ent.B / 2d, sXYZ_TopRight.Y, 0);
                        ent.Hose_TopRight.SetValue(sXYZ_TopRight, eXYZ_TopRight, eXYZ_TopRight, 50);
                        Autodesk.Revit.DB.XYZ sXYZ_RightBottom = hs.First(pp => pp.Ent == ent.Hose_BottomRight).Curves.StartXYZ;
                        sXYZ_RightBottom += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_RightBottom.Z);
                        Autodesk.Revit.DB.XYZ eXYZ_RightBottom = new Autodesk.Revit.DB.XYZ(ent.B / 2d, sXYZ_RightBottom.Y, 0);
                        ent.Hose_BottomRight.SetValue(sXYZ_RightBottom, eXYZ_RightBottom, eXYZ_RightBottom, 50);
                        // The stored list is indexed directly here, in stored order, unlike
                        // GetHoseEnts_Right.
                        for (int i = 0; i < ent.H_Rebar_Count; i++)
                        {
                            Autodesk.Revit.DB.XYZ sXYZ_HR = hs.First(pp => pp.Ent == ent.Hoses_H_Right[i]).Curves.StartXYZ;
                            sXYZ_HR += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_HR.Z);
                            Autodesk.Revit.DB.XYZ eXYZ_HR = new Autodesk.Revit.DB.XYZ(ent.B / 2d, sXYZ_HR.Y, 0);
                            ent.Hoses_H_Right[i].SetValue(sXYZ_HR, eXYZ_HR, eXYZ_HR, 50);
                        }
                    }
                    // When the chain does not cover the bottom, the bottom hoses and both bottom
                    // corners go straight down to Y = -H/2 at their start X.
                    if (hoseOutType == 2 ||
                        hoseOutType == 5 ||
                        hoseOutType == 6)
                    {
                        Autodesk.Revit.DB.XYZ sXYZ_LeftBottom = hs.First(pp => pp.Ent == ent.Hose_BottomLeft).Curves.StartXYZ;
                        sXYZ_LeftBottom += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_LeftBottom.Z);
                        Autodesk.Revit.DB.XYZ eXYZ_LeftBottom = new Autodesk.Revit.DB.XYZ(sXYZ_LeftBottom.X, -ent.H / 2d, 0);
                        ent.Hose_BottomLeft.SetValue(sXYZ_LeftBottom, eXYZ_LeftBottom, eXYZ_LeftBottom, 50);
                        // For type 5 the right-side block above has already set Hose_BottomRight;
                        // this call comes after it.
                        Autodesk.Revit.DB.XYZ sXYZ_RightBottom = hs.First(pp => pp.Ent == ent.Hose_BottomRight).Curves.StartXYZ;
                        sXYZ_RightBottom += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_RightBottom.Z);
                        Autodesk.Revit.DB.XYZ eXYZ_RightBottom = new Autodesk.Revit.DB.XYZ(sXYZ_RightBottom.X, -ent.H / 2d, 0);
                        ent.Hose_BottomRight.SetValue(sXYZ_RightBottom, eXYZ_RightBottom, eXYZ_RightBottom, 50);
                        for (int i = 0; i < ent.B_Rebar_Count; i++)
                        {
                            Autodesk.Revit.DB.XYZ sXYZ_BB = hs.First(pp => pp.Ent == ent.Hoses_B_Bottom[i]).Curves.StartXYZ;
                            sXYZ_BB += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_BB.Z);
                            Autodesk.Revit.DB.XYZ eXYZ_BB = new Autodesk.Revit.DB.XYZ(sXYZ_BB.X, -ent.H / 2d, 0);
                            ent.Hoses_B_Bottom[i].SetValue(sXYZ_BB, eXYZ_BB, eXYZ_BB, 50);
                        }
                    }
                    // When the chain does not cover the left side, the left-side hoses and both
                    // left corners go straight to X = -B/2 at their start Y.
                    if (hoseOutType == 3 ||
                        hoseOutType == 6 ||
                        hoseOutType == 7)
                    {
                        Autodesk.Revit.DB.XYZ sXYZ_LeftTop = hs.First(pp => pp.Ent == ent.Hose_TopLeft).Curves.StartXYZ;
                        sXYZ_LeftTop += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_LeftTop.Z);
                        Autodesk.Revit.DB.XYZ eXYZ_LeftTop = new Autodesk.Revit.DB.XYZ(-ent.B / 2d, sXYZ_LeftTop.Y, 0);
                        ent.Hose_TopLeft.SetValue(sXYZ_LeftTop, eXYZ_LeftTop, eXYZ_LeftTop, 50);
                        // For type 6 the bottom block above has already set Hose_BottomLeft; this
                        // call comes after it.
                        Autodesk.Revit.DB.XYZ sXYZ_LeftBottom = hs.First(pp => pp.Ent == ent.Hose_BottomLeft).Curves.StartXYZ;
                        sXYZ_LeftBottom += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_LeftBottom.Z);
                        Autodesk.Revit.DB.XYZ eXYZ_LeftBottom = new Autodesk.Revit.DB.XYZ(-ent.B / 2d, sXYZ_LeftBottom.Y, 0);
                        ent.Hose_BottomLeft.SetValue(sXYZ_LeftBottom, eXYZ_LeftBottom, eXYZ_LeftBottom, 50);
                        for (int i = 0; i < ent.H_Rebar_Count; i++)
                        {
                            Autodesk.Revit.DB.XYZ sXYZ_HL = hs.First(pp => pp.Ent == ent.Hoses_H_Left[i]).Curves.StartXYZ;
                            sXYZ_HL += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_HL.Z);
                            Autodesk.Revit.DB.XYZ eXYZ_HL = new Autodesk.Revit.DB.XYZ(-ent.B / 2d, sXYZ_HL.Y, 0);
                            ent.Hoses_H_Left[i].SetValue(sXYZ_HL, eXYZ_HL, eXYZ_HL, 50);
                        }
                    }
                    // When the chain does not cover the top, the top hoses and both top corners go
                    // straight up to Y = H/2 at their start X.
                    if (hoseOutType == 4 ||
                        hoseOutType == 7 ||
                        hoseOutType == 8)
                    {
                        // For type 7 the left-side block above has already set Hose_TopLeft; this
                        // call comes after it.
                        Autodesk.Revit.DB.XYZ sXYZ_LeftTop = hs.First(pp => pp.Ent == ent.Hose_TopLeft).Curves.StartXYZ;
                        sXYZ_LeftTop += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_LeftTop.Z);
                        Autodesk.Revit.DB.XYZ eXYZ_LeftTop = new Autodesk.Revit.DB.XYZ(sXYZ_LeftTop.X, ent.H / 2d, 0);
                        ent.Hose_TopLeft.SetValue(sXYZ_LeftTop, eXYZ_LeftTop, eXYZ_LeftTop, 50);
                        // For type 8 the right-side block above has already set Hose_TopRight;
                        // this call comes after it.
                        Autodesk.Revit.DB.XYZ sXYZ_TopRight = hs.First(pp => pp.Ent == ent.Hose_TopRight).Curves.StartXYZ;
                        sXYZ_TopRight += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_TopRight.Z);
                        Autodesk.Revit.DB.XYZ eXYZ_TopRight = new Autodesk.Revit.DB.XYZ(sXYZ_TopRight.X, ent.H / 2d, 0);
                        ent.Hose_TopRight.SetValue(sXYZ_TopRight, eXYZ_TopRight, eXYZ_TopRight, 50);
                        for (int i = 0; i < ent.B_Rebar_Count; i++)
                        {
                            Autodesk.Revit.DB.XYZ sXYZ_BT = hs.First(pp => pp.Ent == ent.Hoses_B_Top[i]).Curves.StartXYZ;
                            sXYZ_BT += new Autodesk.Revit.DB.XYZ(0, 0, -sXYZ_BT.Z);
                            Autodesk.Revit.DB.XYZ eXYZ_BT = new Autodesk.Revit.DB.XYZ(sXYZ_BT.X, ent.H / 2d, 0);
                            ent.Hoses_B_Top[i].SetValue(sXYZ_BT, eXYZ_BT, eXYZ_BT, 50);
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// One straight edge segment: MaxCount is how many hoses of the given diameter fit along
        /// it, and NeedCount is how many are placed, which Do may lower.
        /// </summary>
        public class HoseLayoutEnt
        {
            public Autodesk.Revit.DB.XYZ StartXYZ { get; set; }
            public Autodesk.Revit.DB.XYZ EndXYZ { get; set; }
            public double Length { get; private set; }
            public int MaxCount { get; private set; }
            public int NeedCount { get; set; }
            /// <summary>
            /// The default of 20 is replaced by the constructor argument.
            /// </summary>
            double hoseDiameter = 20;
            public List<Autodesk.Revit.DB.XYZ> XYZs
            {
                get
                {
                    List<Autodesk.Revit.DB.XYZ> xyzs = new List<Autodesk.Revit.DB.XYZ>();
                    Autodesk.Revit.DB.XYZ normalizedXYZ = (EndXYZ - StartXYZ).Normalize();
                    // This is the equal gap left before, between and after the hoses. With Length
                    // 100, diameter 20 and NeedCount 3, the gap is (100 - 60) / 4 = 10 and the
                    // centres lie at 20, 50 and 80 from StartXYZ; a NeedCount of 0 returns an
                    // empty list.
                    double between = (Length - (hoseDiameter * NeedCount)) / (NeedCount + 1);
                    for (int i = 0; i < NeedCount; i++)
                    {
                        xyzs.Add(StartXYZ + normalizedXYZ * ((i + 1) * between + (hoseDiameter / 2) + i * hoseDiameter));
                    }
                    return xyzs;
                }
            }

            public HoseLayoutEnt(Autodesk.Revit.DB.XYZ startXYZ, Autodesk.Revit.DB.XYZ endXYZ, double hoseDiameter)
            {
                this.StartXYZ = startXYZ;
                this.EndXYZ = endXYZ;
                this.hoseDiameter = hoseDiameter;
                // A vertical segment running down (start Y above end Y) or a horizontal one
                // running left (start X right of end X) gets length 0 and so holds no hoses; a
                // diagonal segment is measured at its full length.
                if (startXYZ.X.IsAlmostEqualTo(endXYZ.X) && startXYZ.Y > endXYZ.Y ||
                    startXYZ.Y.IsAlmostEqualTo(endXYZ.Y) && startXYZ.X > endXYZ.X)
                {
                    Length = 0;
                }
                else
                {
                    Length = startXYZ.DistanceTo(endXYZ);
                }
                // Floor counts only whole hoses, so length 95 with diameter 20 gives 4. Length and
                // MaxCount are set only here; later changes to StartXYZ or EndXYZ move XYZs but do
                // not recompute them.
                NeedCount = MaxCount = (int)Math.Floor(Length / hoseDiameter); ;
            }
        }
    }
}

/*
 * Builds the rebar annotation marks for the side views of a balcony floor family symbol, as two
 * methods on a partial class. Each method first sets the static
 * BeePCChildEnt_Base_HaveID.IDCreator to its own start value (700 or 720). It then fetches the
 * related rebar or hooping children through KeepIdMethod and creates one BeePCChildEnt_Mark per
 * group, giving it a label, anchor points, the parameters it edits and a direction vector.
 * RelationIds tie each mark to the IDs of the children it labels, taken from the fetched rebars
 * and hoops or from the edgebanding lists. GetRebarMarks_Side picks its marks by BalconyType and
 * TrussRows, while GetRebarMarks_Side_3 always builds the same three marks.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor
    {
        /// <summary>
        /// Returns the side-view marks. BalconyType 2 yields marks 1, 3, 9, 10, 12, 11 and 14 in
        /// that order. Any other type yields 9, 10 and the hooping mark 12, with 1 and 3 placed
        /// before them when TrussRows is 0.
        /// </summary>
        public IEnumerable<IBeePCChild_Mark> GetRebarMarks_Side()
        {
            List<IBeePCChild_Mark> list = new List<IBeePCChild_Mark>();
            // Sets the static ID seed before any mark is built. GetRebarMarks_Side_3 uses 720
            // instead, so the two methods start from different values.
            BeePCChildEnt_Base_HaveID.IDCreator = 700;


            //板1
            double y = -ProtectBoardThickness - Rebar1Diameter / 2 - Q2;
            //板3
            double z = -BalconyThickness + ProtectBoardThickness + Rebar4Diameter + Rebar3Diameter / 2 - Q2;


            // Holds whichever rebar set was fetched last. Select is applied to its value at the
            // time each mark is built, so later reassignments do not change an earlier mark's
            // RelationIds.
            IEnumerable<IBeePCChild_BalconyRebar> rebarlist = null;

            // The lambda only stores the result in rebarlist, which is read after KeepIdMethod
            // returns, so this call must come before the mark that uses it.
            KeepIdMethod(() =>
            {
                rebarlist = GetRebars_1(0);
            });
            // Mark 1 is added for BalconyType 2 whatever TrussRows is, and for other types only
            // when TrussRows is 0.
            if (BalconyType == 2 || TrussRows == 0)
            {
                // Anchored Rebar1DistanceRight in from XLength_End, at the midpoint of the cube's
                // Y range and at depth y. For example, YLength_Start 0 and YLength_End 1200 give Y
                // 600, and ProtectBoardThickness 15, Rebar1Diameter 8 and Q2 0 give y = -15 - 4 -
                // 0 = -19.
                list.Add(new BeePCChildEnt_Mark(this, "1", new List<XYZ>() { new XYZ(Cube.XLength_End - Rebar1DistanceRight, (Cube.YLength_End + Cube.YLength_Start) / 2, y) }, Rebar1DiameterProperty, Rebar1LevelProperty, null, Rebar1HookLineLengthProperty, Rebar1HookLineLengthProperty, Rebar1AngleProperty, Rebar1AngleUpProperty, Rebar1HookLineLocked_LeftProperty, Rebar1HookLineLocked_LeftProperty, new Vector(0, -1))
                {
                    // Both lock texts join Relation_RebarHookLine12 with the letter d. The same
                    // hook length and lock parameters are passed for both ends.
                    RowVisible = Visibility.Collapsed,
                    OutType = 13,
                    RelationIds = rebarlist.Select(p => p.ID),
                    Distance = 300,
                    LeftLockText = Relation_RebarHookLine12 + "d",
                    RightLockText = Relation_RebarHookLine12 + "d"
                });
            }

            // BalconyType 2 draws mark 3 without hook parameters and labels three edgebanding
            // groups and two hooping groups.
            if (BalconyType == 2)
            {
                KeepIdMethod(() =>
                {
                    rebarlist = GetRebars_3(0);
                });
                // Mark 3 sits at the same mid Y as mark 1 but at depth z. For example,
                // BalconyThickness 130, ProtectBoardThickness 15, Rebar4Diameter 8, Rebar3Diameter
                // 8 and Q2 0 give z = -130 + 15 + 8 + 4 - 0 = -103.
                list.Add(new BeePCChildEnt_Mark(this, "3", new List<XYZ>() { new XYZ(Cube.XLength_End - Rebar3DistanceRight, (Cube.YLength_End + Cube.YLength_Start) / 2, z) }, Rebar3DiameterProperty, Rebar3LevelProperty, new Vector(0, 1))
                {
                    RowVisible = Visibility.Collapsed,
                    RelationIds = rebarlist.Select(p => p.ID),
                    Distance = 300,
                });
                KeepIdMethod(() =>
                {
                    rebarlist = GetRebars_Edgebaning();
                });
                // Marks 9, 10 and 12 take their RelationIds from the middle, bottom and top
                // edgebanding lists rather than from rebarlist.
                List<XYZ> allps = new List<XYZ>();
                List<int> relationids = new List<int>();
                foreach (var rlist in Edgebanding.Edgebanding.MidEdgebandingList)
                {
                    relationids.Add(rlist.ID);
                }
                var edgebanding00 = Edgebanding.Edgebanding.Edgebanding00;
                var edgebanding01 = Edgebanding.Edgebanding.Edgebanding01;
                // Adds two anchors at XLength_End, one per edgebanding piece, with Y the negated
                // edge distance and Z the negated height less Q2. Piece 01 is added before 00, and
                // the bottom and top groups keep the same order (11 before 10, Up1 before Up0).
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebanding01), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebanding01) - Q2));
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebanding00), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebanding00) - Q2));
                list.Add(new BeePCChildEnt_Mark(this, "9", allps, RevitParamProperty.Register_Double("Rebar9Diameter"), Rebar9LevelProperty, RevitParamProperty.Register_Int("Rebar9_Row"), RevitParamProperty.Register_Double("Rebar9HookLine_Left"),
                RevitParamProperty.Register_Double("Rebar9HookLine_Right"), RevitParamProperty.Register_Double("Rebar9Angle_Left"), RevitParamProperty.Register_Double("Rebar9Angle_Right"), Rebar9HookLineLocked_LeftProperty,
                Rebar9HookLineLocked_RightProperty, new Vector(-1, 0))
                {
                    OutType = 33,
                    RowVisible = Visibility.Collapsed,
                    RelationIds = relationids,
                    NormalVector1 = new Vector(0, 1),
                    LeftLockText = Relation_RebarHookLine12 + "d",
                    RightLockText = Relation_RebarHookLine12 + "d"
                });
                // New lists are created rather than cleared, since the previous ones were handed
                // to mark 9 as its points and RelationIds.
                allps = new List<XYZ>();
                relationids = new List<int>();
                foreach (var rlist in Edgebanding.Edgebanding.BottomEdgebandingList)
                {
                    relationids.Add(rlist.ID);
                }
                var edgebanding10 = Edgebanding.Edgebanding.Edgebanding10;
                var edgebanding11 = Edgebanding.Edgebanding.Edgebanding11;
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebanding11), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebanding11) - Q2));
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebanding10), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebanding10) - Q2));
                // In this branch mark 10 carries only diameter, level and row parameters, with no
                // hook lengths, angles or locks.
                list.Add(new BeePCChildEnt_Mark(this, "10", allps, RevitParamProperty.Register_Double("Rebar10Diameter"), Rebar10LevelProperty, RevitParamProperty.Register_Int("Rebar10_Row"), new Vector(-1, 0))
                {
                    RelationIds = relationids,
                    NormalVector1 = new Vector(0, 1),
                });
                allps = new List<XYZ>();
                relationids = new List<int>();
                foreach (var rlist in Edgebanding.Edgebanding.TopEdgebandingList)
                {
                    relationids.Add(rlist.ID);
                }
                var edgebandingup0 = Edgebanding.Edgebanding.EdgebandingUp0;
                var edgebandingup1 = Edgebanding.Edgebanding.EdgebandingUp1;
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebandingup1), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebandingup1) - Q2));
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebandingup0), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebandingup0) - Q2));
                // Here mark 12 labels the top edgebanding group with normal (0, -1), opposite to
                // the (0, 1) used by marks 9 and 10.
                list.Add(new BeePCChildEnt_Mark(this, "12", allps, RevitParamProperty.Register_Double("Rebar12Diameter"), Rebar12LevelProperty, RevitParamProperty.Register_Int("Rebar12_Row"), new Vector(-1, 0))
                {
                    RelationIds = relationids,
                    NormalVector1 = new Vector(0, -1),
                });

                // Hooping marks 11 and 14 share their X and Y anchor: Y is minus BalconyLength,
                // plus cover and half a hoop. For example, BalconyLength 1500,
                // EdgebandingProtectThickness 20 and HoopingDiameter 8 give Y = -1476. Mark 11
                // sits at ZLength_Start + 100 and mark 14 at ZLength_End - 150.
                IEnumerable<IBeePCChild_Hooping_Beam> hoopinglist = null;
                KeepIdMethod(() =>
                {
                    hoopinglist = GetRebars_Hooping_Center(1);
                });
                list.Add(new BeePCChildEnt_Mark(this, "11", new List<XYZ>() { new XYZ(Cube.XLength_End, -BalconyLength + EdgebandingProtectThickness + HoopingDiameter / 2, Cube.ZLength_Start + 100) }, HoopingDiameterProperty, Rebar11LevelProperty, HoopingHookLineLengthProperty, Rebar11HookLineLocked_LeftProperty, new Vector(-1, 0))
                {
                    // The lock text reads Max( followed by Relation_RebarHookLine10 and d, a
                    // comma, Relation_RebarHookLineMax and a closing bracket.
                    RelationIds = hoopinglist.Select(h => h.ID),
                    Distance = 600,
                    LeftLockText = "Max(" + Relation_RebarHookLine10 + "d," + Relation_RebarHookLineMax + ")"
                });

                // GetRebars_Hooping_Center(2) selects the hoops for mark 14, whose hook length
                // comes from HoopingHookLineLength_UpProperty rather than
                // HoopingHookLineLengthProperty.
                KeepIdMethod(() =>
                {
                    hoopinglist = GetRebars_Hooping_Center(2);
                });
                list.Add(new BeePCChildEnt_Mark(this, "14", new List<XYZ>() { new XYZ(Cube.XLength_End, -BalconyLength + EdgebandingProtectThickness + HoopingDiameter / 2, Cube.ZLength_End - 150) }, HoopingDiameterProperty, Rebar14LevelProperty, HoopingHookLineLength_UpProperty, Rebar14HookLineLocked_LeftProperty, new Vector(-1, 0))
                {
                    RelationIds = hoopinglist.Select(h => h.ID),
                    Distance = 600,
                    LeftLockText = Relation_RebarHookLine5 + "d"
                });
            }
            else
            {
                // Inside this else branch BalconyType is never 2, so the test reduces to TrussRows
                // == 0, the same condition under which mark 1 was added for these types.
                if (BalconyType == 2 || TrussRows == 0)
                {
                    KeepIdMethod(() =>
                    {
                        rebarlist = GetRebars_3(0);
                    });
                    // Mark 3 carries only the left-side hook length, angle and lock parameters.
                    // The right-side slots are passed as null.
                    list.Add(new BeePCChildEnt_Mark(this, "3", new List<XYZ>() { new XYZ(Cube.XLength_End - Rebar3DistanceRight, (Cube.YLength_End + Cube.YLength_Start) / 2, z) }, Rebar3DiameterProperty, Rebar3LevelProperty, null, Rebar3HookLineLengthProperty, null, Rebar3AngleProperty, null, Rebar3HookLineLocked_LeftProperty, null, new Vector(0, 1), null)
                    {
                        Distance = 300,
                        RowVisible = Visibility.Collapsed,
                        OutType = 10,
                        RelationIds = rebarlist.Select(p => p.ID),
                        LeftLockText = Relation_RebarHookLine12 + "d"
                    });
                }
                KeepIdMethod(() =>
                {
                    rebarlist = GetRebars_Edgebaning();
                });
                List<XYZ> allps = new List<XYZ>();
                List<int> relationids = new List<int>();
                foreach (var rlist in Edgebanding.Edgebanding.MidEdgebandingList)
                {
                    relationids.Add(rlist.ID);
                }
                var edgebanding00 = Edgebanding.Edgebanding.Edgebanding00;
                var edgebanding01 = Edgebanding.Edgebanding.Edgebanding01;
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebanding01), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebanding01) - Q2));
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebanding00), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebanding00) - Q2));
                // Unlike in the BalconyType 2 branch, marks 9 and 10 here both carry left and
                // right hook length, angle and lock parameters. Mark 9's normal is (0, -1) and
                // mark 10's is (0, 1).
                list.Add(new BeePCChildEnt_Mark(this, "9", allps, RevitParamProperty.Register_Double("Rebar9Diameter"), Rebar9LevelProperty, RevitParamProperty.Register_Double("Rebar9_Row"), RevitParamProperty.Register_Double("Rebar9HookLine_Left"),
                RevitParamProperty.Register_Double("Rebar9HookLine_Right"), RevitParamProperty.Register_Double("Rebar9Angle_Left"), RevitParamProperty.Register_Double("Rebar9Angle_Right"), Rebar9HookLineLocked_LeftProperty,
                Rebar9HookLineLocked_RightProperty, new Vector(-1, 0))
                {
                    OutType = 33,
                    RowVisible = Visibility.Collapsed,
                    RelationIds = relationids,
                    NormalVector1 = new Vector(0, -1),
                    LeftLockText = Relation_RebarHookLine12 + "d",
                    RightLockText = Relation_RebarHookLine12 + "d"
                });

                allps = new List<XYZ>();
                relationids = new List<int>();
                foreach (var rlist in Edgebanding.Edgebanding.BottomEdgebandingList)
                {
                    relationids.Add(rlist.ID);
                }
                var edgebanding10 = Edgebanding.Edgebanding.Edgebanding10;
                var edgebanding11 = Edgebanding.Edgebanding.Edgebanding11;
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebanding11), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebanding11) - Q2));
                allps.Add(new XYZ(Cube.XLength_End, -Edgebanding.GetDistance_Edge(Edgebanding.Edgebanding, edgebanding10), -Edgebanding.GetEdgebanding_Height(Edgebanding.Edgebanding, edgebanding10) - Q2));
                list.Add(new BeePCChildEnt_Mark(this, "10", allps, RevitParamProperty.Register_Double("Rebar10Diameter"), Rebar10LevelProperty, RevitParamProperty.Register_Double("Rebar10_Row"), RevitParamProperty.Register_Double("Rebar10HookLine_Left"),
                RevitParamProperty.Register_Double("Rebar10HookLine_Right"), RevitParamProperty.Register_Double("Rebar10Angle_Left"), RevitParamProperty.Register_Double("Rebar10Angle_Right"), Rebar10HookLineLocked_LeftProperty,
                Rebar10HookLineLocked_RightProperty, new Vector(-1, 0))
                {
                    OutType = 33,
                    RowVisible = Visibility.Collapsed,
                    RelationIds = relationids,
                    NormalVector1 = new Vector(0, 1),
                    LeftLockText = Relation_RebarHookLine12 + "d",
                    RightLockText = Relation_RebarHookLine12 + "d"
                });

                // For other balcony types a single hooping mark, labelled 12, uses
                // GetRebars_Hooping_Center(0) and sits at ZLength_Start + 150.
                IEnumerable<IBeePCChild_Hooping_Beam> hoopinglist = null;
                KeepIdMethod(() =>
                {
                    hoopinglist = GetRebars_Hooping_Center(0);
                });
                list.Add(new BeePCChildEnt_Mark(this, "12", new List<XYZ>() { new XYZ(Cube.XLength_End, -BalconyLength + EdgebandingProtectThickness + HoopingDiameter / 2, Cube.ZLength_Start + 150) }, HoopingDiameterProperty, Rebar12LevelProperty, HoopingHookLineLengthProperty, Rebar12HookLineLocked_LeftProperty, new Vector(-1, 0))
                {
                    RelationIds = hoopinglist.Select(h => h.ID),
                    LeftLockText = Relation_RebarHookLine5 + "d"
                });
            }
            // The list holds as few as three marks (9, 10 and 12) when BalconyType is not 2 and
            // TrussRows is not 0.
            return list;
        }


        /// <summary>
        /// Returns marks 5, 6 and 13 for the left and right edgebanding, in that order. Unlike
        /// GetRebarMarks_Side, it has no branches.
        /// </summary>
        public IEnumerable<IBeePCChild_Mark> GetRebarMarks_Side_3()
        {
            List<IBeePCChild_Mark> list = new List<IBeePCChild_Mark>();
            BeePCChildEnt_Base_HaveID.IDCreator = 720;

            IEnumerable<IBeePCChild_BalconyRebar> rebarlist = null;
            KeepIdMethod(() =>
            {
                rebarlist = GetRebars_Edgebaning_LeftRight();
            });

            // Mark 5 is placed from the left edgebanding's piece 00 only, 250 beyond YLength_End.
            // Its RelationIds list pieces 00 and 01 of both the left and the right edgebanding, so
            // one mark labels all four.
            var edgebanding00 = Edgebanding.EdgebandingLeft.Edgebanding00;
            list.Add(new BeePCChildEnt_Mark(this, "5",
                new List<XYZ>() { new XYZ(Cube.XLength_End, Cube.YLength_End + 250, -Edgebanding.GetEdgebanding_Height(Edgebanding.EdgebandingLeft, edgebanding00) - Q2) },
                RevitParamProperty.Register_Double("Rebar5Diameter"), Rebar5LevelProperty, RevitParamProperty.Register_Int("Rebar5_Row"), RevitParamProperty.Register_Double("Rebar5HookLine_Left"),
                RevitParamProperty.Register_Double("Rebar5HookLine_Right"), RevitParamProperty.Register_Double("Rebar5Angle_Left"), RevitParamProperty.Register_Double("Rebar5Angle_Right_Ex"), Rebar5HookLineLocked_LeftProperty,
                Rebar5HookLineLocked_RightProperty, new Vector(0, -1))
            {
                OutType = 14,
                RowVisible = Visibility.Collapsed,
                RelationIds = new List<int>() {
                    Edgebanding.EdgebandingLeft.Edgebanding00.ID,
                    Edgebanding.EdgebandingLeft.Edgebanding01.ID,
                    Edgebanding.EdgebandingRight.Edgebanding00.ID,
                    Edgebanding.EdgebandingRight.Edgebanding01.ID
                },
                Distance = 300,
                LeftLockText = Relation_RebarHookLine12 + "d",
                RightLockText = Relation_RebarHookLine12 + "d"
            });
            var edgebanding10 = Edgebanding.EdgebandingLeft.Edgebanding10;
            // Mark 6 does the same for pieces 10 and 11: it is placed 100 beyond YLength_End from
            // the left piece 10, with direction (0, 1).
            list.Add(new BeePCChildEnt_Mark(this, "6", new List<XYZ>() { new XYZ(Cube.XLength_End, Cube.YLength_End + 100, -Edgebanding.GetEdgebanding_Height(Edgebanding.EdgebandingLeft, edgebanding10) - Q2) },
                RevitParamProperty.Register_Double("Rebar6Diameter"), Rebar6LevelProperty, RevitParamProperty.Register_Int("Rebar6_Row"), new Vector(0, 1))
            {
                RelationIds = new List<int>() {
                    Edgebanding.EdgebandingLeft.Edgebanding10.ID,
                    Edgebanding.EdgebandingLeft.Edgebanding11.ID,
                    Edgebanding.EdgebandingRight.Edgebanding10.ID,
                    Edgebanding.EdgebandingRight.Edgebanding11.ID
                },
                Distance = 300
            });

            // Hoops from the left and right sides are both fetched with argument 2 and their IDs
            // concatenated, left first, so mark 13 labels both sides.
            IEnumerable<IBeePCChild_Hooping_Beam> hoopinglist1 = null;
            KeepIdMethod(() =>
            {
                hoopinglist1 = GetRebars_Hooping_Left(2);
            });
            IEnumerable<IBeePCChild_Hooping_Beam> hoopinglist2 = null;
            KeepIdMethod(() =>
            {
                hoopinglist2 = GetRebars_Hooping_Right(2);
            });
            List<int> relationids = new List<int>();
            relationids.AddRange(hoopinglist1.Select(h => h.ID));
            relationids.AddRange(hoopinglist2.Select(h => h.ID));

            // Z is EdgebandingHeight less Q5, Q2, cover and half a hoop. For example,
            // EdgebandingHeight 400, Q5 30, Q2 0, EdgebandingProtectThickness 20 and
            // HoopingDiameter 8 give 400 - 30 - 0 - 20 - 4 = 346. Y is HoopingEdgeUpLeft back from
            // YLength_End, plus one hoop diameter.
            list.Add(new BeePCChildEnt_Mark(this, "13",
                new List<XYZ>() { new XYZ(Cube.XLength_End, Cube.YLength_End - HoopingEdgeUpLeft + HoopingDiameter, EdgebandingHeight - Q5 - Q2 - EdgebandingProtectThickness - HoopingDiameter / 2) },
                HoopingDiameterProperty, Rebar13LevelProperty, HoopingHookLineLength_UpProperty, Rebar13HookLineLocked_LeftProperty, new Vector(0, -1))
            {
                RelationIds = relationids,
                Distance = 200,
                LeftLockText = Relation_RebarHookLine5 + "d"
            });

            return list;
        }
    }
}

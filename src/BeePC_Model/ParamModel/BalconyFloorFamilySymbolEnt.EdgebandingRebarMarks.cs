/*
 * Collects labelled rebar marks for a balcony floor symbol through two methods, each returning a
 * new list of BeePCChildEnt_Mark objects. Each method first fetches the related rebar or hooping
 * collections through calls wrapped in KeepIdMethod. It then sets the shared
 * BeePCChildEnt_Base_HaveID.IDCreator counter to 750 or 800, and only after that constructs marks.
 * Every mark is anchored at points built from Cube bounds and edgebanding distances and heights,
 * and carries in RelationIds the IDs of the bars it labels. BalconyType, TrussRows and
 * FlangingType decide which marks are built, how they are labelled and which way they face.
 */
using Autodesk.Revit.Creation;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Serialization;

namespace BeePC_Model.ParamModel
{    
    public partial class BalconyFloorFamilySymbolEnt : BeePCFamilySymbolEnt<BalconyFloorFamilyEnt, BalconyFloorFamilyInstanceEnt>, IBeePCHost_BalconyFloor
    {
        /// <summary>
        /// Returns marks whose anchor points all have Y = Cube.YLength_End. BalconyType 2 yields
        /// marks 2, 4, 5, 6, 8, 7 and 13. Any other type yields 5, 6 and 8, and adds 2 and 4 only
        /// when TrussRows is 0.
        /// </summary>
        public IEnumerable<IBeePCChild_Mark> GetRebarMarks_Back()
        {
            IEnumerable<IBeePCChild_BalconyRebar> rebarlist = null;
            // Queries in this method are wrapped in KeepIdMethod, and this first one runs before
            // IDCreator is set below. Its result is read only through its IDs, which become the
            // RelationIds of mark 2.
            KeepIdMethod(() =>
            {
                rebarlist = GetRebars_2(2);
            });
            
            // Sets the shared counter on BeePCChildEnt_Base_HaveID to 750 before the first mark is
            // constructed. GetRebarMarks_Other sets 800, so the two methods start from different
            // values.
            BeePCChildEnt_Base_HaveID.IDCreator = 750;
            List<IBeePCChild_Mark> Markar = new List<IBeePCChild_Mark>();


            // Z of the mark 2 anchor, measured down from zero. For ProtectBoardThickness 15,
            // Rebar1Diameter 8, Rebar2Diameter 10 and Q2 0 it is -15 - 8 - 5 = -28.
            double Rebar1Diameter_ZPos = -this.ProtectBoardThickness - this.Rebar1Diameter - this.Rebar2Diameter / 2 - Q2;
            // Z of the mark 4 anchor, measured up from -BalconyThickness. For BalconyThickness
            // 130, ProtectBoardThickness 15, Rebar4Diameter 8 and Q2 0 it is -130 + 15 + 4 = -111.
            double Rebar4Diameter_ZPos = -BalconyThickness + ProtectBoardThickness + Rebar4Diameter / 2 - Q2;

            // Mark 2 is built for BalconyType 2 whatever TrussRows is, and for other types only
            // when TrussRows is 0.
            if (this.BalconyType == 2 || TrussRows == 0)
            {
                // The anchor sits 200 right of the X midpoint of Cube, for example 800 for
                // XLength_Start 0 and XLength_End 1200. Both hook lengths and both lock flags are
                // passed, and the same Rebar2AngleProperty is given for both angles. The normal
                // points to -Y. RelationIds is a deferred Select over the sequence fetched above,
                // so later reassignments of rebarlist do not change it.
                Markar.Add(new BeePCChildEnt_Mark(this, "2", new System.Collections.Generic.List<Autodesk.Revit.DB.XYZ>() { new Autodesk.Revit.DB.XYZ((Cube.XLength_End + Cube.XLength_Start) / 2 + 200, Cube.YLength_End, Rebar1Diameter_ZPos) },
                   Rebar2DiameterProperty,
                   Rebar2LevelProperty,
                   null,
                   Rebar2HookLineLeftLengthProperty,
                   Rebar2HookLineRightLengthProperty,
                   Rebar2AngleProperty,
                   Rebar2AngleProperty,
                   Rebar2HookLineLocked_LeftProperty,
                   Rebar2HookLineLocked_RightProperty,
                   new Vector(0, -1), null)
                { RowVisible = Visibility.Collapsed, OutType = 11, Distance = 400, RelationIds = rebarlist.Select(p => p.ID),
                    LeftLockText = Relation_RebarHookLine12 + "d", RightLockText = Relation_RebarHookLine12 + "d"
                }
                );
            }



            // BalconyType 2 branch: mark 4 always, the three edgebanding marks 5, 6 and 8, and two
            // hooping marks, 7 and 13.
            if (this.BalconyType == 2)
            {
                KeepIdMethod(() =>
                {
                    rebarlist = GetRebars_4(2);
                });

                // FlangingType 2 selects the right edgebanding group below and a +X normal. Any
                // other value selects the left group and -X.
                Vector NormalVector_Edgebanding12 = FlangingType == 2 ? new Vector(1, 0) : new Vector(-1, 0);

                // Mark 4 uses the short constructor (diameter, level and a +Y normal only). It
                // sits at the X midpoint of Cube and links to the IDs from GetRebars_4(2).
                Markar.Add(new BeePCChildEnt_Mark(this, "4", new System.Collections.Generic.List<Autodesk.Revit.DB.XYZ>() { new Autodesk.Revit.DB.XYZ((Cube.XLength_End + Cube.XLength_Start) / 2, Cube.YLength_End, Rebar4Diameter_ZPos) },
                  Rebar4DiameterProperty,
                  Rebar4LevelProperty,
                  new Vector(0, 1))
                { Distance = 250, RelationIds = rebarlist.Select(h => h.ID) });


                KeepIdMethod(() =>
                {
                    rebarlist = GetRebars_Edgebaning_LeftRight();
                });

                // Resources holds one mark's anchor points and ids the bar IDs it links. Both are
                // replaced with new lists, not cleared, before each later mark, so lists handed to
                // an earlier mark are never changed afterwards.
                List<Autodesk.Revit.DB.XYZ> Resources = new List<Autodesk.Revit.DB.XYZ>();
                List<int> ids = new List<int>();

                
                // IDs come from the mid lists of both the left and the right groups. Mark 5
                // therefore links bars on both sides, although its anchor points lie on one side
                // only.
                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingLeft.MidEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingRight.MidEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                // Only this group supplies the anchor points for marks 5, 6 and 8.
                RebarEdgebandingGroup rebarEdgebandingGroup = FlangingType == 2 ? Edgebanding.EdgebandingRight : Edgebanding.EdgebandingLeft;


                RebarEdgebandingEnt rebarEdgebanding_5_0 = rebarEdgebandingGroup.Edgebanding00;
                RebarEdgebandingEnt rebarEdgebanding_5_1 = rebarEdgebandingGroup.Edgebanding01;

                // Each point takes X from GetDistance_Edge and Z as the negated
                // GetEdgebanding_Height minus Q2. For example, height 40 and Q2 5 give Z = -45.
                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_5_0), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_5_0) - Q2));
                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_5_1), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_5_1) - Q2));

                // Full constructor: diameter, level and an int row parameter, both hook lengths,
                // and both angles (the right one read from Rebar5Angle_Right_Ex). It also takes
                // both lock flags, the side normal from above and NormalVector1 pointing +Y.
                Markar.Add(new BeePCChildEnt_Mark(this, "5", Resources,
                        RevitParamProperty.Register_Double("Rebar5Diameter"),
                        Rebar5LevelProperty,
                        RevitParamProperty.Register_Int("Rebar5_Row"),
                        RevitParamProperty.Register_Double("Rebar5HookLine_Left"),
                        RevitParamProperty.Register_Double("Rebar5HookLine_Right"),
                        RevitParamProperty.Register_Double("Rebar5Angle_Left"),
                        RevitParamProperty.Register_Double("Rebar5Angle_Right_Ex"),
                        Rebar5HookLineLocked_LeftProperty,
                        Rebar5HookLineLocked_RightProperty,
                        NormalVector_Edgebanding12)
                { OutType = 14, RowVisible = Visibility.Collapsed, RelationIds = ids, NormalVector1 = new Vector(0, 1),
                    LeftLockText = Relation_RebarHookLine12 + "d", RightLockText = Relation_RebarHookLine12 + "d"

                });



            
                // Mark 6 repeats the mark 5 steps, using the bottom edgebanding lists and the
                // group's Edgebanding10 and Edgebanding11 entries.
                Resources = new List<Autodesk.Revit.DB.XYZ>();
                ids = new List<int>();

                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingLeft.BottomEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingRight.BottomEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                RebarEdgebandingEnt rebarEdgebanding_6_0 = rebarEdgebandingGroup.Edgebanding10;
                RebarEdgebandingEnt rebarEdgebanding_6_1 = rebarEdgebandingGroup.Edgebanding11;

                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_6_0), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_6_0) - Q2));
                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_6_1), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_6_1) - Q2));

                // Short form with diameter, level, row and normal only, so mark 6 gets no hook
                // data or lock text here.
                Markar.Add(new BeePCChildEnt_Mark(this, "6", Resources,
                       RevitParamProperty.Register_Double("Rebar6Diameter"),
                       Rebar6LevelProperty,
                       RevitParamProperty.Register_Int("Rebar6_Row"),
                       NormalVector_Edgebanding12)
                { RelationIds = ids, NormalVector1 = new Vector(0, 1) });
                



            
                // Mark 8 uses the top lists and EdgebandingUp0/EdgebandingUp1. Unlike marks 5 and
                // 6, its NormalVector1 points -Y.
                Resources = new List<Autodesk.Revit.DB.XYZ>();
                ids = new List<int>();

                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingLeft.TopEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingRight.TopEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                RebarEdgebandingEnt rebarEdgebanding_8_0 = rebarEdgebandingGroup.EdgebandingUp0;
                RebarEdgebandingEnt rebarEdgebanding_8_1 = rebarEdgebandingGroup.EdgebandingUp1;

                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_8_0), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_8_0) - Q2));
                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_8_1), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_8_1) - Q2));

                Markar.Add(new BeePCChildEnt_Mark(this, "8", Resources,
                       RevitParamProperty.Register_Double("Rebar8Diameter"),
                       Rebar8LevelProperty,
                       RevitParamProperty.Register_Int("Rebar8_Row"),
                       NormalVector_Edgebanding12)
                { RelationIds = ids, NormalVector1 = new Vector(0, -1) });
                




                IEnumerable<IBeePCChild_Hooping_Beam> hoopinglist1 = null;
                IEnumerable<IBeePCChild_Hooping_Beam> hoopinglist2 = null;

                ids = new List<int>();

                // Hooping bars on both sides are fetched with argument 1 for mark 7, and again
                // with 2 for mark 13 below. IDs are concatenated left first, then right.
                KeepIdMethod(() =>
                {
                    hoopinglist1 = GetRebars_Hooping_Left(1);
                });
                KeepIdMethod(() =>
                {
                    hoopinglist2 = GetRebars_Hooping_Right(1);
                });

                ids.AddRange(hoopinglist1.Select(h => h.ID));
                ids.AddRange(hoopinglist2.Select(h => h.ID));

                double Rebar7OrRebar8_X1;

                // The hooping X lies half a hoop diameter beyond the protect thickness from the
                // flanging edge. With XLength_End 1200, EdgebandingProtectThickness 25 and
                // HoopingDiameter 8, FlangingType 2 gives 1200 - 29 = 1171. With XLength_Start 0,
                // any other value gives 29.
                Rebar7OrRebar8_X1 = FlangingType == 2 ? Cube.XLength_End - (EdgebandingProtectThickness + HoopingDiameter / 2) : Cube.XLength_Start + (EdgebandingProtectThickness + HoopingDiameter / 2);

                // Mark 7 is anchored 100 above Cube.ZLength_Start. Mark 13 below reuses the same
                // X, 150 under Cube.ZLength_End.
                Markar.Add(new BeePCChildEnt_Mark(this, "7", new System.Collections.Generic.List<Autodesk.Revit.DB.XYZ>() { new Autodesk.Revit.DB.XYZ(Rebar7OrRebar8_X1, Cube.YLength_End, Cube.ZLength_Start + 100) },
                    HoopingDiameterProperty,
                    Rebar7LevelProperty,
                    HoopingHookLineLengthProperty,
                    Rebar7HookLineLocked_LeftProperty,
                    NormalVector_Edgebanding12
                    )
                {
                    // Only a left lock is given. Its text has the form
                    // Max(<Relation_RebarHookLine10>d,<Relation_RebarHookLineMax>), for example
                    // Max(10d,75) for values 10 and 75.
                    RelationIds = ids, Distance = 600,
                    LeftLockText = "Max("+Relation_RebarHookLine10 + "d," + Relation_RebarHookLineMax + ")"
                });

                KeepIdMethod(() =>
                {
                    hoopinglist1 = GetRebars_Hooping_Left(2);
                });
                KeepIdMethod(() =>
                {
                    hoopinglist2 = GetRebars_Hooping_Right(2);
                });
                // A new list again, so mark 7 keeps only the argument-1 hooping IDs.
                ids = new List<int>();
                ids.AddRange(hoopinglist1.Select(h => h.ID));
                ids.AddRange(hoopinglist2.Select(h => h.ID));

                // Mark 13 uses the Rebar13 level and lock properties with
                // HoopingHookLineLength_UpProperty as its hook length. Its lock text is
                // Relation_RebarHookLine5 followed by d.
                Markar.Add(new BeePCChildEnt_Mark(this, "13", new System.Collections.Generic.List<Autodesk.Revit.DB.XYZ>() { new Autodesk.Revit.DB.XYZ(Rebar7OrRebar8_X1, Cube.YLength_End, Cube.ZLength_End - 150) },
                    HoopingDiameterProperty,
                    Rebar13LevelProperty,
                    HoopingHookLineLength_UpProperty,
                    Rebar13HookLineLocked_LeftProperty,
                    NormalVector_Edgebanding12
                    )
                {
                    RelationIds = ids, Distance = 600,LeftLockText = Relation_RebarHookLine5 + "d"
                });
            }
            else
            {

                // Any other BalconyType: mark 4 only when TrussRows is 0, and edgebanding marks 5
                // and 6 with left-side hook data only. It also adds a single hooping mark labelled
                // 8.
                KeepIdMethod(() =>
                {
                    rebarlist = GetRebars_4(2);
                });
                //第4号筋
                if (TrussRows == 0)
                {
                    // Unlike mark 4 in the type 2 branch, this uses the full constructor with
                    // Rebar4 hook lengths, the same angle property twice, lock flags and lock
                    // texts. The X midpoint and Z are the same.
                    Markar.Add(new BeePCChildEnt_Mark(this, "4", new System.Collections.Generic.List<Autodesk.Revit.DB.XYZ>() { new Autodesk.Revit.DB.XYZ((Cube.XLength_End + Cube.XLength_Start) / 2, Cube.YLength_End, Rebar4Diameter_ZPos) },
                 Rebar4DiameterProperty,
                 Rebar4LevelProperty,
                 null,
                 Rebar4HookLineLeftLengthProperty,
                 Rebar4HookLineRightLengthProperty,
                 Rebar4AngleProperty,
                 Rebar4AngleProperty,
                 Rebar4HookLineLocked_LeftProperty,
                 Rebar4HookLineLocked_RightProperty,
                 new Vector(0, 1))
                    { Distance = 250, RowVisible = Visibility.Collapsed, OutType = 11, RelationIds = rebarlist.Select(p => p.ID),
                    LeftLockText = Relation_RebarHookLine12 + "d", RightLockText = Relation_RebarHookLine12 + "d" });
                }

                KeepIdMethod(() =>
                {
                    rebarlist = GetRebars_Edgebaning_LeftRight();
                });

                List<Autodesk.Revit.DB.XYZ> Resources = new List<Autodesk.Revit.DB.XYZ>();
                List<int> ids = new List<int>();

                // Same mid-list ID collection and flanging-side group choice as in the type 2
                // branch.
                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingLeft.MidEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingRight.MidEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                RebarEdgebandingGroup rebarEdgebandingGroup = FlangingType == 2 ? Edgebanding.EdgebandingRight : Edgebanding.EdgebandingLeft;


                RebarEdgebandingEnt rebarEdgebanding_5_0 = rebarEdgebandingGroup.Edgebanding00;
                RebarEdgebandingEnt rebarEdgebanding_5_1 = rebarEdgebandingGroup.Edgebanding01;

                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_5_0), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_5_0) - Q2));
                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_5_1), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_5_1) - Q2));

                // Same side rule as NormalVector_Edgebanding12 above: +X for FlangingType 2,
                // otherwise -X.
                Vector Edgebanding12NormalVector = FlangingType == 2 ? new Vector(1, 0) : new Vector(-1, 0);

                // Every right-hand argument is null here, and Rebar5_Row is registered as a double
                // rather than an int. OutType 10 and NormalVector1 -Y also differ from the type 2
                // version, and only a left lock text is set.
                Markar.Add(new BeePCChildEnt_Mark(this, "5", Resources,
                    RevitParamProperty.Register_Double("Rebar5Diameter"),
                    Rebar5LevelProperty,
                    RevitParamProperty.Register_Double("Rebar5_Row"),
                    RevitParamProperty.Register_Double("Rebar5HookLine_Left"),
                    null,
                    RevitParamProperty.Register_Double("Rebar5Angle_Left"),
                    null,
                    Rebar5HookLineLocked_LeftProperty,
                    null,
                    Edgebanding12NormalVector,
                    null)
                {
                    OutType=10,
                    RowVisible = Visibility.Collapsed,
                    RelationIds = ids,
                    NormalVector1 = new Vector(0, -1),
                    LeftLockText = Relation_RebarHookLine12 + "d"
                });


                Resources = new List<Autodesk.Revit.DB.XYZ>();
                ids = new List<int>();

                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingLeft.BottomEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                foreach (RebarEdgebandingEnt m in Edgebanding.EdgebandingRight.BottomEdgebandingList)
                {
                    ids.Add(m.ID);
                }

                RebarEdgebandingEnt rebarEdgebanding_6_0 = rebarEdgebandingGroup.Edgebanding10;
                RebarEdgebandingEnt rebarEdgebanding_6_1 = rebarEdgebandingGroup.Edgebanding11;

                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_6_0), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_6_0) - Q2));
                Resources.Add(new Autodesk.Revit.DB.XYZ(Edgebanding.GetDistance_Edge(rebarEdgebandingGroup, rebarEdgebanding_6_1), Cube.YLength_End, -Edgebanding.GetEdgebanding_Height(rebarEdgebandingGroup, rebarEdgebanding_6_1) - Q2));

                // Mark 6 follows mark 5's long form with the Rebar6 hook length, left angle and
                // left lock, and NormalVector1 +Y.
                Markar.Add(new BeePCChildEnt_Mark(this, "6", Resources,
                   RevitParamProperty.Register_Double("Rebar6Diameter"),
                   Rebar6LevelProperty,
                   RevitParamProperty.Register_Double("Rebar6_Row"),
                   RevitParamProperty.Register_Double("Rebar6HookLine_Left"),
                   null,
                   RevitParamProperty.Register_Double("Rebar6Angle_Left"),
                   null,
                   Rebar6HookLineLocked_LeftProperty,
                   null,
                   Edgebanding12NormalVector,
                   null)
                {
                    OutType = 10,
                    RowVisible = Visibility.Collapsed,
                    RelationIds = ids,
                    NormalVector1 = new Vector(0, 1),
                    LeftLockText = Relation_RebarHookLine12 + "d"
                });



                IEnumerable<IBeePCChild_Hooping_Beam> hoopinglist1 = null;
                IEnumerable<IBeePCChild_Hooping_Beam> hoopinglist2 = null;

                ids = new List<int>();

                // Hooping bars are fetched with argument 0 in this branch, left IDs first, then
                // right.
                KeepIdMethod(() =>
                         {
                        hoopinglist1 = GetRebars_Hooping_Left(0);
                    });
                KeepIdMethod(() =>
                {
                    hoopinglist2 = GetRebars_Hooping_Right(0);
                });

                ids.AddRange(hoopinglist1.Select(h => h.ID));
                ids.AddRange(hoopinglist2.Select(h => h.ID));


                // For FlangingType 2 this matches the type 2 branch. Otherwise it is protect
                // thickness plus half a diameter measured from 0, not from Cube.XLength_Start: for
                // example 25 + 4 = 29.
                double Rebar7Or8Or13_X1 =FlangingType == 2 ? Cube.XLength_End - (EdgebandingProtectThickness + HoopingDiameter / 2) : EdgebandingProtectThickness + HoopingDiameter / 2;

                // This hooping mark is labelled 8 and uses the Rebar8 level and lock properties.
                // It sits 150 above Cube.ZLength_Start and has no Distance set.
                Markar.Add(new BeePCChildEnt_Mark(this, "8", new System.Collections.Generic.List<Autodesk.Revit.DB.XYZ>() { new Autodesk.Revit.DB.XYZ(Rebar7Or8Or13_X1, Cube.YLength_End, Cube.ZLength_Start + 150) },
                    HoopingDiameterProperty,
                    Rebar8LevelProperty,
                    HoopingHookLineLengthProperty,
                    Rebar8HookLineLocked_LeftProperty,
                    Edgebanding12NormalVector)
                {
                    RelationIds = ids, LeftLockText = Relation_RebarHookLine5 + "d"
                });
            }

            // Marks come back in creation order. Both branches add marks unconditionally, so the
            // list is never empty.
            return Markar;
        }

        /// <summary>
        /// Returns marks for bars 2 and 4 anchored on the Cube.ZLength_End face. Mark 4 is always
        /// added; mark 2 only for BalconyType 1 or when TrussRows is 0.
        /// </summary>
        public IEnumerable<IBeePCChild_Mark> GetRebarMarks_Other()
        {
            List<IBeePCChild_Mark> Markar = new List<IBeePCChild_Mark>();

            IEnumerable<IBeePCChild_BalconyRebar> rebarlist2 = null;
            // Both rebar queries use argument 1 and run before IDCreator is set to 800 below.
            KeepIdMethod(() =>
            {
                rebarlist2 = GetRebars_2(1);
            });
            IEnumerable<IBeePCChild_BalconyRebar> rebarlist4 = null;
            KeepIdMethod(() =>
            {
                rebarlist4 = GetRebars_4(1);
            });

            BeePCChildEnt_Base_HaveID.IDCreator = 800;
           
          
            // Labels continue the numbering of GetRebarMarks_Back without overlap. For type 2 that
            // method uses labels up to 13, so these become 15 and 16; other types stop at 8 there,
            // so these become 13 and 14.
            string Rebar2_Name = BalconyType == 2 ? "15" : "13";
            // Both marks share X = Cube.XLength_End - EdgebandingWidthRight + 20 (1200 - 100 + 20
            // = 1120) and Z = Cube.ZLength_End. Their Y values are Cube.YLength_Start +
            // EdgebandingWidth plus Rebar2DistanceDown for mark 2 and plus Rebar4DistanceDown for
            // mark 4.
            string Rebar4_Name = BalconyType == 2 ? "16" : "14";

            //第2号筋
            if (BalconyType == 1 || TrussRows == 0)
                Markar.Add(new BeePCChildEnt_Mark(this, Rebar2_Name, new System.Collections.Generic.List<Autodesk.Revit.DB.XYZ>() { new Autodesk.Revit.DB.XYZ(Cube.XLength_End - EdgebandingWidthRight + 20, Cube.YLength_Start + EdgebandingWidth + Rebar2DistanceDown, Cube.ZLength_End) },
                  Rebar2DiameterProperty,
                  Rebar2LevelProperty,
                  null,
                  Rebar2HookLineLeftLengthProperty,
                  Rebar2HookLineRightLengthProperty,
                  Rebar2AngleProperty,
                  Rebar2AngleProperty,
                  Rebar2HookLineLocked_LeftProperty,
                  Rebar2HookLineLocked_RightProperty,
                  new Vector(0, 1), null)
                { RowVisible = Visibility.Collapsed, OutType = 11, Distance = 600, RelationIds = rebarlist2.Select(p => p.ID),
                    LeftLockText = Relation_RebarHookLine12 + "d", RightLockText = Relation_RebarHookLine12 + "d"
                });

            //第4号筋
            Markar.Add(new BeePCChildEnt_Mark(this, Rebar4_Name, new System.Collections.Generic.List<Autodesk.Revit.DB.XYZ>() { new Autodesk.Revit.DB.XYZ(Cube.XLength_End - EdgebandingWidthRight + 20, Cube.YLength_Start + EdgebandingWidth + Rebar4DistanceDown, Cube.ZLength_End) },
                  Rebar4DiameterProperty,
                  Rebar4LevelProperty,
                  new Vector(0, 1))
            { Distance = 600, RelationIds = rebarlist4.Select(p => p.ID) });
            
            // Holds mark 4 always and mark 2 only when its condition held, so the result has one
            // or two entries.
            return Markar;
        }
    }

}

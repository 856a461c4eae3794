/*
 * Wraps the family data of a wall panel with a door opening and exposes its rebar, hoops, lacings,
 * sleeves, hoists, key slots and label levels in converted form. `_wallViewData` is cast to
 * `WallFamilySymbolEnt_Door` for this. The constructor hands the Revit instance and view data to
 * `WallBaseDataModel`. `DataIni` then builds the bounding box, corner Bound and `CenLine` and
 * copies the hoist settings. Nearly every property is computed on each read. It queries a GetXxx
 * collection on the door view data and may merge another collection depending on `HoleWallType`.
 * It then passes the list to a converter such as `ChangeViewDatatoAtlaData`,
 * `ChangeViewRebarToAtlaLineRaber` or `ChangeViewBraceToAtlaBrace`. Scalar sizes from the view
 * data go through `MMToFeet`, and this class keeps no copies of them.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BeePC_Model.PCDataModel
{
    public class WallDataModelDoorHole : WallBaseDataModel
    {
        #region 拆分数据


        /// <summary>
        /// Re-cast with `as` on every access, so it is null whenever the `WallFamilySymbolEnt`
        /// given to the constructor is not a `WallFamilySymbolEnt_Door`. Every member below then
        /// throws `NullReferenceException`, so callers must pass the door subtype.
        /// </summary>
        private WallFamilySymbolEnt_Door _wallViewDoorHole => _wallViewData as WallFamilySymbolEnt_Door;

        /// <summary>
        /// Layout code read straight from the view data. The collection getters below test it
        /// against fixed sets of values to decide which extra bar groups join a list.
        /// </summary>
        public int HoleWallType => _wallViewDoorHole.WallBodyType;

        /// <summary>
        /// The base constructor runs before `DataIni`, so everything `DataIni` reads from the base
        /// must already be set by then. That covers `_basePt`, `_vecX`, `_vecY`, `WallLength`,
        /// `WallWidth` and `WallHeight`.
        /// </summary>
        public WallDataModelDoorHole(FamilyInstance instance, WallFamilySymbolEnt wallViewDoorHole) : base(instance, wallViewDoorHole)
        {
            DataIni();
        }

        /// <summary>
        /// Uses the right 2ZaL vertical bars, or the left 2ZaL bars when the right group is empty.
        /// It returns the X of the chosen bar's line start from the view data as is, without
        /// `TransfromPt`, passed through `MMToFeet`.
        /// </summary>
        public double DisR2ZaLToLeft
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_R2ZaL().ToList();
                if (rebars.Count is 0)
                {
                    rebars = _wallViewDoorHole.GetRebarVs_2ZaL().ToList();
                }
                IBeePCChild_RebarV_Wall rebar = null;
                // With one or two bars the first is used; any other count takes the second. So a
                // count of 0 throws, and with three or more it is always index 1, not the
                // middle bar.
                if (rebars.Count is 1 || rebars.Count is 2)
                {
                    rebar = rebars[0];
                }
                else
                {
                    rebar = rebars[1];
                }
                return RoutineMathod.MMToFeet(rebar.BeePCLine.XYZ1.X);
            }
        }
        /// <summary>
        /// Picks the 1G vertical hoop at index `Count / 2`: with 5 hoops that is index 2, the
        /// middle one, and with 4 hoops also index 2, the upper of the two middle ones. With one
        /// hoop that hoop is used; with none, `hooprebar[0]` throws `ArgumentOutOfRangeException`.
        /// The result is the hoop's `Min.X` in view-data coordinates, passed through `MMToFeet`.
        /// </summary>
        public double DisCenter1GToLeft
        {
            get
            {
                var hooprebar = _wallViewDoorHole.GetHoopingVs_1G().ToList();
                IBeePCChild_Hooping_Wall hoopr = null;
                if (hooprebar.Count >= 2)
                {
                    hoopr = hooprebar[hooprebar.Count / 2];
                }
                else
                {
                    hoopr = hooprebar[0];
                }
                return RoutineMathod.MMToFeet(hoopr.Min.X);

            }
        }

        /// <summary>
        /// Z of the first left 2GcL hoop's `MinPt`, else of the first right one, else 0. It reads
        /// `MinPt` from the already converted `HoopRebar`, so no `TransfromPt` is applied here. A
        /// result of 0 looks the same as a hoop whose `MinPt.Z` is 0.
        /// </summary>
        public double Dis3fToBottom
        {
            get
            {
                if (LHoopRebar2GcLs.Count > 0)
                {
                    return LHoopRebar2GcLs[0].MinPt.Z;
                }
                if (RHoopRebar2GcLs.Count > 0)
                {
                    return RHoopRebar2GcLs[0].MinPt.Z;
                }
                return 0;
            }
        }

        /// <summary>
        /// Uses the left 2GbL horizontal hoops, or the right R2GbL ones when the left list is
        /// empty, and takes element `Count / 2`; for example, index 1 of 3. It returns the Z of
        /// that hoop's `Min` after `TransfromPt`. If both lists are empty, `rebar[0]` throws, so at
        /// least one such hoop must exist.
        /// </summary>
        public double Dis3dToBottom
        {
            get
            {
                IBeePCChild_Hooping_Wall iBeePCChild_Hooping_Wall = null;
                var rebar = _wallViewDoorHole.GetHoopingHs_2GbL().ToList();
                if (rebar.Count is 0)
                {
                    rebar = _wallViewDoorHole.GetHoopingHs_R2GbL().ToList();
                }
                if (rebar.Count >= 2)
                {
                    iBeePCChild_Hooping_Wall = rebar[rebar.Count / 2];
                }
                else
                {
                    iBeePCChild_Hooping_Wall = rebar[0];
                }
                return TransfromPt(iBeePCChild_Hooping_Wall.Min).Z;
            }
        }

        /// <summary>
        /// Same selection as `Dis3dToBottom` over the bottom 2GdL hoops, left first and then right.
        /// When both are empty it returns -1 instead of throwing, so callers must read -1 as no
        /// bottom hoop rather than as a height.
        /// </summary>
        public double Dis3eToBottom
        {
            get
            {
                var rebar = _wallViewDoorHole.GetHoopingHs_2GdL_Bottom().ToList();
                IBeePCChild_Hooping_Wall iBeePCChild_Hooping_Wall = null;
                if (rebar.Count is 0)
                {
                    rebar = _wallViewDoorHole.GetHoopingHs_R2GdL_Bottom().ToList();
                }
                if (rebar.Count >= 2)
                {
                    iBeePCChild_Hooping_Wall = rebar[rebar.Count / 2];
                }
                else if (rebar.Count is 1)
                {
                    iBeePCChild_Hooping_Wall = rebar[0];
                }
                if (iBeePCChild_Hooping_Wall is null)
                {
                    return -1;
                }
                return TransfromPt(iBeePCChild_Hooping_Wall.Min).Z;
            }
        }


        /// <summary>
        /// Converted left 2GcL hoops. A new list is built on every read, so the count check and the
        /// indexing in `Dis3fToBottom` each rebuild it.
        /// </summary>
        public List<HoopRebar> LHoopRebar2GcLs
        {
            get
            {
                var rebar = _wallViewDoorHole.GetHoopingHs_2GcL().ToList();
                return ChangeViewDatatoAtlaData(rebar);
            }
        }


        public List<HoopRebar> RHoopRebar2GcLs
        {
            get
            {
                var rebar = _wallViewDoorHole.GetHoopingHs_R2GcL().ToList();
                return ChangeViewDatatoAtlaData(rebar);
            }
        }

        /// <summary>
        /// Left 2GbL hoops, joined by the left 2GdL hoops when `HoleWallType` is 1, 2 or 5. For 3
        /// and 4 the left 2GdL hoops go to `HoopRebar2gdl` instead, so editing either type set
        /// changes which list those hoops land in.
        /// </summary>
        public List<HoopRebar> HoopRebar2gbl
        {
            get
            {
                var rebars = _wallViewDoorHole.GetHoopingHs_2GbL().ToList();
                if (HoleWallType == 2 || HoleWallType == 1 || HoleWallType == 5)
                {
                    rebars.AddRange(_wallViewDoorHole.GetHoopingHs_2GdL().ToList());
                }

                return ChangeViewDatatoAtlaData(rebars);
            }
        }



        /// <summary>
        /// Right-side mirror of `HoopRebar2gbl` with its own type set of 1, 3 or 6.
        /// `HoopRebar2gdlR` takes the R2GdL hoops for types 2 and 4.
        /// </summary>
        public List<HoopRebar> HoopRebar2gblR
        {
            get
            {
                var rebars = _wallViewDoorHole.GetHoopingHs_R2GbL().ToList();
                if (HoleWallType == 3 || HoleWallType == 1 || HoleWallType == 6)
                {
                    rebars.AddRange(_wallViewDoorHole.GetHoopingHs_R2GdL().ToList());
                }
                return ChangeViewDatatoAtlaData(rebars);
            }
        }

        /// <summary>
        /// Empty unless `HoleWallType` is 3 or 4. In that case it holds the left 2GdL hoops
        /// followed by the bottom 2GdL hoops, in that order, replacing the initial empty list.
        /// </summary>
        public List<HoopRebar> HoopRebar2gdl
        {
            get
            {
                var rebars = new List<IBeePCChild_Hooping_Wall>();
                if (HoleWallType == 3 || HoleWallType == 4)
                {
                    rebars = _wallViewDoorHole.GetHoopingHs_2GdL().ToList();
                    rebars.AddRange(_wallViewDoorHole.GetHoopingHs_2GdL_Bottom());
                }
                return ChangeViewDatatoAtlaData(rebars);
            }
        }

        /// <summary>
        /// Right counterpart of `HoopRebar2gdl`, filled only for `HoleWallType` 2 or 4, with the
        /// R2GdL hoops before the bottom ones.
        /// </summary>
        public List<HoopRebar> HoopRebar2gdlR
        {
            get
            {
                var rebars = new List<IBeePCChild_Hooping_Wall>();
                if (HoleWallType == 2 || HoleWallType == 4)
                {
                    rebars = _wallViewDoorHole.GetHoopingHs_R2GdL().ToList();
                    rebars.AddRange(_wallViewDoorHole.GetHoopingHs_R2GdL_Bottom());
                }
                return ChangeViewDatatoAtlaData(rebars);
            }
        }

        /// <summary>
        /// The vertical bar groups all pass true to `ChangeViewRebarToAtlaLineRaber`.
        /// `VerticalRebar1Za` and `VerticalRebar1Zb` further down call it without that argument.
        /// </summary>
        public List<LineRaber> VerticalRebarR2ZaL
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_R2ZaL().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }

        public List<LineRaber> VerticalRebarL2ZaL
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_2ZaL().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }

        public List<LineRaber> RebarVsLeft
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_Left().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }

        public List<LineRaber> Rebar2ZbLLeft
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_2ZbL().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }

        /// <summary>
        /// Left 3a vertical bars. When this list is not empty it also produces a sleeve entry in
        /// `Sleeves`.
        /// </summary>
        public List<LineRaber> Rebar3aLeft
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_3a().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }
        public List<LineRaber> Rebar3bLeft
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_3b().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }


        public List<LineRaber> RebarVsRight
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_Right().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }



        public List<LineRaber> Rebar2ZbLRight
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_R2ZbL().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }


        public List<LineRaber> Rebar3aRight
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_R3a().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }
        public List<LineRaber> Rebar3bRight
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarVs_R3b().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars, true);
            }
        }

        /// <summary>
        /// Left bottom 2GdL hoops, only for `HoleWallType` 1 or 2. For 3 and 4 the same hoops are
        /// already part of `HoopRebar2gdl`, and every other type gets an empty list.
        /// </summary>
        public List<HoopRebar> LHoopRebar3es
        {
            get
            {
                var rebars = new List<IBeePCChild_Hooping_Wall>();
                if (HoleWallType == 2 || HoleWallType == 1)
                {
                    rebars = _wallViewDoorHole.GetHoopingHs_2GdL_Bottom().ToList();
                }
                return ChangeViewDatatoAtlaData(rebars);
            }
        }
        /// <summary>
        /// Right bottom R2GdL hoops, only for `HoleWallType` 1 or 3. For types 2 and 4 they are
        /// placed in `HoopRebar2gdlR` instead.
        /// </summary>
        public List<HoopRebar> RHoopRebar3es
        {
            get
            {
                var rebars = new List<IBeePCChild_Hooping_Wall>();
                if (HoleWallType == 3 || HoleWallType == 1)
                {
                    rebars = _wallViewDoorHole.GetHoopingHs_R2GdL_Bottom().ToList();
                }
                return ChangeViewDatatoAtlaData(rebars);
            }
        }

        public List<HoopRebar> HoopRebar2GaR
        {
            get
            {
                var rebars = _wallViewDoorHole.GetHoopingHs_R2GaL().ToList();
                return ChangeViewDatatoAtlaData(rebars);
            }
        }

        public List<HoopRebar> HoopRebar2GaL
        {
            get
            {
                var rebars = _wallViewDoorHole.GetHoopingHs_2GaL().ToList();
                return ChangeViewDatatoAtlaData(rebars);

            }
        }


        /// <summary>
        /// Left 3Lb lacings, plus the left 2LcL lacings when `HoleWallType` is 3 or 4.
        /// `BraceRebar3LcL` takes 2LcL for every other type, so for any type the 2LcL lacings
        /// appear in exactly one of the two lists.
        /// </summary>
        public List<BraceRebar> BraceRebar2LcL
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_3Lb().ToList();
                if (HoleWallType == 3 || HoleWallType == 4)
                {
                    rebars.AddRange(_wallViewDoorHole.GetLacings_2LcL());
                }
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }
        /// <summary>
        /// Right counterpart of `BraceRebar2LcL`. The R2LcL lacings join here for `HoleWallType` 2
        /// or 4 and join `BraceRebar3LcR` for every other type.
        /// </summary>
        public List<BraceRebar> BraceRebar2LcR
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_R3Lb().ToList();
                if (HoleWallType == 2 || HoleWallType == 4)
                {
                    rebars.AddRange(_wallViewDoorHole.GetLacings_R2LcL());
                }
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }


        public List<BraceRebar> BraceRebar2LaL
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_2LaL().ToList();
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }
        public List<BraceRebar> BraceRebar2LaR
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_R2LaL().ToList();
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }

        /// <summary>
        /// 3Lc lacings plus 2LcL whenever `HoleWallType` is neither 3 nor 4. This is the exact
        /// complement of the test in `BraceRebar2LcL`.
        /// </summary>
        public List<BraceRebar> BraceRebar3LcL
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_3Lc().ToList();
                if (HoleWallType != 4 && HoleWallType != 3)
                {
                    rebars.AddRange(_wallViewDoorHole.GetLacings_2LcL());
                }
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }
        /// <summary>
        /// Complement of the test in `BraceRebar2LcR`: R2LcL is added for every `HoleWallType`
        /// except 2 and 4.
        /// </summary>
        public List<BraceRebar> BraceRebar3LcR
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_R3Lc().ToList();
                if (HoleWallType != 4 && HoleWallType != 2)
                {
                    rebars.AddRange(_wallViewDoorHole.GetLacings_R2LcL().ToList());
                }
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }
        /// <summary>
        /// Built from the `GetLacings_2LbL` collection. The `GetLacings_3Lb` collection is consumed
        /// by `BraceRebar2LcL` instead.
        /// </summary>
        public List<BraceRebar> BraceRebar3LbL
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_2LbL().ToList();
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }
        public List<BraceRebar> BraceRebar3LbR
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_R2LbL().ToList();
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }

        public List<BraceRebar> BraceRebar3LaL
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_3La().ToList();
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }
        public List<BraceRebar> BraceRebar3LaR
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_R3La().ToList();
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }


        /// <summary>
        /// Spacing of the 1G vertical hoops, read from `HoopingV_1G_Distance` and passed through
        /// `MMToFeet` like the other scalar lengths here.
        /// </summary>
        public double Rebar1GStepDis => RoutineMathod.MMToFeet(_wallViewDoorHole.HoopingV_1G_Distance);

        /// <summary>
        /// Built from the horizontal 1Za collection (`GetRebarHs_1Za`) and converted without the
        /// true argument that the vertical groups pass.
        /// </summary>
        public List<LineRaber> VerticalRebar1Za
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarHs_1Za().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars);
            }
        }

        public List<LineRaber> VerticalRebar1Zb
        {
            get
            {
                var rebars = _wallViewDoorHole.GetRebarHs_1Zb().ToList();
                return ChangeViewRebarToAtlaLineRaber(rebars);
            }
        }

        /// <summary>
        /// 1G vertical hoops converted with the true argument. The horizontal hoop lists above use
        /// the call without it.
        /// </summary>
        public List<HoopRebar> HoopRebar1Gs
        {
            get
            {
                var rebars = _wallViewDoorHole.GetHoopingVs_1G().ToList();
                return ChangeViewDatatoAtlaData(rebars, true);
            }
        }

        public List<BraceRebar> BraceRebar1L
        {
            get
            {
                var rebars = _wallViewDoorHole.GetLacings_1L().ToList();
                return ChangeViewBraceToAtlaBrace(rebars);
            }
        }

        /// <summary>
        /// `BanThickness` and `AdjustHeight` are both subtracted in `DataIni` to place the bottom
        /// of the bounding box below `_basePt`.
        /// </summary>
        public double BanThickness => RoutineMathod.MMToFeet(_wallViewDoorHole.Height_Floor);

        public double AdjustHeight => RoutineMathod.MMToFeet(_wallViewDoorHole.Height_Modify);


        public double DoorWidth => RoutineMathod.MMToFeet(_wallViewDoorHole.Width_Door);

        public double DoorHeight => RoutineMathod.MMToFeet(_wallViewDoorHole.Height_Door);
        public double DoorToLeft => RoutineMathod.MMToFeet(_wallViewDoorHole.Width_Left);

        public double DoorToRight => RoutineMathod.MMToFeet(_wallViewDoorHole.Width_Right);


        public double GrooveThickness => RoutineMathod.MMToFeet(_wallViewDoorHole.GrooveThickness);

        public double GrooveWidth => RoutineMathod.MMToFeet(_wallViewDoorHole.GrooveWidth);

        public int IsRoughFace => _wallViewDoorHole.IsRoughFace;


        /// <summary>
        /// Hoist origins moved through `TransfromPt`, one point per hoist in `GetHoists` order.
        /// `LsHoist` converts the same hoists with `ChangeVHoistToDicHoist` instead.
        /// </summary>
        public List<XYZ> DjPts
        {
            get
            {
                var djpts = new List<XYZ>();
                foreach (var item in _wallViewDoorHole.GetHoists())
                {
                    djpts.Add(TransfromPt(item.Origin));
                }
                return djpts;
            }
        }



        public double KeySlotWidth => RoutineMathod.MMToFeet(_wallViewDoorHole.KeySlot_Width);
        public double KeySlotDifThickness => RoutineMathod.MMToFeet(_wallViewDoorHole.KeySlot_ThicknessDiff);
        public double KeySlotDisToBottomL => RoutineMathod.MMToFeet(_wallViewDoorHole.KeySlot_Distance_ToBottom_Left);
        public double KeySlotDisToBottomR => RoutineMathod.MMToFeet(_wallViewDoorHole.KeySlot_Distance_ToBottom_Right);
        public double KeySlotDisStep => RoutineMathod.MMToFeet(_wallViewDoorHole.KeySlot_Distance_User);
        /// <summary>
        /// A fixed 20 run through `MMToFeet`, not read from the view data like the other key-slot
        /// sizes.
        /// </summary>
        public double KeySlotDepth => RoutineMathod.MMToFeet(20);
        public int KeySlotIsThrough => _wallViewDoorHole.KeySlot_IsThrough;

        public double PedestalThickness => RoutineMathod.MMToFeet(_wallViewDoorHole.Height_Pedestal);
        public string SleeveType => _wallViewDoorHole.Sleeve_Type;
        /// <summary>
        /// Overrides of base-class members, filled from the ring level and ring diameter in the
        /// door view data.
        /// </summary>
        public override string DHRebarLevel => _wallViewDoorHole.Ring_SelectedLevel;
        public override double DHDiameter => RoutineMathod.MMToFeet(_wallViewDoorHole.Ring_Diameter);

        public override List<HoistModel> LsHoist => ChangeVHoistToDicHoist(_wallViewDoorHole.GetHoists());

        /// <summary>
        /// Per-side extension and projection lengths. Each is read straight from a view-data field
        /// and converted with the `MMToFeet` extension call.
        /// </summary>
        public double HoopRebar2GcLExpendL => _wallViewDoorHole.HoopingH_2GcL_b2.MMToFeet();
        public double HoopRebar2GcLExpendR => _wallViewDoorHole.HoopingH_R2GcL_b2.MMToFeet();
        public double HoopRebar2GbLExpendL => _wallViewDoorHole.HoopingH_2GbL_b2.MMToFeet();
        public double HoopRebar2GbLExpendR => _wallViewDoorHole.HoopingH_R2GbL_b2.MMToFeet();
        public double RebarVOutLengthTop => _wallViewDoorHole.RebarV_OutLength_Top.MMToFeet();
        public double RebarVOutLengthBottom => _wallViewDoorHole.RebarV_OutLength_Bottom.MMToFeet();
        public double HoopRebar1GExpend => _wallViewDoorHole.HoopingV_1G_b2.MMToFeet();
        public double RebarV1ZaOutLengthL => _wallViewDoorHole.RebarH_1Za_b2_Left.MMToFeet();
        public double RebarV1ZaOutLengthR => _wallViewDoorHole.RebarH_1Za_b2_Right.MMToFeet();
        public double RebarV1ZbOutLengthL => _wallViewDoorHole.RebarH_1Zb_b2_Left.MMToFeet();
        public double RebarV1ZbOutLengthR => _wallViewDoorHole.RebarH_1Zb_b2_Right.MMToFeet();

        /// <summary>
        /// Left and right sleeve depths; the R-suffixed pair reads the `Right_` fields.
        /// </summary>
        public double Sleeve1DepthL2 => _wallViewDoorHole.Left_Sleeve1_Depth_L2.MMToFeet();
        public double SleeveDepthL2 => _wallViewDoorHole.Left_Sleeve_Depth_L2.MMToFeet();
        public double Sleeve1DepthL2R => _wallViewDoorHole.Right_Sleeve1_Depth_L2.MMToFeet();
        public double SleeveDepthL2R => _wallViewDoorHole.Right_Sleeve_Depth_L2.MMToFeet();

        /// <summary>
        /// Builds up to four `SleeveInfo` entries in a fixed order. First come the left and right
        /// 3a bars, both using `Body_SleeveProduct`. Then come the left 2ZaL bars with
        /// `Left_SleeveProduct` and the right R2ZaL bars with `Right_SleeveProduct`. A group with
        /// no bars adds no entry. Each entry's `Count` is the bar count, and `LsSleevePt` holds
        /// each bar's `RaberSp`.
        /// </summary>
        public override List<SleeveInfo> Sleeves
        {
            get
            {
                List<SleeveInfo> sleeveInfos = new List<SleeveInfo>();
                try
                {
                    if (Rebar3aLeft.Count > 0)
                    {
                        SleeveInfo sleeveInfo = new SleeveInfo();
                        // `SetSleeveInfo` fills the product-dependent fields through ref before
                        // `Count` and the points are set.
                        SetSleeveInfo(ref sleeveInfo, _wallViewDoorHole.Body_SleeveProduct);
                        // Each read of `Rebar3aLeft` queries and converts the bars again. So the
                        // `Count` check, `Count` and `LsSleevePt` come from separate evaluations
                        // of the same view data.
                        sleeveInfo.Count = Rebar3aLeft.Count;
                        sleeveInfo.LsSleevePt = Rebar3aLeft.Select(x => x.RaberSp).ToList();
                        sleeveInfos.Add(sleeveInfo);
                    }

                    if (Rebar3aRight.Count > 0)
                    {
                        SleeveInfo sleeveInfo = new SleeveInfo();
                        SetSleeveInfo(ref sleeveInfo, _wallViewDoorHole.Body_SleeveProduct);
                        sleeveInfo.Count = Rebar3aRight.Count;
                        sleeveInfo.LsSleevePt = Rebar3aRight.Select(x => x.RaberSp).ToList();
                        sleeveInfos.Add(sleeveInfo);
                    }
                    if (VerticalRebarL2ZaL.Count > 0)
                    {
                        SleeveInfo sleeveInfo = new SleeveInfo();
                        SetSleeveInfo(ref sleeveInfo, _wallViewDoorHole.Left_SleeveProduct);
                        sleeveInfo.Count = VerticalRebarL2ZaL.Count;
                        sleeveInfo.LsSleevePt = VerticalRebarL2ZaL.Select(x => x.RaberSp).ToList();
                        sleeveInfos.Add(sleeveInfo);
                    }
                    if (VerticalRebarR2ZaL.Count > 0)
                    {
                        SleeveInfo sleeveInfo = new SleeveInfo();
                        SetSleeveInfo(ref sleeveInfo, _wallViewDoorHole.Right_SleeveProduct);
                        sleeveInfo.Count = VerticalRebarR2ZaL.Count;
                        sleeveInfo.LsSleevePt = VerticalRebarR2ZaL.Select(x => x.RaberSp).ToList();
                        sleeveInfos.Add(sleeveInfo);
                    }
                }
                catch (Exception ex)
                {

                    // Any failure is rethrown as a plain `Exception` whose message is a fixed
                    // prefix plus the original message. The original exception is not attached as
                    // `InnerException`, so its type and stack trace are not carried along.
                    throw new System.Exception("获取灌浆套筒数据异常:" + ex.Message);
                }
                return sleeveInfos;
            }
        }
        #endregion
        #region 标签信息
        /// <summary>
        /// Label level strings passed through unchanged from the door view data, one per bar, hoop
        /// or lacing group.
        /// </summary>
        public string Level_3a => _wallViewDoorHole.Level_3a;
        public string Level_3b => _wallViewDoorHole.Level_3b;
        public string Level_3c => _wallViewDoorHole.Level_3c;

        public string Level_2ZaL => _wallViewDoorHole.Level_2ZaL;
        public string Level_2ZaR => _wallViewDoorHole.Level_2ZaR;
        public string Level_3d => _wallViewDoorHole.Level_3d;
        public string Level_3e => _wallViewDoorHole.Level_3e;
        public string Level_3f => _wallViewDoorHole.Level_3f;
        public string Level_2GaL => _wallViewDoorHole.Level_2GaL;
        public string Level_2GaR => _wallViewDoorHole.Level_2GaR;
        public string Level_2GbL => _wallViewDoorHole.Level_2GbL;
        public string Level_2GbR => _wallViewDoorHole.Level_2GbR;
        public string Level_2GcL => _wallViewDoorHole.Level_2GcL;
        public string Level_2GcR => _wallViewDoorHole.Level_2GcR;
        public string Level_2GdL => _wallViewDoorHole.Level_2GdL;
        public string Level_2GdR => _wallViewDoorHole.Level_2GdR;
        public string Level_2LaL => _wallViewDoorHole.Level_2LaL;
        public string Level_2LaR => _wallViewDoorHole.Level_2LaR;
        public string Level_2LbL => _wallViewDoorHole.Level_2LbL;
        public string Level_2LbR => _wallViewDoorHole.Level_2LbR;
        public string Level_2LcL => _wallViewDoorHole.Level_2LcL;
        public string Level_2LcR => _wallViewDoorHole.Level_2LcR;
        public string Level_3Lc => _wallViewDoorHole.Level_3Lc;
        public string Level_3Lb => _wallViewDoorHole.Level_3Lb;
        public string Level_3La => _wallViewDoorHole.Level_3La;
        public string Level_1Zb => _wallViewDoorHole.Level_1Zb;
        public string Level_1Za => _wallViewDoorHole.Level_1Za;
        public string Level_1G => _wallViewDoorHole.Level_1G;
        public string Level_1L => _wallViewDoorHole.Level_1L;
        #endregion

        #region 附加方法


        /// <summary>
        /// Builds the panel outline from `_basePt`. `bLDPt` sits below the base point by
        /// `WallHeight` + `BanThickness` + `AdjustHeight` and half the wall width along -`_vecY`.
        /// The other three corners follow by stepping `WallLength` along `_vecX` and `WallWidth`
        /// along `_vecY`. For example, with `_basePt.Z` = 10, `WallHeight` = 8, `BanThickness` =
        /// 0.5 and `AdjustHeight` = 0.1, the corners lie at Z = 1.4.
        /// </summary>
        private void DataIni()
        {
            XYZ bLDPt = _basePt - XYZ.BasisZ * (this.WallHeight + this.BanThickness + this.AdjustHeight) - this._vecY * (this.WallWidth / 2);
            XYZ bRDPt = bLDPt + this._vecX * this.WallLength;
            XYZ bRUPt = bRDPt + this._vecY * this.WallWidth;
            XYZ bLUPt = bRUPt - this._vecX * this.WallLength;

            // The box takes the four corners plus `WallHeight`. Bound then receives the box
            // corners in the order `BLUPt`, `BLDPt`, `BRUPt`, `BRDPt`.
            _boundBox = new ModelBoundBox(bLDPt, bRDPt, bRUPt, bLUPt, WallHeight);
            this.art = new BeePC_BaseModel.CommonModel.Bound(this._boundBox.BLUPt, this._boundBox.BLDPt, this._boundBox.BRUPt, this._boundBox.BRDPt);
            // `bLDPt` and `bRUPt` were built as opposite corners, one `WallLength` step along
            // `_vecX` and one `WallWidth` step along `_vecY` apart. So `CenLine` runs diagonally
            // across the footprint at the bottom level.
            CenLine = Line.CreateBound(_boundBox.BLDPt, _boundBox.BRUPt);
            // Hoist count and type are copied into base fields once, here. Unlike the computed
            // properties, they do not follow later changes to the view data.
            this._hoistCount = this._wallViewDoorHole.Hoist_Count;
            this._hoistType = this._wallViewDoorHole.Hoist_Type;
        }

        #endregion
    }

}

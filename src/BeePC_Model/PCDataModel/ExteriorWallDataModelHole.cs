/*
 * Builds the data model for a precast exterior wall panel with door openings. It reads the panel's
 * millimetre parameters from a door-type family-symbol entity and converts them to feet with
 * RoutineMathod.MMToFeet. From those values and the base BoundBox corners it builds geometry
 * boxes, rebar, brace, hoop, sleeve and key-slot lists, and dimension values for drawings. The
 * hole bounds and the insulation, outer-leaf and overall boxes are computed on first read and then
 * cached. Every rebar-style property asks the entity again on each read and converts the result
 * through the base-class helpers. Sleeves and the dimension properties are built on top of those
 * lists.
 */
using Autodesk.Revit.DB;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.BaseRaberData;
using static BeePC_Model.PCDataModel.CommonTool.DataChangeAssist;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using BeePC_BaseModel.CommonModel;
using BeePC_BaseModel.Enum;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// Specialises ExteriorWallBaseDataModel for walls whose symbol entity is
    /// ExteriorWallFamilySymbolEnt_Door. Most values are exposed as expression-bodied properties,
    /// so they are recomputed on each access. The exceptions are the box properties, which are
    /// cached in private fields.
    /// </summary>
    public class ExteriorWallDataModelHole : ExteriorWallBaseDataModel
    {
        #region 构造函数

        /// <summary>
        /// Always passes FMode.外墙Know to the base, so the mode cannot be chosen by the caller; the
        /// symbol entity is kept by the base as _mexteriorWallSymbol.
        /// </summary>
        public ExteriorWallDataModelHole(FamilyInstance instance, ExteriorWallFamilySymbolEnt exteriorWallSymbol)
            : base(instance, FMode.外墙Know, exteriorWallSymbol)
        {
        }

        #endregion

        #region 全局属性

        /// <summary>
        /// Uses an as-cast. If the stored symbol is not an ExteriorWallFamilySymbolEnt_Door, this
        /// returns null, and every property below that reads ExteriorWallHole throws
        /// NullReferenceException.
        /// </summary>
        public ExteriorWallFamilySymbolEnt_Door ExteriorWallHole => _mexteriorWallSymbol as ExteriorWallFamilySymbolEnt_Door;

        /// <summary>
        /// Both overrides read millimetre values from the entity and return them in feet, the unit
        /// the Revit geometry in this class is built in.
        /// </summary>
        public override double AdjustHeight => RoutineMathod.MMToFeet(ExteriorWallHole.Height_Modify);
        public override double BanThickness => RoutineMathod.MMToFeet(ExteriorWallHole.Floor_Thickness);

        /// <summary>
        /// Cache for KeepWarmBox. Null means it is not yet built; once set, it is reused for every
        /// later read, and nothing in this class clears it.
        /// </summary>
        private ModelBoundBox _keepWarmBox;

        /// <summary>
        /// Caches for the two hole outlines. As with the box caches, the first read fixes the
        /// result even if entity parameters change later.
        /// </summary>
        private Bound _leftHoleBound;

        private Bound _rightHoleBound;

        public Bound LeftHoleBound
        {
            get
            {
                if (_leftHoleBound == null)
                {
                    // Starts at the bottom-left corner of the body box, lifts by WHolePosL, then
                    // moves along VecX past WidthLeft and WHolePosXL. For example, WidthLeft 0.5
                    // and WHolePosXL 1.0 put the hole's left edge 1.5 ft from BLDPt.
                    var minpt = BoundBox.BLDPt + (XYZ.BasisZ * WHolePosL) + (VecX * (WHolePosXL + WidthLeft));
                    var maxpt = minpt + (VecX * WHoleWidthL);
                    var maxptz = maxpt + XYZ.BasisZ * WHoleHeightL;
                    var minptz = maxptz - VecX * WHoleWidthL;
                    // The corners go to Bound in the order top-left, bottom-left, top-right,
                    // bottom-right, all lying in the plane of BLDPt and VecX.
                    _leftHoleBound = new Bound(minptz, minpt, maxptz, maxpt);
                }
                return _leftHoleBound;
            }
        }

        public Bound RightHoleBound
        {
            get
            {
                if (_rightHoleBound == null)
                {
                    // Measured back from the bottom-right corner. Stepping back by WHolePosXR +
                    // WHoleWidthR + WidthRight gives the hole's left edge, so its right edge sits
                    // WHolePosXR + WidthRight from the panel's right end. For example, 1.0 + 1.0 +
                    // 0.5 steps back 2.5 ft, and the right edge lands 1.5 ft from BRDPt.
                    var minpt = BoundBox.BRDPt + (XYZ.BasisZ * WHolePosR) - (VecX * (WHolePosXR + WHoleWidthR + WidthRight));
                    var maxpt = minpt + (VecX * WHoleWidthR);
                    var maxptz = maxpt + XYZ.BasisZ * WHoleHeightR;
                    var minptz = maxptz - VecX * WHoleWidthR;
                    _rightHoleBound = new Bound(minptz, minpt, maxptz, maxpt);
                }
                return _rightHoleBound;
            }
        }

        public override ModelBoundBox KeepWarmBox
        {
            get
            {
                if (_keepWarmBox == null)
                {
                    // The insulation layer starts on the far face of the body, offset by Width
                    // along VecY. It is widened to the left and dropped down by its own offsets.
                    // It then runs Length plus both side offsets along VecX and KeepWarmThiness
                    // along VecY, and its height is Height plus the up and down offsets.
                    var minpt = BoundBox.BLDPt - XYZ.BasisZ * KeepWarmOffsetDown - VecX * KeepWarmOffsetLeft + VecY * Width;
                    var maxpt = minpt + VecX * (KeepWarmOffsetLeft + KeepWarmOffsetRight + Length);
                    var minptz = maxpt + VecY * KeepWarmThiness;
                    var maxptz = minpt + VecY * KeepWarmThiness;
                    _keepWarmBox = new ModelBoundBox(minpt, maxpt, minptz, maxptz, Height + KeepWarmOffsetUp + KeepWarmOffsetDown);

                }
                return _keepWarmBox;
            }
        }

        private ModelBoundBox _outerleafBox;
        public override ModelBoundBox OuterLeafBox
        {
            get
            {
                if (_outerleafBox == null)
                {
                    // The outer leaf sits beyond both the body and the insulation (Width +
                    // KeepWarmThiness along VecY). Its bottom also drops by QiKouDownheight, and
                    // that same amount is added to its height, so the top edge ends at Height +
                    // OuterleafOffsetUp above the body base.
                    var minpt = BoundBox.BLDPt - XYZ.BasisZ * (OuterleafOffsetDown + QiKouDownheight) - VecX * OuterleafOffsetLeft + VecY * (KeepWarmThiness + Width);
                    var maxpt = minpt + VecX * (OuterleafOffsetLeft + OuterleafOffsetRight + Length);
                    var minptz = maxpt + VecY * OuterleafThiness;
                    var maxptz = minpt + VecY * OuterleafThiness;
                    _outerleafBox = new ModelBoundBox(minpt, maxpt, minptz, maxptz, Height + OuterleafOffsetUp + OuterleafOffsetDown + QiKouDownheight);

                }
                return _outerleafBox;
            }
        }

        private ModelBoundBox _maxBoundBox;

        public override ModelBoundBox MaxBoundBox
        {
            get
            {
                if (_maxBoundBox == null)
                {
                    // Spans all three layers from the BLDPt face through Width + KeepWarmThiness +
                    // OuterleafThiness, with the outer-leaf side offsets. Its bottom drops by
                    // OuterleafOffsetDown only, so unlike OuterLeafBox it does not extend by
                    // QiKouDownheight.
                    var minpt = BoundBox.BLDPt - XYZ.BasisZ * OuterleafOffsetDown - VecX * OuterleafOffsetLeft;
                    var maxpt = minpt + VecX * (OuterleafOffsetLeft + OuterleafOffsetRight + Length);
                    var minptz = maxpt + VecY * (OuterleafThiness + KeepWarmThiness + Width);
                    var maxptz = minpt + VecY * (OuterleafThiness + KeepWarmThiness + Width);
                    _maxBoundBox = new ModelBoundBox(minpt, maxpt, minptz, maxptz, Height + OuterleafOffsetUp + OuterleafOffsetDown);
                }
                return _maxBoundBox;
            }
        }
        #endregion

        #region 构件属性

        /// <summary>
        /// Left and right wall widths, used as the outer offsets in the hole bounds and in the
        /// DisToRight sums.
        /// </summary>
        public double WidthLeft => RoutineMathod.MMToFeet(ExteriorWallHole.Width_Left);
        public double WidthRight => RoutineMathod.MMToFeet(ExteriorWallHole.Width_Right);

        public double GrooveThickness => RoutineMathod.MMToFeet(ExteriorWallHole.GrooveThickness);

        public double GrooveWidth => RoutineMathod.MMToFeet(ExteriorWallHole.GrooveWidth);


        public override double PedestalThickness
            => RoutineMathod.MMToFeet(ExteriorWallHole.Pedestal_Thickness);

        /// <summary>
        /// Rebar and hooping spacings, converted from the entity's millimetre fields the same way
        /// as every other length here.
        /// </summary>
        public double DisStep3CL => RoutineMathod.MMToFeet(ExteriorWallHole.RebarV_3c_Space_Left);

        public double DisStep3CR => RoutineMathod.MMToFeet(ExteriorWallHole.RebarV_3c_Space_Right);

        public double DisStep3D => RoutineMathod.MMToFeet(ExteriorWallHole.RebarV_3d_Space);

        public double DisStep2gblR => RoutineMathod.MMToFeet(ExteriorWallHole.HoopingH_2GbL_Space_Right);

        public double DisStep2gblL => RoutineMathod.MMToFeet(ExteriorWallHole.HoopingH_2GbL_Space_Left);

        public double DisStep1G => RoutineMathod.MMToFeet(ExteriorWallHole.HoopingV_1G_Space);

        public double DisStepleafRebarH => RoutineMathod.MMToFeet(ExteriorWallHole.Outerleaf_HSpace);

        public double DisStepleafRebarV => RoutineMathod.MMToFeet(ExteriorWallHole.Outerleaf_VSpace);

        /// <summary>
        /// Hooping extension lengths; left and right variants come from separate entity fields, so
        /// the two sides may differ.
        /// </summary>
        public double HoopRebar1GExpend => RoutineMathod.MMToFeet(ExteriorWallHole.HoopingV_1G_b2);
        public double HoopRebar2GbLExpendL => RoutineMathod.MMToFeet(ExteriorWallHole.HoopingH_2GbL_b2_Left);
        public double HoopRebar2GbLExpendR => RoutineMathod.MMToFeet(ExteriorWallHole.HoopingH_2GbL_b2_Right);
        public double HoopRebar2GcLExpendL => RoutineMathod.MMToFeet(ExteriorWallHole.HoopingH_2GcL_b2_Left);
        public double HoopRebar2GcLExpendR => RoutineMathod.MMToFeet(ExteriorWallHole.HoopingH_2GcL_b2_Right);

        /// <summary>
        /// Returns the plates derived from Rebar1Za followed by those from Rebar1Zb. Both rebar
        /// lists are rebuilt from the entity on each read.
        /// </summary>
        public override List<AnchorPlate> LsAnchorPlate
        {
            get
            {
                var expr = new List<AnchorPlate>();
                var res = SetAnchorPlateData(Rebar1Za);
                res.AddRange(SetAnchorPlateData(Rebar1Zb));
                return res;
            }
        }

        public List<KeySlot> LsKeySlotRight
        {
            get
            {
                var ls = new List<KeySlot>();
                var expr = ExteriorWallHole.GetKeySlots_Right().ToList();
                // The two selectors give KeySlotDataChange each slot's Z extent and Y extent from
                // its Max/Min points; the left list below uses the same selectors.
                var lin = KeySlotDataChange(expr, x => x.Max.Z - x.Min.Z, x => x.Max.Y - x.Min.Y);
                return lin;
            }
        }

        public List<KeySlot> LsKeySlotLeft
        {
            get
            {
                var ls = new List<KeySlot>();
                var expr = ExteriorWallHole.GetKeySlots_Left().ToList();
                var lin = KeySlotDataChange(expr, x => x.Max.Z - x.Min.Z, x => x.Max.Y - x.Min.Y);
                return lin;
            }
        }

        /// <summary>
        /// Converts the entity's hoists with the base helper on every read; nothing is cached.
        /// </summary>
        public override List<HoistModel> LsHoist
        {
            get { return ChangeVHoistToDicHoist(ExteriorWallHole.GetHoists()); }
        }

        /// <summary>
        /// The ring rebar level is passed through as the entity's string unchanged, while the
        /// diameter beside it is converted to feet.
        /// </summary>
        public override string DHRebarLevel => ExteriorWallHole.Ring_SelectedLevel;

        public override double DHDiameter => RoutineMathod.MMToFeet(ExteriorWallHole.Ring_Diameter);

        /// <summary>
        /// Parameters for the upper and lower 企口 joint. QiKouDownheight also enlarges OuterLeafBox
        /// downward.
        /// </summary>
        public double QiKouUpa => RoutineMathod.MMToFeet(ExteriorWallHole.Qikou_Upa);

        public double QiKouUpb => RoutineMathod.MMToFeet(ExteriorWallHole.Qikou_Upb);

        public double QiKouDowna => RoutineMathod.MMToFeet(ExteriorWallHole.Qikou_Downa);

        public double QiKouDownb => RoutineMathod.MMToFeet(ExteriorWallHole.Qikou_Downb);

        public double QiKouUpheight => RoutineMathod.MMToFeet(ExteriorWallHole.Qikou_HeightUp);

        public double QiKouDownheight => RoutineMathod.MMToFeet(ExteriorWallHole.Qikou_HeightDown);

        /// <summary>
        /// Outer-leaf and insulation thicknesses and outward offsets that size the three boxes
        /// above.
        /// </summary>
        public double OuterleafThiness => RoutineMathod.MMToFeet(ExteriorWallHole.Outerleaf_Thickness);

        public double OuterleafOffsetLeft => RoutineMathod.MMToFeet(ExteriorWallHole.Outerleaf_OutLeft);

        public double OuterleafOffsetRight => RoutineMathod.MMToFeet(ExteriorWallHole.Outerleaf_OutRight);

        public double OuterleafOffsetUp => RoutineMathod.MMToFeet(ExteriorWallHole.Outerleaf_OutUp);

        public double OuterleafOffsetDown => RoutineMathod.MMToFeet(ExteriorWallHole.Outerleaf_OutDown);

        public double KeepWarmThiness => RoutineMathod.MMToFeet(ExteriorWallHole.KeepWarm_Thickness);

        public double KeepWarmOffsetLeft => RoutineMathod.MMToFeet(ExteriorWallHole.KeepWarm_OutLeft);

        public double KeepWarmOffsetRight => RoutineMathod.MMToFeet(ExteriorWallHole.KeepWarm_OutRight);

        public double KeepWarmOffsetUp => RoutineMathod.MMToFeet(ExteriorWallHole.KeepWarm_OutUp);

        public double KeepWarmOffsetDown => RoutineMathod.MMToFeet(ExteriorWallHole.KeepWarm_OutDown);

        /// <summary>
        /// Hole position, width and height parameters per side plus the centre width. They feed the
        /// hole bounds and the DisToRight dimensions.
        /// </summary>
        public double WHolePosL => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_Location_Left);

        public double WHolePosR => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_Location_Right);

        public double WHoleWidthL => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_Width_Left);

        public double WHoleWidthR => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_Width_Right);

        public double WHoleWidthC => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_Width_Center);

        public double WHolePosXL => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_X1);

        public double WHolePosXR => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_X2);

        public double WHoleHeightR => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_Height_Right);

        public double WHoleHeightL => RoutineMathod.MMToFeet(ExteriorWallHole.Hole_Height_Left);

        /// <summary>
        /// Returned as the entity's raw string, with no unit conversion.
        /// </summary>
        public string SleeveType => ExteriorWallHole.Sleeve_Type;

        public List<XYZ> SleevePts
        {
            get
            {
                var res = new List<XYZ>();
                // Collects sleeve placements in a fixed order: left Sleeve1s, left Sleeves, right
                // Sleeve1s, right Sleeves. Each origin goes through TransfromPt, and the output
                // points keep that order.
                var ls = ExteriorWallHole.GetSleeve1s_Left().ToList();
                ls.AddRange(ExteriorWallHole.GetSleeves_Left());
                ls.AddRange(ExteriorWallHole.GetSleeve1s_Right());
                ls.AddRange(ExteriorWallHole.GetSleeves_Right());
                foreach (var item in ls)
                {
                    var pt = item.Origin;
                    pt = TransfromPt(pt);
                    res.Add(pt);
                }
                return res;
            }
        }

        /// <summary>
        /// Emits one SleeveInfo per non-empty rebar group. RebarV3aL and RebarV3aR use the body
        /// sleeve product, RebarV2ZaL the left product and RebarV2ZaL_R the right one. If every
        /// group is empty, the result is an empty list.
        /// </summary>
        public override List<SleeveInfo> Sleeves
        {
            get
            {
                var ls = new List<SleeveInfo>();
                try
                {
                    //下套筒的数量
                    if (RebarV3aL.Count > 0)
                    {
                        var ss = new SleeveInfo();
                        SetSleeveInfo(ref ss, ExteriorWallHole.Body_SleeveProduct);
                        // The count equals the number of rebars, and each sleeve point is that
                        // rebar's start point RaberSp. The property is read again here, so its
                        // list is rebuilt from the entity.
                        ss.Count = RebarV3aL.Count;
                        ss.LsSleevePt = RebarV3aL.Select(x => x.RaberSp).ToList();
                        ls.Add(ss);
                    }

                    if (RebarV3aR.Count > 0)
                    {
                        var ss = new SleeveInfo();
                        SetSleeveInfo(ref ss, ExteriorWallHole.Body_SleeveProduct);
                        ss.Count = RebarV3aR.Count;
                        ss.LsSleevePt = RebarV3aR.Select(x => x.RaberSp).ToList();
                        ls.Add(ss);
                    }

                    if (RebarV2ZaL.Count > 0)
                    {
                        var ss = new SleeveInfo();
                        SetSleeveInfo(ref ss, ExteriorWallHole.Left_SleeveProduct);
                        ss.Count = RebarV2ZaL.Count;
                        ss.LsSleevePt = RebarV2ZaL.Select(x => x.RaberSp).ToList();
                        ls.Add(ss);
                    }

                    if (RebarV2ZaL_R.Count > 0)
                    {
                        var ss = new SleeveInfo();
                        SetSleeveInfo(ref ss, ExteriorWallHole.Right_SleeveProduct);
                        ss.Count = RebarV2ZaL_R.Count;
                        ss.LsSleevePt = RebarV2ZaL_R.Select(x => x.RaberSp).ToList();
                        ls.Add(ss);
                    }


                }
                catch (Exception ex)
                {
                    // Any failure inside is rethrown as a plain Exception carrying a prefix plus
                    // the original message; only the message of the original exception is carried
                    // over.
                    throw new Exception("获取灌浆套筒数据异常:" + ex.Message);
                }
                return ls;
            }
        }

        //墙面附筋1
        public List<SpecialLineRebar> XwFsRebarModel
        {
            get
            {
                // Matches on the exact runtime type, so subclasses of ExteriorWallFsRebarModel are
                // not picked up. The sibling properties below use `is`, which does include them.
                var xwFsRebarModels =
                    _gjModel.FindAll(x => x.GetType() == typeof(ExteriorWallFsRebarModel))
                        .Cast<ExteriorWallFsRebarModel>()
                        .ToList();
                AssortmentRebar<SpecialLineRebar> assort =
                    AssortmentRebars<SpecialLineRebar>;
                var res = new List<SpecialLineRebar>();
                if (xwFsRebarModels != null)
                    for (int i = 0; i < xwFsRebarModels.Count; i++)
                    {
                        // Each model yields one rebar. The collected list then goes through
                        // AssortmentRebars before it is returned.
                        res.Add(xwFsRebarModels[i].GetLineRaber());
                    }
                res = assort(res);
                return xwFsRebarModels == null ? null : res;
            }
        }

        //墙面附筋2（弧形附筋）
        public List<SpecialLineRebar> XwwjFsRebarModel
        {
            get
            {
                // Selects curved-rebar models with `is` and hands them to ChangeLineRaberWj for
                // conversion.
                var xwwjFsRebarModels =
                    _gjModel.FindAll(x => x is ExteriorWallCurvedRebarModel).Cast<ExteriorWallCurvedRebarModel>().ToList();
                return xwwjFsRebarModels == null ? null : ChangeLineRaberWj(xwwjFsRebarModels);
            }
        }

        /// <summary>
        /// Turns each curved model into one SpecialLineRebar, in input order, and then applies
        /// AssortmentRebars to the whole list. A null input gives an empty list, which is still
        /// passed through AssortmentRebars.
        /// </summary>
        private List<SpecialLineRebar> ChangeLineRaberWj(List<ExteriorWallCurvedRebarModel> viewRebars)
        {
            var res = new List<SpecialLineRebar>();
            if (viewRebars != null)
                for (int i = 0; i < viewRebars.Count; i++)
                {
                    res.Add(viewRebars[i].GetSpecialLineRebar());
                }

            res = AssortmentRebars<SpecialLineRebar>(res);
            return res;

        }


        //洞口下附筋
        public List<LineRaber> XwWindowDownFsRebarModel
        {
            get
            {
                // Same pattern as XwFsRebarModel, but for plain LineRaber results from the
                // below-opening rebar models.
                var xwDownWindowFsRebarModels =
                    _gjModel.FindAll(x => x is ExteriorWallDownWindowRebarModel).Cast<ExteriorWallDownWindowRebarModel>().ToList();
                AssortmentRebar<LineRaber> assort =
                    AssortmentRebars<LineRaber>;
                var res = new List<LineRaber>();
                if (xwDownWindowFsRebarModels != null)
                    for (int i = 0; i < xwDownWindowFsRebarModels.Count; i++)
                    {
                        res.Add(xwDownWindowFsRebarModels[i].GetLineRaber());
                    }
                res = assort(res);
                return xwDownWindowFsRebarModels == null ? null : res;
            }
        }

        //洞口附筋（上下）
        public List<SpecialLineRebar> XwWindowReinFsRebarModel
        {
            get
            {
                var xwReinWindowFsRebarModels =
                    _gjModel.FindAll(x => x is ExteriorWallWindowReinRebarModel).Cast<ExteriorWallWindowReinRebarModel>().ToList();
                AssortmentRebar<SpecialLineRebar> assort =
                    AssortmentRebars<SpecialLineRebar>;
                var res = new List<SpecialLineRebar>();
                if (xwReinWindowFsRebarModels != null)
                    for (int i = 0; i < xwReinWindowFsRebarModels.Count; i++)
                    {
                        // AddRange is used because each reinforcement model returns several
                        // rebars, not one.
                        res.AddRange(xwReinWindowFsRebarModels[i].GetSpecialLineRebar());
                    }

                res = assort(res);
                return xwReinWindowFsRebarModels == null ? null : res;
            }
        }

        //一字型纵筋
        public List<DiRebar> Rebar1Za
        {
            get
            {
                // Fetched from the entity and converted on every access. Callers that read Count
                // and then an index, such as DisToBottom2_2, build the list twice.
                var rebars = ExteriorWallHole.GetRebarHs_1Za().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;

            }
        }

        //一字型横筋 竖筋
        public List<DiRebar> Rebar1Zb
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarHs_1Zb().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //拉筋L拉筋
        public List<BraceRebar> LacingRebar1L
        {
            get
            {
                // Lacings are converted to BraceRebar with the shared brace helper; the other
                // brace properties follow the same two-step pattern.
                var lacings = ExteriorWallHole.GetLacings_1L().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //一字形左締筋
        public List<HoopRebar> LsHooprebar1G
        {
            get
            {
                var rebars = ExteriorWallHole.GetHoopingVs_1G().ToList();
                // Passes true to ChangeViewDatatoAtlaData, while every horizontal hooping list in
                // this class passes false.
                var hps = ChangeViewDatatoAtlaData(rebars, true);
                return hps;
            }
        }

        //左彎折钢筋G
        public List<LineRaber> RebarV2ZaL
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_2ZaL_Left().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                // Each converted rebar is cast to WallSpecialLineRebar and gets the left sleeve
                // depth as SExpendL. An item of any other type makes the cast yield null, and the
                // assignment then throws.
                lines.ForEach(x =>
                {
                    (x as WallSpecialLineRebar).SExpendL = RoutineMathod.MMToFeet(ExteriorWallHole.Sleeve_Depth_L2_Left);
                });
                return lines;
            }
        }

        //左弯折横筋H
        public List<LineRaber> RebarV2ZbL
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_2ZbL_Left().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                lines.ForEach(x =>
                {
                    (x as WallSpecialLineRebar).SExpendL = RoutineMathod.MMToFeet(ExteriorWallHole.Sleeve_Depth_L2_Left);
                });
                return lines;
            }
        }

        //左筋弯折筋N
        public List<LineRaber> RebarV3aL
        {
            get
            {
                // These are the rebars Sleeves counts for the body sleeve product. Their SExpendL
                // uses the left sleeve depth, like the other left bent bars.
                var rebars = ExteriorWallHole.GetRebarVs_3a_Left().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                lines.ForEach(x =>
                {
                    (x as WallSpecialLineRebar).SExpendL = RoutineMathod.MMToFeet(ExteriorWallHole.Sleeve_Depth_L2_Left);
                });
                return lines;
            }
        }

        //左筋弯折筋P
        public List<LineRaber> RebarV3bL
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_3b_Left().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //左弯折钢筋Q
        public List<LineRaber> RebarV3cL
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_2ZbL_Left().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //左竖向拉筋K
        public List<HoopRebar> HoopRebarV2GcLOr3fL
        {
            get
            {
                // Horizontal hooping conversions all pass false as the flag. Left and right
                // versions read separately named entity lists.
                var rebars = ExteriorWallHole.GetHoopingHs_2GcL_Left().ToList();
                var hps = ChangeViewDatatoAtlaData(rebars, false);
                return hps;
            }
        }

        //左拉筋M
        public List<HoopRebar> HoopRebarV2GdLOr3eL
        {
            get
            {
                // Reads the bottom list, while HoopRebarV2GdL below reads the left one.
                // DisToBottom6_6 indexes into this list.
                var rebars = ExteriorWallHole.GetHoopingHs_2GdL_Bottom().ToList();
                var hps = ChangeViewDatatoAtlaData(rebars, false);
                return hps;
            }
        }

        //左拉筋右
        public List<HoopRebar> HoopRebarV2GdL
        {
            get
            {
                var rebars = ExteriorWallHole.GetHoopingHs_2GdL_Left().ToList();
                var hps = ChangeViewDatatoAtlaData(rebars, false);
                return hps;
            }
        }

        //水平拉筋J
        public List<HoopRebar> HoopRebarV2GbLOr3dL
        {
            get
            {
                // DisToBottom5_5 indexes into this list, so a read there fails if it is empty.
                var rebars = ExteriorWallHole.GetHoopingHs_2GbL_Left().ToList();
                var hps = ChangeViewDatatoAtlaData(rebars, false);
                return hps;
            }
        }

        //左3号拉筋
        public List<BraceRebar> Brace3La
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_3La().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //左2号水平斜插拉筋
        public List<BraceRebar> Brace2Lb
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_2LbL().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }
        
        //左2号竖直拉筋
        public List<BraceRebar> Brace2LcL
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_2LcL().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //左一号水平拉筋
        public List<BraceRebar> Brace2la
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_2LaL().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //左竖向拉筋
        public List<BraceRebar> Brace3Lc
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_3Lc().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //左横向拉筋
        public List<BraceRebar> Brace3Lb
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_3Lb().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //右边弯折筋G
        public List<LineRaber> RebarV2ZaL_R
        {
            get
            {
                // Right-side counterpart of RebarV2ZaL. SExpendL comes from Sleeve_Depth_L2_Right,
                // and this list drives the right sleeve product in Sleeves and the first choice in
                // DisToRight3_3.
                var rebars = ExteriorWallHole.GetRebarVs_2ZaL_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                lines.ForEach(x =>
                {
                    (x as WallSpecialLineRebar).SExpendL = RoutineMathod.MMToFeet(ExteriorWallHole.Sleeve_Depth_L2_Right);
                });
                return lines;
            }
        }

        //右边弯折筋H
        public List<LineRaber> RebarV2ZbL_R
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_2ZbL_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                lines.ForEach(x =>
                {
                    (x as WallSpecialLineRebar).SExpendL = RoutineMathod.MMToFeet(ExteriorWallHole.Sleeve_Depth_L2_Right);
                });
                return lines;
            }
        }

        //右左筋弯折筋N
        public List<LineRaber> RebarV3aR
        {
            get
            {
                // Right-side counterpart of RebarV3aL. It takes the right sleeve depth and feeds
                // the body sleeve product in Sleeves.
                var rebars = ExteriorWallHole.GetRebarVs_3a_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                lines.ForEach(x =>
                {
                    (x as WallSpecialLineRebar).SExpendL = RoutineMathod.MMToFeet(ExteriorWallHole.Sleeve_Depth_L2_Right);
                });
                return lines;
            }
        }

        //右左筋弯折筋Q
        public List<LineRaber> RebarV3bR
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_3b_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //右弯折钢筋
        public List<LineRaber> RebarV3cR
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_2ZbL_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //右竖向拉筋K
        public List<HoopRebar> HoopRebarV2GcLOr3fR
        {
            get
            {
                var rebars = ExteriorWallHole.GetHoopingHs_2GcL_Right().ToList();
                var hps = ChangeViewDatatoAtlaData(rebars, false);
                return hps;
            }
        }

        //右水平拉筋M
        public List<HoopRebar> HoopRebarV2GdLOr3eR
        {
            get
            {
                var rebars = ExteriorWallHole.GetHoopingHs_2GdL_Bottom_Right().ToList();
                var hps = ChangeViewDatatoAtlaData(rebars, false);
                return hps;
            }
        }

        //右水平右拉筋
        public List<HoopRebar> HoopRebarV2GdLR
        {
            get
            {
                var rebars = ExteriorWallHole.GetHoopingHs_2GdL_Right().ToList();
                var hps = ChangeViewDatatoAtlaData(rebars, false);
                return hps;
            }
        }

        //右水平拉筋
        public List<HoopRebar> HoopRebarV2GbLOr3dR
        {
            get
            {
                var rebars = ExteriorWallHole.GetHoopingHs_2GbL_Right().ToList();
                var hps = ChangeViewDatatoAtlaData(rebars, false);
                return hps;
            }
        }


        //右3号拉筋
        public List<BraceRebar> Brace3La_R
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_3La_Right().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //右2号水平斜插拉筋
        public List<BraceRebar> Brace2Lb_R
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_2LbL_Right().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //右2号竖直拉筋
        public List<BraceRebar> Brace2LcL_R
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_2LcL_Right().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //右一号水平拉筋
        public List<BraceRebar> Brace2la_R
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_2LaL_Right().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //右竖向拉筋
        public List<BraceRebar> Brace3Lc_R
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_3Lc_Right().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }
        
        //右横向拉筋
        public List<BraceRebar> Brace3Lb_R
        {
            get
            {
                var lacings = ExteriorWallHole.GetLacings_3Lb_Right().ToList();
                var braces = ChangeViewBraceToAtlaBrace(lacings);
                return braces;
            }
        }

        //3c处的竖向钢筋
        public List<LineRaber> LsLinerebar3c
        {
            get
            {
                //两侧的竖直钢筋
                var res = new List<LineRaber>();
                // Left 3c bars come first, then right ones. The order affects which length group
                // is met first and so keeps its name unchanged.
                res.AddRange(LsLinerebar3cVL);
                res.AddRange(LsLinerebar3cVR);

                //按照长度分组编号
                var lengths = res.Select(x => Math.Round((x.RaberSp - x.RaberEp).GetLength(), 5)).Distinct();
                var cir = 0;
                foreach (var length in lengths)
                {
                    // Membership uses a 328.0e-5 tolerance instead of exact equality. A bar within
                    // tolerance of two distinct rounded lengths is suffixed in each matching
                    // group, so its name can gain more than one number.
                    var re = res.FindAll(x => (x.RaberSp - x.RaberEp).GetLength().IsAlmostEqualTo(length, 328.0e-5));
                    foreach (var item in re)
                    {
                        item.Name += cir == 0 ? "" : cir.ToString();
                    }
                    cir++;
                }
                return res;
            }
        }

        //3c左侧的竖向钢筋
        public List<LineRaber> LsLinerebar3cVL
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_3c_Left().ToList();
                // Passes false as the extra flag to the converter, unlike the other line-rebar
                // lists, which use the default overload.
                var lines = ChangeViewRebarToAtlaLineRaber(rebars, false);
                return lines;
            }
        }

        //3c处右则的竖向钢筋
        public List<LineRaber> LsLinerebar3cVR
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_3c_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars, false);
                return lines;
            }
        }

        //3f处的水平钢筋
        public List<LineRaber> LsLinerebar3fH
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarHs_3f().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //3f1处的水平钢筋
        public List<LineRaber> LsLinerebar3f1H
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarHs_3f1().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }


        //3e处的水平钢筋 3d处的水平钢筋
        public List<LineRaber> LsLinerebar3eHL
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarHs_3e_Left().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //右侧3e处的水平钢筋
        public List<LineRaber> LsLinerebar3eHR
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarHs_3e_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //门洞的连接筋
        public List<BraceRebar> LsBraceRebar_Hole(int type)
        {
            var lacings = ExteriorWallHole.GetLacings_Hole(type).ToList();
            var braces = ChangeViewBraceToAtlaBrace(lacings);
            return braces;
        }
        /// <summary>
        /// Fixed to type 2.
        /// </summary>
        public List<BraceRebar> LsBraceRebar_HoleDown => LsBraceRebar_Hole(2);

        //左侧4a处（中间）的钢筋
        public List<LineRaber> LineRebar3dVL
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_3d_Left().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //右侧4a处（中间）的钢筋
        public List<LineRaber> LineRebar3dVR
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_3d_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //4b处洞口范围内水平钢筋
        public List<LineRaber> LineRebar3dVC
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarVs_3d_Center().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //4a左侧连梁水平钢筋
        public List<LineRaber> LineRebar3gHL
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarHs_3g_Left().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }
        //4a右侧墙体左侧1钢筋
        public List<LineRaber> LineRebar3gHR
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarHs_3g_Right().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }
        //4b门边连梁钢筋
        public List<LineRaber> LineRebar3gHC
        {
            get
            {
                var rebars = ExteriorWallHole.GetRebarHs_3g_Center().ToList();
                var lines = ChangeViewRebarToAtlaLineRaber(rebars);
                return lines;
            }
        }

        //外叶板横筋
        public override List<LineRaber> OutLeafLineRebarH
        {
            get
            {
                var rebar = ExteriorWallHole.GetOuterleafRebar_Hs().ToList();
                var lines =
                    ChangeViewRebarToAtlaLineRaber(rebar, new AssortmentRebar<LineRaber>(AssortmentRebarsBya_z));
                return lines;
            }
        }

        public List<LineRaber> OutLeafLineRebarHTop
        {
            get
            {
                var rebar = ExteriorWallHole.GetOuterleafRebar_H_Top().ToList();
                var lines =
                    ChangeViewRebarToAtlaLineRaber(rebar, new AssortmentRebar<LineRaber>(AssortmentRebarsBya_z));
                return lines;
            }
        }

        public List<LineRaber> OutLeafLineRebarHBottom
        {
            get
            {
                var rebar = ExteriorWallHole.GetOuterleafRebar_H_Bottom().ToList();
                var lines =
                    ChangeViewRebarToAtlaLineRaber(rebar, new AssortmentRebar<LineRaber>(AssortmentRebarsBya_z));
                return lines;
            }
        }

        public List<LineRaber> OutLeafLineRebarHLeft
        {
            get
            {
                var rebar = ExteriorWallHole.GetOuterleafRebar_H_Left().ToList();
                var lines =
                    ChangeViewRebarToAtlaLineRaber(rebar, new AssortmentRebar<LineRaber>(AssortmentRebarsBya_z));
                return lines;
            }
        }

        /// <summary>
        /// 外页板竖筋K
        /// </summary>
        public override List<LineRaber> OutLeafLineRebarV
        {
            get
            {
                var rebar = ExteriorWallHole.GetOuterleafRebar_Vs().ToList();
                var lines =
                    ChangeViewRebarToAtlaLineRaber(rebar, new AssortmentRebar<LineRaber>(AssortmentRebarsBya_z));
                return lines;
            }
        }
        /// <summary>
        /// 外页板竖筋顶筋l
        /// </summary>
        public List<LineRaber> OutLeafLineRebarVTop
        {
            get
            {
                var rebar = ExteriorWallHole.GetOuterleafRebar_V_Top().ToList();
                var lines =
                    ChangeViewRebarToAtlaLineRaber(rebar, new AssortmentRebar<LineRaber>(AssortmentRebarsBya_z));
                return lines;
            }
        }
        /// <summary>
        /// 外页板竖筋左筋m
        /// </summary>
        public List<LineRaber> OutLeafLineRebarVLeft
        {
            get
            {
                var rebar = ExteriorWallHole.GetOuterleafRebar_V_Left().ToList();
                var lines =
                    ChangeViewRebarToAtlaLineRaber(rebar, new AssortmentRebar<LineRaber>(AssortmentRebarsBya_z));
                return lines;
            }
        }
        /// <summary>
        /// 外页板竖筋右筋n
        /// </summary>
        public List<LineRaber> OutLeafLineRebarVRight
        {
            get
            {
                var rebar = ExteriorWallHole.GetOuterleafRebar_V_Right().ToList();
                var lines =
                    ChangeViewRebarToAtlaLineRaber(rebar, new AssortmentRebar<LineRaber>(AssortmentRebarsBya_z));
                return lines;
            }
        }

        //填充体1长度=洞口左侧范围内墙体长度 总的遍历
        //左侧最外围的或者需要附加的2号箍筋
        public List<BraceRebar> AllBrace2LcL
        {
            get
            {
                // Brace3Lb is always included. Brace2LcL is added only when LeftWallbodyChecked is
                // not 1; AllBrace3LcL takes it when the flag is 1. So the left 2LcL braces always
                // land in exactly one of the two lists.
                var res2Lc = new List<BraceRebar>();
                res2Lc.AddRange(Brace3Lb);
                if (ExteriorWallHole.LeftWallbodyChecked != 1) res2Lc.AddRange(Brace2LcL);
                return res2Lc;
            }
        }
        //右侧最外围的或者需要附加的2号箍筋
        public List<BraceRebar> AllBrace2LcR
        {
            get
            {
                // Right-side mirror of AllBrace2LcL, driven by RightWallbodyChecked and paired
                // with AllBrace3LcR.
                var res2Lc = new List<BraceRebar>();
                res2Lc.AddRange(Brace3Lb_R);
                if (ExteriorWallHole.RightWallbodyChecked != 1) res2Lc.AddRange(Brace2LcL_R);
                return res2Lc;
            }
        }

        //填充体2长度=洞口右侧范围内墙体长度 总的遍历
        //左侧最外围的或者需要附加的3号箍筋
        public List<BraceRebar> AllBrace3LcL
        {
            get
            {
                // Complements AllBrace2LcL: Brace3Lc is always included, plus Brace2LcL exactly
                // when LeftWallbodyChecked equals 1.
                var res3Lc = new List<BraceRebar>();
                res3Lc.AddRange(Brace3Lc);
                if (ExteriorWallHole.LeftWallbodyChecked == 1) res3Lc.AddRange(Brace2LcL);
                return res3Lc;
            }
        }

        /// <summary>
        /// Right-side mirror of AllBrace3LcL, using RightWallbodyChecked and the _R brace lists.
        /// </summary>
        public List<BraceRebar> AllBrace3LcR
        {
            get
            {
                var res3Lc = new List<BraceRebar>();
                res3Lc.AddRange(Brace3Lc_R);
                if (ExteriorWallHole.RightWallbodyChecked == 1) res3Lc.AddRange(Brace2LcL_R);
                return res3Lc;
            }
        }

        #endregion


        #region 图纸尺寸
        public double DisToBottom1_1
        {
            get
            {
                // Uses the first left K hooping, so an empty list throws. The point is the
                // hooping's box midpoint raised 40 mm. The result is the distance from p's
                // projection onto the VecY plane through BLDPt to the point ProtectUnBoundCurve
                // returns for the panel's bottom edge line.
                var hoop = HoopRebarV2GcLOr3fL[0];
                var lType = Line.CreateBound(BoundBox.BLDPt, BoundBox.BRDPt);
                var plane = RevitVersionCode.CreatePlane(VecY, BoundBox.BLDPt);
                var p = (hoop.MinPt + hoop.MaxPt) / 2 + XYZ.BasisZ * (40.0.MMToFeet());
                var projp = plane.ProjectPlane(p);
                return lType.ProtectUnBoundCurve(p, plane).DistanceTo(projp);
            }
        }
        public double DisToBottom2_2
        {
            get
            {
                // Returns 0 when there is no Rebar1Za. Otherwise it measures from the midpoint of
                // the first rebar's end points, raised 40 mm, in the same way as DisToBottom1_1.
                if (Rebar1Za.Count > 0)
                {
                    var rebars = Rebar1Za[0];
                    var lType = Line.CreateBound(BoundBox.BLDPt, BoundBox.BRDPt);
                    var plane = RevitVersionCode.CreatePlane(VecY, BoundBox.BLDPt);
                    var p = (rebars.RebarSp.RebarPt + rebars.RebarEp.RebarPt) / 2 + XYZ.BasisZ * (40.0.MMToFeet());
                    var projp = plane.ProjectPlane(p);
                    return lType.ProtectUnBoundCurve(p, plane).DistanceTo(projp);
                }
                return 0;
            }
        }

        public double DisToRight3_3
        {
            get
            {
                // Measures against the right edge of MaxBoundBox. The reference rebar is the first
                // right G bar, or else the first left G bar, shifted 65 mm along VecX. With
                // neither list populated the point stays XYZ.Zero.
                var lType = Line.CreateBound(MaxBoundBox.BRDPt, MaxBoundBox.TRDPt);
                var plane = RevitVersionCode.CreatePlane(VecY, BoundBox.BLDPt);
                var rebar = XYZ.Zero;
                if (RebarV2ZaL_R.Count > 0)
                {
                    rebar = RebarV2ZaL_R[0].RaberSp + VecX * (65.0.MMToFeet());
                }
                else if (RebarV2ZaL.Count > 0)
                {
                    rebar = RebarV2ZaL[0].RaberSp + VecX * (65.0.MMToFeet());
                }
                var p = plane.ProjectPlane(rebar);
                return lType.ProtectUnBoundCurve(rebar, plane).DistanceTo(p);
            }
        }

        public double DisToRight4_4
        {
            get
            {
                // A plain sum: WidthRight 0.5, WHolePosXR 1.0, WHoleWidthR 3.0 and
                // OuterleafOffsetRight 0.1 give 0.5 + 1.0 + 1.0 + 0.1 = 2.6 ft.
                return WidthRight + WHolePosXR + WHoleWidthR / 3 + OuterleafOffsetRight;
            }
        }

        //右边最接近的墙体左侧单箍筋
        public double DisToBottom5_5
        {
            get
            {
                // Takes the element at Count / 2 + 2, capped at the last element, so the list
                // must hold at least 1 element; for Count 4 this reads index 3, for Count 6 index 5.
                var hoop = HoopRebarV2GbLOr3dL[Math.Min(HoopRebarV2GbLOr3dL.Count / 2 + 2, HoopRebarV2GbLOr3dL.Count - 1)];
                var lType = Line.CreateBound(BoundBox.BLDPt, BoundBox.BRDPt);
                var plane = RevitVersionCode.CreatePlane(VecY, BoundBox.BLDPt);
                // Same measurement as DisToBottom1_1, but the chosen hooping's midpoint is raised
                // 86 mm instead of 40 mm.
                var p = (hoop.MinPt + hoop.MaxPt) / 2 + XYZ.BasisZ * (86.0.MMToFeet());
                var projp = plane.ProjectPlane(p);
                return lType.ProtectUnBoundCurve(p, plane).DistanceTo(projp);
            }
        }
        public double DisToBottom6_6
        {
            get
            {
                // Takes the middle element, Count / 2; for Count 5 that is index 2. An empty list
                // throws ArgumentOutOfRangeException. The midpoint is raised 46 mm before
                // measuring.
                var hoop = HoopRebarV2GdLOr3eL[HoopRebarV2GdLOr3eL.Count / 2];
                var lType = Line.CreateBound(BoundBox.BLDPt, BoundBox.BRDPt);
                var plane = RevitVersionCode.CreatePlane(VecY, BoundBox.BLDPt);
                var p = (hoop.MinPt + hoop.MaxPt) / 2 + XYZ.BasisZ * (46.0.MMToFeet());
                var projp = plane.ProjectPlane(p);
                return lType.ProtectUnBoundCurve(p, plane).DistanceTo(projp);
            }
        }

        public double DisToRight8_8
        {
            get
            {
                // Returns -1 when there is no centre hole width. Otherwise, for example,
                // WidthRight 0.5, WHolePosXR 1.0, WHoleWidthR 3.0, WHoleWidthC 2.0, WHoleWidthL
                // 2.0 and OuterleafOffsetRight 0.1 give 7.6 ft.
                if (WHoleWidthC != 0)
                    return WidthRight + WHolePosXR + WHoleWidthR + WHoleWidthC + WHoleWidthL / 2 + OuterleafOffsetRight;
                return -1;

            }
        }

        public double DisToRight7_7
        {
            // A fixed 50 mm plus the outer leaf's right overhang, in feet.
            get { return 50.0.MMToFeet() + OuterleafOffsetRight; }
        }
        #endregion


        public XYZ AngleVec(AnchorRebarXYZ anchorRebarXyz)
        {
            var res = XYZ.Zero;
            // Projects AnchorPt onto the unbounded line through RebarPt along VecX. The result is
            // the part of AnchorPt's offset that is perpendicular to VecX: with RebarPt (0,0,0),
            // VecX (1,0,0) and AnchorPt (2,0,3), the projection is (2,0,0) and the result is
            // (0,0,3).
            var pr = Line.CreateUnbound(anchorRebarXyz.RebarPt, VecX).Project(anchorRebarXyz.AnchorPt);
            if (pr != null)
                res = pr.XYZPoint;
            // If Project returned null, res stays XYZ.Zero, and the result is AnchorPt itself
            // taken as a vector.
            return anchorRebarXyz.AnchorPt - res;

        }
    }
}

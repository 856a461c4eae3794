/*
 * Exposes one Revit wall family instance and its typed symbol as the data model the rest of the
 * program reads. Nearly every property reads a value from the symbol and converts millimetre
 * lengths to feet with MMToFeet. Three layer boxes (insulation, outer leaf and overall extent) are
 * built from the inherited BoundBox, VecX and VecY plus the layer offsets, and are cached on first
 * read. Rebar getters fetch raw bars from the symbol and convert and sort them through shared
 * helpers; vertical outer-leaf bars are also cut around the openings that ExteriorHole reads from
 * instance parameters. Dimension getters measure from chosen bar positions to edges of
 * MaxBoundBox, and apart from the boxes and boundJM every result is rebuilt on each read.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_BaseModel.Enum;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.CommonTool;
using static BeePC_Model.PCDataModel.CommonTool.DataChangeAssist;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.PCDataModel
{
    public class ExteriorWallDataModelNoHole : ExteriorWallBaseDataModel
    {
        /// <summary>
        /// Filled lazily by the matching box getters and never reset, so each box keeps the
        /// parameter values seen at its first read even if the symbol changes later.
        /// </summary>
        private ModelBoundBox _keepWarmBox;
        private ModelBoundBox _outerleafBox;
        private ModelBoundBox _maxBoundBox;

        /// <summary>
        /// Bound of the outer leaf's top face. It is assigned only inside OuterleafReabr_V, and
        /// ExteriorHole passes it to every hole it builds, so holes read before that getter has run
        /// receive null here.
        /// </summary>
        private Bound boundJM;

        public ExteriorWallFamilySymbolEnt_UnHole ExteriorWallNoHole
        {
            // The as cast yields null when the stored symbol is some other subtype; every
            // symbol-backed getter in this class reads through this property.
            get { return _mexteriorWallSymbol as ExteriorWallFamilySymbolEnt_UnHole; }
        }

        /// <summary>
        /// 外墙
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="exteriorWallSymbol"></param>
        public ExteriorWallDataModelNoHole(FamilyInstance instance, ExteriorWallFamilySymbolEnt exteriorWallSymbol)
            : base(instance, FMode.KBWallNoHole, exteriorWallSymbol) { }

        #region base属性部分

        /// <summary>
        /// 外墙板粗平面标头
        /// </summary>
        public int IsRoughFace
        {
            get { return ExteriorWallNoHole.IsRoughFace; }
        }

        /// <summary>
        /// Maps the base-class meaning onto the symbol's TopDis2 value; BanThickness below maps
        /// onto TopDis1 in the same way.
        /// </summary>
        public override double AdjustHeight
        {
            get { return ExteriorWallNoHole.TopDis2.MMToFeet(); }
        }

        public override double BanThickness
        {
            get { return ExteriorWallNoHole.TopDis1.MMToFeet(); }
        }

        public override ModelBoundBox KeepWarmBox
        {
            get
            {
                // Built once; later reads return the same instance without recomputing.
                if (_keepWarmBox == null)
                {
                    // Bottom-left corner of the insulation layer: the panel's bottom-left-down
                    // point moved down by the bottom offset, left along VecX by the left offset,
                    // and out along VecY by the panel width, so the layer starts on the far face
                    // of the wall body.
                    var pt1 = BoundBox.BLDPt - XYZ.BasisZ * KeepWarmOffsetDown - VecX * KeepWarmOffsetLeft + VecY * Width;
                    // Layer length spans both side overhangs; e.g. Length 3000 mm with left 10 and
                    // right 20 gives 3030 mm along VecX. pt3 and pt4 then step out by the
                    // insulation thickness to close the footprint.
                    var pt2 = pt1 + VecX * (KeepWarmOffsetLeft + KeepWarmOffsetRight + Length);
                    var pt3 = pt2 + VecY * KeepWarmThiness;
                    var pt4 = pt1 + VecY * KeepWarmThiness;
                    // Height grows by both vertical overhangs, matching the downward shift applied
                    // to pt1.
                    _keepWarmBox = new ModelBoundBox(pt1, pt2, pt3, pt4, Height + KeepWarmOffsetUp + KeepWarmOffsetDown);
                }
                return _keepWarmBox;
            }
        }

        public override ModelBoundBox OuterLeafBox
        {
            get
            {
                if (_outerleafBox == null)
                {
                    // The outer leaf sits beyond the insulation, so its start is pushed along VecY
                    // by insulation thickness plus width; it is also dropped by QiKouDownheight in
                    // addition to its own bottom offset.
                    var pt1 = BoundBox.BLDPt - XYZ.BasisZ * (OuterleafOffsetDown + QiKouDownheight) - VecX * OuterleafOffsetLeft + VecY * (KeepWarmThiness + Width);
                    var pt2 = pt1 + VecX * (OuterleafOffsetLeft + OuterleafOffsetRight + Length);
                    var pt3 = pt2 + VecY * OuterleafThiness;
                    var pt4 = pt1 + VecY * OuterleafThiness;
                    // The extra QiKouDownheight added here keeps the top edge at Height plus the
                    // up offset, since pt1 was lowered by the same amount.
                    _outerleafBox = new ModelBoundBox(pt1, pt2, pt3, pt4, Height + OuterleafOffsetUp + OuterleafOffsetDown + QiKouDownheight);
                }
                return _outerleafBox;
            }
        }

        public override ModelBoundBox MaxBoundBox
        {
            get
            {
                if (_maxBoundBox == null)
                {
                    // Unlike the two layer boxes this starts at the wall body's own face (no VecY
                    // shift) and reuses the outer leaf's horizontal and vertical offsets, so it
                    // encloses body, insulation and outer leaf together.
                    var pt1 = BoundBox.BLDPt - XYZ.BasisZ * (OuterleafOffsetDown + QiKouDownheight) - VecX * OuterleafOffsetLeft;
                    var pt2 = pt1 + VecX * (OuterleafOffsetLeft + OuterleafOffsetRight + Length);
                    // Depth along VecY is the sum of the three layer thicknesses; e.g. 200 mm
                    // body, 50 mm insulation and 60 mm leaf give 310 mm.
                    var pt3 = pt2 + VecY * (OuterleafThiness + KeepWarmThiness + Width);
                    var pt4 = pt1 + VecY * (OuterleafThiness + KeepWarmThiness + Width);
                    _maxBoundBox = new ModelBoundBox(pt1, pt2, pt3, pt4, Height + OuterleafOffsetUp + OuterleafOffsetDown + QiKouDownheight);
                }
                return _maxBoundBox;
            }
        }
        #endregion

        #region ExteriorWallModel部分属性
        public double GrooveThickness
        {
            get { return ExteriorWallNoHole.GrooveThickness.MMToFeet(); }
        }

        public double GrooveWidth
        {
            get { return ExteriorWallNoHole.GrooveWidth.MMToFeet(); }
        }

        public double PedestalThickness
        {
            get { return ExteriorWallNoHole.PedestalThickness.MMToFeet(); }
        }

        public override List<HoistModel> LsHoist
        {
            // Rebuilt on every read from the symbol's hoist list through the shared conversion
            // helper.
            get { return ChangeVHoistToDicHoist(ExteriorWallNoHole.GetHoists()); }
        }

        #endregion

        #region ExteriorWallBaseModel部分属性
        public override string DHRebarLevel
        {
            get { return ExteriorWallNoHole.Ring_SelectedLevel; }
        }

        public override double DHDiameter
        {
            get { return ExteriorWallNoHole.Ring_Diameter.MMToFeet(); }
        }

        public HoistEnum Hoist_Type
        {
            // Takes the first converted hoist, so at least one hoist must exist or the list
            // indexer throws.
            get { return LsHoist[0].EHoist; }
        }

        public double QiKouUpa
        {
            get { return ExteriorWallNoHole.Qikou_Upa.MMToFeet(); }
        }

        public double QiKouUpb
        {
            get { return ExteriorWallNoHole.Qikou_Upb.MMToFeet(); }
        }

        public double QiKouDowna
        {
            get { return ExteriorWallNoHole.Qikou_Downa.MMToFeet(); }
        }

        public double QiKouDownb
        {
            get { return ExteriorWallNoHole.Qikou_Downb.MMToFeet(); }
        }

        public double QiKouUpheight
        {
            get { return ExteriorWallNoHole.Qikou_HeightUp.MMToFeet(); }
        }

        public double QiKouDownheight
        {
            get { return ExteriorWallNoHole.Qikou_HeightDown.MMToFeet(); }
        }

        public double OuterleafThiness
        {
            get { return ExteriorWallNoHole.Outerleaf_Thickness.MMToFeet(); }
        }

        public double OuterleafOffsetLeft
        {
            get { return ExteriorWallNoHole.Outerleaf_OutLeft.MMToFeet(); }
        }

        public double OuterleafOffsetRight
        {
            get { return ExteriorWallNoHole.Outerleaf_OutRight.MMToFeet(); }
        }

        public double OuterleafOffsetUp
        {
            get { return ExteriorWallNoHole.Outerleaf_OutUp.MMToFeet(); }
        }

        public double OuterleafOffsetDown
        {
            get { return ExteriorWallNoHole.Outerleaf_OutDown.MMToFeet(); }
        }

        public double Outerleaf_HSpace
        {
            get { return ExteriorWallNoHole.Outerleaf_HSpace.MMToFeet(); }
        }

        public double Outerleaf_VSpace
        {
            get { return ExteriorWallNoHole.Outerleaf_VSpace.MMToFeet(); }
        }

        public double ProtectiveLayerThickness
        {
            get { return ExteriorWallNoHole.ProtectiveLayerThickness.MMToFeet(); }
        }

        public double KeepWarmThiness
        {
            get { return ExteriorWallNoHole.KeepWarm_Thickness.MMToFeet(); }
        }

        public double KeepWarmOffsetLeft
        {
            get { return ExteriorWallNoHole.KeepWarm_OutLeft.MMToFeet(); }
        }

        public double KeepWarmOffsetRight
        {
            get { return ExteriorWallNoHole.KeepWarm_OutRight.MMToFeet(); }
        }

        public double KeepWarmOffsetUp
        {
            get { return ExteriorWallNoHole.KeepWarm_OutUp.MMToFeet(); }
        }

        public double KeepWarmOffsetDown
        {
            get { return ExteriorWallNoHole.KeepWarm_OutDown.MMToFeet(); }
        }

        public double Distance_HangingPoint_Left
        {
            get { return ExteriorWallNoHole.Distance_HangingPoint_Left.MMToFeet(); }
        }

        public double Distance_HangingPoint_Right
        {
            get { return ExteriorWallNoHole.Distance_HangingPoint_Right.MMToFeet(); }
        }

        public double Distance_HangingPoint_Left1
        {
            get { return ExteriorWallNoHole.Distance_HangingPoint_Left1.MMToFeet(); }
        }

        public double Distance_HangingPoint_Right1
        {
            get { return ExteriorWallNoHole.Distance_HangingPoint_Right1.MMToFeet(); }
        }
        public List<KeySlot> LeftKeySlots
        {
            get
            {
                // Key slots come only from the symbol's left side.
                List<IBeePCChild_KeySlot> viewLeftKeySlots = ExteriorWallNoHole.GetLeftKeySolts();
                // The conversion helper gets two extent selectors: the first measures a box's Z
                // span, the second its Y span.
                return KeySlotDataChange(viewLeftKeySlots, k => k.Max.Z - k.Min.Z, c => c.Max.Y - c.Min.Y);
            }
        }

        public double KeySlotThicknessDif
        {
            get { return ExteriorWallNoHole.KeySlotThicknessDif.MMToFeet(); }
        }

        public double KeySlotWidth
        {
            get { return ExteriorWallNoHole.KeySlotWidth.MMToFeet(); }
        }

        public double KeySlotHeight
        {
            get { return ExteriorWallNoHole.KeySlotHeight.MMToFeet(); }
        }

        public double FactBottomDis
        {
            get { return ExteriorWallNoHole.FactBottomDis.MMToFeet(); }
        }

        public double KeySlotStepDis
        {
            get { return ExteriorWallNoHole.KeySlotStepDis.MMToFeet(); }
        }

        public double Sleeve_InputPosition_Bottom
        {
            get { return ExteriorWallNoHole.Sleeve_InputPosition_Bottom.MMToFeet(); }
        }

        public double Sleeve_InputPosition_TOP
        {
            get { return ExteriorWallNoHole.Sleeve_InputPosition_Top.MMToFeet(); }
        }

        public string SleeveType
        {
            get { return ExteriorWallNoHole.Sleeve_Type; }
        }

        public double Nutdepth
        {
            get { return ExteriorWallNoHole.Nutdepth.MMToFeet(); }
        }

        public List<XYZ> SleevePts
        {
            get
            {
                // Each sleeve's centre is the midpoint of its min and max corners, then mapped by
                // TransfromPt before being collected.
                var taoTongs = ExteriorWallNoHole.GetTaoTongS();
                List<XYZ> viewSleevePts = new List<XYZ>();
                foreach (var taoton in taoTongs)
                {
                    var pt = (taoton.MinXyz + taoton.MaxXyz) / 2;
                    pt = TransfromPt(pt);
                    viewSleevePts.Add(pt);
                }
                return viewSleevePts;
            }
        }

        public override List<SleeveInfo> Sleeves
        {
            get
            {
                List<SleeveInfo> viewSleevesInfos = new List<SleeveInfo>();
                // Produces at most one SleeveInfo; with no sleeve points the result is an empty
                // list rather than null.
                if (SleevePts.Count > 0)
                {

                    var sleeveInfo = new SleeveInfo();
                    // Fills the shared product fields from the selected sleeve product; ref lets
                    // the helper replace the info object itself.
                    SetSleeveInfo(ref sleeveInfo, ExteriorWallNoHole.Selected_SleeveProduct);
                    // SleevePts is rebuilt on each access, so reading it here and in the condition
                    // above queries the symbol twice.
                    sleeveInfo.Count = SleevePts.Count;
                    // Sleeve positions are taken from the start points of the 3a mesh bars, not
                    // from SleevePts.
                    sleeveInfo.LsSleevePt = Rebar3a.Select(x => x.RaberSp).ToList();
                    viewSleevesInfos.Add(sleeveInfo);
                }

                return viewSleevesInfos;
            }
        }
        public List<SpecialLineRebar> XwFsRebarModel
        {
            get
            {
                // Exact type comparison keeps only ExteriorWallFsRebarModel itself, excluding any
                // subclasses; XwwjFsRebarModel below uses is and so includes subclasses.
                var instS = _gjModel.FindAll(x => x.GetType() == typeof(ExteriorWallFsRebarModel));

                var viewOpenings = instS.Cast<ExteriorWallFsRebarModel>().ToList();

                // Wraps the z-based sorting helper in the AssortmentRebar delegate; it is invoked
                // below with null as its second argument.
                var chuli = new AssortmentRebar<SpecialLineRebar>(DataChangeAssist.AssortmentRebarsBya_z);


                var viewLines = new List<SpecialLineRebar>();
                if (viewOpenings != null)
                {
                    for (int i = 0; i < viewOpenings.Count; i++)
                    {
                        // Each model contributes exactly one line rebar, so the result count
                        // equals the number of matching models.
                        viewLines.Add(viewOpenings[i].GetLineRaber());
                    }
                }

                viewLines = chuli(viewLines, null);


                if (viewOpenings != null)
                {
                    return viewLines;
                }
                else
                {
                    return null;
                }

            }
        }

        public List<SpecialLineRebar> XwwjFsRebarModel
        {
            get
            {
                // Selects curved rebar models by is, which also matches derived types.
                var instS = _gjModel.FindAll(x => x is ExteriorWallCurvedRebarModel);

                var viewOpenings = instS.Cast<ExteriorWallCurvedRebarModel>().ToList();

                if (viewOpenings != null)
                {
                    return ChangeLineRaberWj(viewOpenings);
                }
                else
                {
                    return null;
                }

            }
        }

        /// <summary>
        /// Converts each curved rebar model to one special line rebar and returns them sorted by
        /// the shared z-based ordering; a null input yields a sorted empty list.
        /// </summary>
        private List<SpecialLineRebar> ChangeLineRaberWj(List<ExteriorWallCurvedRebarModel> viewRebars)
        {
            var viewSpecialLineRaber = new List<SpecialLineRebar>();
            if (viewRebars != null)
            {
                for (int i = 0; i < viewRebars.Count; i++)
                {
                    viewSpecialLineRaber.Add(viewRebars[i].GetSpecialLineRebar());
                }
            }

            viewSpecialLineRaber = DataChangeAssist.AssortmentRebarsBya_z(viewSpecialLineRaber);

            return viewSpecialLineRaber;
        }

        public List<BanHoleModel> ExteriorHole
        {
            get
            {
                var lsBHole = new List<BanHoleModel>();

                // Openings are read from instance parameters by name; each opening is created only
                // when its width parameter exists, and its height is then read without a null
                // check.
                var leftTop = instances.GetParameters("外叶板洞口宽度左上").FirstOrDefault();
                var leftTop1 = instances.GetParameters("外叶板洞口高度左上").FirstOrDefault();
                if (leftTop != null)
                {
                    // AsDouble returns Revit internal units, so widths and heights are passed on
                    // without MMToFeet, unlike the symbol-backed values.
                    var hole = new BanHoleModel(this, leftTop.AsDouble(), leftTop1.AsDouble(),
                                                   BHoleLocationMode.LT, BHoleDirection.Front, Outerleaf_ProtectThickness, boundJM);
                    lsBHole.Add(hole);
                }
                var leftCenter = instances.GetParameters("外叶板中间洞口宽度").FirstOrDefault();//中间
                var leftCenter1 = instances.GetParameters("外叶板中间洞口高度").FirstOrDefault();
                var leftCenter2 = instances.GetParameters("外叶板中间洞口位置").FirstOrDefault();
                // The centre opening gets an explicit anchor: the outer leaf's top-left-up corner
                // moved along VecX by the position parameter and down by the opening height. With
                // position 900 and height 1200, the anchor lies 900 along and 1200 below that
                // corner.
                if (leftCenter != null)//窗户位置
                {
                    var hole = new BanHoleModel(this, leftCenter.AsDouble(), leftCenter1.AsDouble(),
                                                   BHoleLocationMode.Center, BHoleDirection.Front, Outerleaf_ProtectThickness, boundJM, OuterLeafBox.TLUPt + VecX * leftCenter2.AsDouble() - XYZ.BasisZ * leftCenter1.AsDouble());
                    lsBHole.Add(hole);
                }

                var rightTop = instances.GetParameters("外叶板洞口宽度右上").FirstOrDefault();
                var rightTop1 = instances.GetParameters("外叶板洞口高度右上").FirstOrDefault();
                if (rightTop != null)
                {
                    // The corner openings pass no anchor and rely on the RT or LT location mode
                    // instead.
                    var hole = new BanHoleModel(this, rightTop.AsDouble(), rightTop1.AsDouble(),
                                                   BHoleLocationMode.RT, BHoleDirection.Front, Outerleaf_ProtectThickness, boundJM);
                    lsBHole.Add(hole);
                }
                // Order is left-top, centre, right-top, with absent openings skipped.
                return lsBHole;
            }
        }

        public List<LineRaber> OuterleafReabr_V
        {
            get
            {
                // Vertical outer-leaf bars are first converted and sorted by z, then split around
                // the openings.
                var reInters = ExteriorWallNoHole.GetOuterleafReabr_V();
                var rebars =
                    ChangeViewRebarToAtlaLineRaber(reInters, new AssortmentRebar<LineRaber>(DataChangeAssist.AssortmentRebarsBya_z));

                #region
                // The bars are copied before rebars is cleared, because the loop below refills
                // that same list with cut pieces; iterating rebars directly would see an empty
                // list.
                var viewRebars = rebars.ToList();

                //判断裁剪
                rebars.Clear();
                foreach (var itm in viewRebars)
                {
                    // Each bar starts as an uncut vertical line between its start and end points.
                    var raberCutData = new RebarCutData();
                    raberCutData.MLine = Line.CreateBound(itm.RaberSp, itm.RaberEp);
                    raberCutData.RDir = RebarDirMode.Vertical;
                    raberCutData.CutState = CutLineState.NOCUT;

                    // Recomputed per bar from the cached outer leaf box, so the value is the same
                    // on each pass; this assignment is also what ExteriorHole later hands to its
                    // holes.
                    boundJM = new Bound(this.OuterLeafBox.TLUPt, OuterLeafBox.BLUPt, OuterLeafBox.TRUPt, OuterLeafBox.BRUPt);

                    RebarCutCalc calc = new RebarCutCalc(boundJM, VecY);
                    // ExteriorHole is re-read for every bar, rebuilding all openings each time,
                    // and the call returns one or more pieces of the bar.
                    var rcs = calc.CalcCutingRebar(raberCutData, ExteriorHole);
                    foreach (var r in rcs)
                    {
                        // Each piece becomes its own bar, so one input bar crossing an opening can
                        // yield several outputs.
                        rebars.Add(CalcCutDataChangeRebarData(itm, r));
                    }

                }
                // Cutting can disturb the earlier order, so the pieces are sorted again by z
                // before returning.
                var viewReabr_V = new AssortmentRebar<LineRaber>(DataChangeAssist.AssortmentRebarsBya_z).Invoke(rebars);
                #endregion
                return viewReabr_V;

            }
        }

        private LineRaber CalcCutDataChangeRebarData(LineRaber oldSLRebar, RebarCutData rcData)
        {
            // Cloning keeps every other field of the source bar and only the two end points are
            // replaced by the cut segment's ends.
            var newSlRebar = oldSLRebar.Clone() as LineRaber;
            newSlRebar.RaberSp = rcData.MLine.GetEndPoint(0);
            newSlRebar.RaberEp = rcData.MLine.GetEndPoint(1);
            return newSlRebar;
        }

        /// <summary>
        /// Base-class entry point for vertical outer-leaf bars; it returns the hole-cut list.
        /// </summary>
        public override System.Collections.Generic.List<BeePC_Model.PCDataModel.BaseRaberData.LineRaber> OutLeafLineRebarV
        {
            get
            {
                return OuterleafReabr_V;
            }

        }



        public double Outerleaf_ProtectThickness
        {
            get { return ExteriorWallNoHole.Outerleaf_ProtectThickness.MMToFeet(); }
        }

        public List<LineRaber> OuterleafReabr_H
        {
            get
            {
                // Horizontal outer-leaf bars are only converted and z-sorted; unlike the vertical
                // ones they are not cut around openings.
                var reInters = ExteriorWallNoHole.GetOuterleafReabr_H();
                return
                    ChangeViewRebarToAtlaLineRaber(reInters, new AssortmentRebar<LineRaber>(DataChangeAssist.AssortmentRebarsBya_z));
            }
        }

        public override List<LineRaber> OutLeafLineRebarH
        {
            get
            {
                return OuterleafReabr_H;
            }

        }


        #endregion

        #region  构件3b、3c
        //构件3b--钢筋拉结片
        public List<LineRaber> Rebar3b
        {
            get
            {
                var b = ExteriorWallNoHole.GetVerticalRaber_3B();
                // 3b and 3c use the general AssortmentRebars ordering rather than the z-based one
                // used for the outer leaf.
                return ChangeViewRebarToAtlaLineRaber(b, new AssortmentRebar<LineRaber>(DataChangeAssist.AssortmentRebars));
            }
        }
        //构件3c--钢筋拉结片
        public List<LineRaber> Rebar3c
        {
            get
            {
                var c = ExteriorWallNoHole.GetHorizontalRaber_3C();
                return ChangeViewRebarToAtlaLineRaber(c, new AssortmentRebar<LineRaber>(DataChangeAssist.AssortmentRebars));
            }

        }
        //构件3a--钢筋网片
        public List<LineRaber> Rebar3a
        {
            get
            {
                var a = ExteriorWallNoHole.GetVerticalRaber_3A();
                // 3a goes through the overload taking a flag instead of a sorting delegate;
                // Sleeves and DisToLeft4_4 depend on this list.
                return ChangeViewRebarToAtlaLineRaber(a, true);
            }
        }

        //构件3e--横向拉结筋
        public List<HoopRebar> HoopRebars3e
        {
            get
            {
                var lacing = ExteriorWallNoHole.GetHorizontalRaber_3E_S();
                // The hoop-type groups 3e, 3d and 3f all convert through the same helper with the
                // flag set to false.
                return ChangeViewDatatoAtlaData(lacing, false);

            }
        }
        //构件3d--暗柱钢筋
        public List<HoopRebar> HoopRebar3d
        {
            get
            {
                var hoopstart = ExteriorWallNoHole.GetHorizontalRaber_3D();
                return ChangeViewDatatoAtlaData(hoopstart, false);

            }
        }
        //构件3f--暗柱箍筋
        public List<HoopRebar> HoopRebar3f
        {
            get
            {
                var hoopstart = ExteriorWallNoHole.GetHorizontalRaber_3F_S();
                return ChangeViewDatatoAtlaData(hoopstart, false);

            }
        }

        //构件3La--横向拉结筋
        public List<BraceRebar> Brace3La
        {
            get
            {
                var lacing = ExteriorWallNoHole.GetLacingRaber3La();
                // The three lacing groups 3La, 3Lb and 3Lc share one conversion helper and differ
                // only in the symbol list they read.
                return ChangeViewBraceToAtlaBrace(lacing);
            }

        }
        //构件3Lb--横向拉结筋
        public List<BraceRebar> Brace3Lb
        {
            get
            {
                var lacing = ExteriorWallNoHole.GetLacingRaber3Lb();
                return ChangeViewBraceToAtlaBrace(lacing);
            }

        }
        //构件3Lc--横向拉结筋
        public List<BraceRebar> Brace3Lc
        {
            get
            {
                var lacing = ExteriorWallNoHole.GetLacingRaber3Lc();
                return ChangeViewBraceToAtlaBrace(lacing);
            }

        }

        public double DisLeft3La
        {
            get
            {
                List<IBeePCChild_Lacing> lacing = ExteriorWallNoHole.GetLacingRaber3La();
                // Takes the X of the first 3La lacing's first point, treating it as millimetres,
                // and assumes at least one lacing exists.
                return lacing[0].XYZ1.X.MMToFeet();
            }
        }

        public double RebarDis3d
        {
            get { return ExteriorWallNoHole.Rebar_Dis_3d.MMToFeet(); }
        }

        public double RebarDia3a
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3a.MMToFeet(); }
        }

        public double RebarDia3b
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3b.MMToFeet(); }
        }

        public double RebarDia3c
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3c.MMToFeet(); }
        }

        public double RebarDia3d
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3d.MMToFeet(); }
        }

        public double RebarDia3e
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3e.MMToFeet(); }
        }

        public double RebarDia3f
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3f.MMToFeet(); }
        }

        public double RebarDia3La
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3La.MMToFeet(); }
        }

        public double RebarDia3Lb
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3Lb.MMToFeet(); }
        }

        public double RebarDia3Lc
        {
            get { return ExteriorWallNoHole.Rebar_Diameter_3Lc.MMToFeet(); }
        }

        public double Rebar3DB2ExpendLengthRight
        {
            get { return ExteriorWallNoHole.Rebar_3DB2_Length_Right.MMToFeet(); }
        }
        public double Rebar3DB2ExpendLengthLeft
        {
            get { return ExteriorWallNoHole.Rebar_3DB2_Length_Left.MMToFeet(); }
        }
        public string Level3a
        {
            get { return ExteriorWallNoHole.Rebar_Level_3a; }
        }

        public string Level3b
        {
            get { return ExteriorWallNoHole.Rebar_Level_3b; }
        }

        public string Level3c
        {
            get { return ExteriorWallNoHole.Rebar_Level_3c; }
        }

        public string Level3d
        {
            get { return ExteriorWallNoHole.Rebar_Level_3d; }
        }

        public string Level3e
        {
            get { return ExteriorWallNoHole.Rebar_Level_3e; }
        }

        public string Level3f
        {
            get { return ExteriorWallNoHole.Rebar_Level_3f; }
        }

        public string Level3la
        {
            get { return ExteriorWallNoHole.Rebar_Level_3la; }
        }

        public string Level3lb
        {
            get { return ExteriorWallNoHole.Rebar_Level_3lb; }
        }

        public string Level3lc
        {
            get { return ExteriorWallNoHole.Rebar_Level_3lc; }
        }
        #endregion

        #region 尺寸标注 第一行
        //第一层距离底边  --1.1
        public double DisToBottom1_1
        {
            get
            {
                // Every dimension below measures against an edge of MaxBoundBox within a plane
                // whose normal is VecY through its bottom-left-down corner.
                Line borderLine = Line.CreateBound(MaxBoundBox.BLDPt, MaxBoundBox.BRDPt);
                Plane plane = RevitVersionCode.CreatePlane(VecY, MaxBoundBox.BLDPt);
                // Reference point is the centre of the first 3f hoop's box raised by 40 mm, so 3f
                // must be non-empty.
                var bottomPt = (HoopRebar3f[0].MinPt + HoopRebar3f[0].MaxPt) / 2 + XYZ.BasisZ * 40.0.MMToFeet();
                var bottom = plane.ProjectPlane(bottomPt);
                // Result is the distance between the point ProtectUnBoundCurve returns for the
                // border line and the reference point's projection onto the plane.
                return borderLine.ProtectUnBoundCurve(bottomPt, plane).DistanceTo(bottom);
            }
        }
        //2.2距离底边
        public double DisToBottom2_2
        {
            get
            {
                // Picks the row at half the highest row index; a brace must carry exactly that
                // index, otherwise FirstOrDefault returns null and the next use of it fails.
                var rowindex = Brace3La.Select(x => x.Rowindex).Max() / 2;
                var distomS = Brace3La.FirstOrDefault(x => x.Rowindex == rowindex);

                Line borderLine = Line.CreateBound(MaxBoundBox.BLDPt, MaxBoundBox.BRDPt);
                Plane plane = RevitVersionCode.CreatePlane(VecY, MaxBoundBox.BLDPt);

                // The reference point is the chosen brace's start raised by 20 mm before
                // projection.
                var bottomPt = distomS.RaberSp + XYZ.BasisZ * 20.0.MMToFeet();
                var bottom = plane.ProjectPlane(bottomPt);
                return borderLine.ProtectUnBoundCurve(bottomPt, plane).DistanceTo(bottom);
            }
        }
        //距离左边距离-3.3
        public double DisToLeft3_3
        {
            get
            {
                // Left dimensions measure against the box's left vertical edge instead of the
                // bottom edge.
                Line borderLine = Line.CreateBound(MaxBoundBox.BLDPt, MaxBoundBox.TLDPt);
                Plane plane = RevitVersionCode.CreatePlane(VecY, MaxBoundBox.BLDPt);
                // Uses the first 3c bar's start point shifted 20 mm against VecX, so 3c must be
                // non-empty.
                var leftPt = Rebar3c[0].RaberSp - VecX * 20.0.MMToFeet();
                var left = plane.ProjectPlane(leftPt);
                return borderLine.ProtectUnBoundCurve(leftPt, plane).DistanceTo(left);
            }
        }

        //距离左边 --4.4
        public double DisToLeft4_4
        {
            get
            {
                Line borderLine = Line.CreateBound(MaxBoundBox.BLDPt, MaxBoundBox.TLDPt);
                Plane plane = RevitVersionCode.CreatePlane(VecY, MaxBoundBox.BLDPt);

                // Count / 2 is integer division, picking the middle 3a bar; e.g. 7 bars give index
                // 3, and the start point is then shifted 64 mm against VecX.
                var leftPt = Rebar3a[Rebar3a.Count / 2].RaberSp - VecX * 64.0.MMToFeet();
                var left = plane.ProjectPlane(leftPt);
                return borderLine.ProtectUnBoundCurve(leftPt, plane).DistanceTo(left);
            }
        }
        #endregion
    }
}

/*
 * Builds a Revit-side data model for one precast stair instance by reading sizes and rebar, ear
 * and lifting-point data from a StairFamilySymbolEnt view model, converting millimetre values to
 * feet and mapping points through TransfromPt. The constructor anchors an outer bounding box at
 * the lower back corner of the first step and then builds a sloped inner box along the flight.
 * Most members are read-only properties that re-query the view model and build a new list on every
 * read, so callers that need a value repeatedly should keep the result. Profiles, comparison and
 * step outlines are derived from the boxes and from collections inherited through the base model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_BaseModel.CommonInterface.Serial;
using BeePC_BaseModel.CommonModel;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.PCDataModel.DetailTable;

namespace BeePC_Model.PCDataModel
{
    public class StairDataModel : PCBaseModel, IPCSerialNum<StairDataModel>, IOrderpcData, IProfile
    {
        /// <summary>
        /// Source of all stair dimensions and rebar sets; it is assigned first in the constructor
        /// because nearly every property reads it.
        /// </summary>
        private StairFamilySymbolEnt _stairViewModel;
        /// <summary>
        /// Sloped box set by InsideBoxIni, following the flight rather than the plan axes.
        /// </summary>
        private ModelBoundBox _insideBoundBox;
        /// <summary>
        /// Unit slope direction: BasisX tilted by the view model Angle about -Y, then turned by the
        /// instance's plan angle.
        /// </summary>
        private XYZ _insideVecX;
        private XYZ _insideVecZ;
        /// <summary>
        /// 原始点
        /// </summary>
        private XYZ _originalPt;
        /// <summary>
        /// 宽度
        /// </summary>
        public double BoundBoxWidth => _dwidth;
        /// <summary>
        /// 总长 -楼梯长度 + 梯段板长度 + 平台板长度*2
        /// </summary>
        public double BoundBoxLength => _dlength;
        /// <summary>
        /// 总高
        /// </summary>
        public double BoundBoxHeight => _dheight;
        /// <summary>
        /// 外包围盒 
        /// </summary>
        public ModelBoundBox OutBoundingBox => _boundBox;

        /// <summary>
        /// 内包围盒 - 斜着的板脊线高度
        /// </summary>
        public ModelBoundBox InsideBoundingBox => _insideBoundBox;
        /// <summary>
        /// 内部X方向 用于放置梯子
        /// </summary>
        public XYZ InsideVecX => _insideVecX;
        /// <summary>
        /// 内部Z方向
        /// </summary>
        public XYZ InsideVecZ => _insideVecZ;
        /// <summary>
        /// Same element id that PCEleId also returns.
        /// </summary>
        public ElementId StairId => _eleID;
        #region 梯肋筋
        /// <summary>
        /// 下梯肋筋
        /// </summary>
        public List<HoopRebar> HoopDownRebars
            => _stairViewModel.GetHoopings_Down().Select(n =>
                   new HoopRebar()
                           {MaxPt = TransfromPt(n.Max), MinPt = TransfromPt(n.Min)}
               ).ToList();
        /// <summary>
        /// 上梯肋筋
        /// </summary>
        public List<HoopRebar> HoopUpRebars
            => _stairViewModel.GetHoopings_Up().Select(n =>
                   new HoopRebar()
                           {MaxPt = TransfromPt(n.Max), MinPt = TransfromPt(n.Min)}
               ).ToList();
        #endregion

        /// <summary>
        /// 滴水线
        /// </summary>
        public List<BeePCChildEnt_DripLine_Stair> DripLines
        {
            get
            {
                // GetDripLines may return null, and the property then returns null rather than an
                // empty list, so callers must check.
                var riss = _stairViewModel.GetDripLines();
                if (riss != null)
                {
                    // Each drip line keeps its host, has its four corner points mapped through
                    // TransfromPt, and has its width and height converted from millimetres to
                    // feet.
                    return riss.Select(mm =>
                        new BeePCChildEnt_DripLine_Stair(mm.BeePCHost, TransfromPt(mm.XYZ1), TransfromPt(mm.XYZ2), TransfromPt(mm.XYZ3), TransfromPt(mm.XYZ4), mm.Width.MMToFeet(), mm.Height.MMToFeet())).ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// 上端 吊装点0
        /// </summary>
        public List<XYZ> UpMJ1Xyzs => _stairViewModel.GetMJ1s_Up().Select(x => TransfromPt(x.Origin)).ToList();
        /// <summary>
        /// 下端 吊装点0
        /// </summary>
        public List<XYZ> DownMJ1Xyzs => _stairViewModel.GetMJ1s_Down().Select(x => TransfromPt(x.Origin)).ToList();
        /// <summary>
        /// 控吊装点2在上面还是下面
        /// </summary>
        public bool IsDown_Mj2 => _stairViewModel.MJ2_Location == 2;
        /// <summary>
        /// 上端 吊装点2
        /// </summary>
        public XYZ UpMJ2Xyz => TransfromPt(_stairViewModel.GetMJ2_Up().Origin);
        /// <summary>
        /// 下端 吊装点2
        /// </summary>
        public XYZ DownMJ2Xyz => TransfromPt(_stairViewModel.GetMJ2_Down().Origin);

        /// <summary>
        /// 上端 梯板上端角部锚板
        /// </summary>
        public List<XYZ> UpPinKeyS => _stairViewModel.GetRebars_PinKey_Up().Select(x => TransfromPt(x.XYZ1_PinKey)).ToList();
        /// <summary>
        /// 下端 梯板下端角部锚板
        /// </summary>
        public List<XYZ> DownPinKeyS => _stairViewModel.GetRebars_PinKey_Down().Select(x => TransfromPt(x.XYZ1_PinKey)).ToList();
        /// <summary>
        /// 第一踏步宽
        /// </summary>
        public double FirstStairWidth => _stairViewModel.FirstStep_Width.MMToFeet();
        /// <summary>
        /// 强筋水平筋-尾部
        /// </summary>
        public List<LineRaber> LastStrongRabers
        {
            get
            {
                // Straight strong rebars are split into three sets by ID range: 101100 to 101199
                // here, 101200 to 101299 for DDStrongRabers and 101300 upward for
                // FirstStrongRabers. An ID of 101250 falls only into the diagonal set, and IDs
                // below 101100 appear in none of them.
                var rebars = _stairViewModel.GetRebars_Strong_Straight().ToList().FindAll(x => x.ID >= 101100 && x.ID < 101200);
                return GetLineRaber(rebars);
            }
        }
        /// <summary>
        /// 强筋水平筋-首部到尾部
        /// </summary>
        public List<LineRaber> FirstStrongRabers
        {
            get
            {
                // Open-ended range: every straight strong rebar with ID 101300 or more lands here.
                var rebars = _stairViewModel.GetRebars_Strong_Straight().ToList().FindAll(x => x.ID >= 101300 );
                return GetLineRaber(rebars);
            }
        }
        /// <summary>
        /// 强筋斜线
        /// </summary>
        public List<LineRaber> DDStrongRabers
        {
            get
            {
                var rebars = _stairViewModel.GetRebars_Strong_Straight().ToList().FindAll(x => x.ID >= 101200 && x.ID < 101300);
                return GetLineRaber(rebars);
            }
        }

        /// <summary>
        /// 靠梯板左侧距 梯段板中心线D1
        /// </summary>
        public double D1 => _stairViewModel.D1.MMToFeet();
        /// <summary>
        /// 靠梯板右侧距D2
        /// </summary>
        public double D2 => _stairViewModel.D2.MMToFeet();
        /// <summary>
        /// 梯板上端角部锚板
        /// </summary>
        public List<MultiSegmentRaber> PinKeyMultiRabersUp
        {
            get
            {
                // Each up-end pin key becomes one five-point polyline built from its XYZ1 to XYZ5
                // U-bar points, in that order.
                var s = _stairViewModel.GetRebars_PinKey_Up();
                var lines = new List<MultiSegmentRaber>();
                foreach (var item in s)
                {
                    var m = new MultiSegmentRaber(
                        new List<XYZ>
                        {
                            TransfromPt(item.XYZ1_U_Up),
                            TransfromPt(item.XYZ2_U_Up),
                            TransfromPt(item.XYZ3_U_Up),
                            TransfromPt(item.XYZ4_U_Up),
                            TransfromPt(item.XYZ5_U_Up)
                        });
                    lines.Add(m);
                }
                return lines;
            }
        }
        /// <summary>
        /// 梯板下端角部锚板
        /// </summary>
        public List<MultiSegmentRaber> PinKeyMultiRabersDown
        {
            get
            {
                // Mirror of PinKeyMultiRabersUp, using the down-end U-bar points.
                var s = _stairViewModel.GetRebars_PinKey_Down();
                var lines = new List<MultiSegmentRaber>();
                foreach (var item in s)
                {
                    var m = new MultiSegmentRaber(
                        new List<XYZ>
                        {
                            TransfromPt(item.XYZ1_U_Down),
                            TransfromPt(item.XYZ2_U_Down),
                            TransfromPt(item.XYZ3_U_Down),
                            TransfromPt(item.XYZ4_U_Down),
                            TransfromPt(item.XYZ5_U_Down)
                        });
                    lines.Add(m);
                }
                return lines;
            }
        }

        /// <summary>
        /// Turns each rebar's BeePCLine into a LineRaber, with XYZ1 as the start and XYZ2 as the
        /// end, both mapped through TransfromPt; an empty input gives an empty list.
        /// </summary>
        private List<LineRaber> GetLineRaber(List<IBeePCChild_Rebar> rebars)
        {
            var lines = new List<LineRaber>();
            foreach (var item in rebars)
            {
                var line = new LineRaber();
                line.RaberSp = TransfromPt(item.BeePCLine.XYZ1);
                line.RaberEp = TransfromPt(item.BeePCLine.XYZ2);
                lines.Add(line);
            }
            return lines;
        }
        /// <summary>
        /// 第一踏步高
        /// </summary>
        public double FirstStairHeight => _stairViewModel.FirstStep_Height.MMToFeet();

        /// <summary>
        ///尾步踏步宽
        /// </summary>
        public double LastStairWidth => _stairViewModel.EndStep_Width.MMToFeet();
        /// <summary>
        /// 尾步踏步高
        /// </summary>
        public double LastStairHeight => _stairViewModel.EndStep_Height.MMToFeet();


        //上下端 左右耳板
        public double DarLeftWidth => _stairViewModel.Ear_Type == 1 || _stairViewModel.Ear_Type == 3 ? _stairViewModel.Ear_Width1.MMToFeet() : 0;
        /// <summary>
        /// Ear types 1 and 3 give a left ear and types 2 and 3 give a right ear; any other type
        /// yields 0, which makes GetPCProfile skip that ear. This pair uses the upper-end Ear_Type
        /// and the next pair uses Ear_Type_Down.
        /// </summary>
        public double DarRightWidth => _stairViewModel.Ear_Type == 2 || _stairViewModel.Ear_Type == 3 ? _stairViewModel.Ear_Width2.MMToFeet() : 0;
        public double DownDarLeftWidth => _stairViewModel.Ear_Type_Down == 1 || _stairViewModel.Ear_Type_Down == 3 ? _stairViewModel.Ear_Width1_Down.MMToFeet() : 0;
        public double DownDarRightWidth => _stairViewModel.Ear_Type_Down == 2 || _stairViewModel.Ear_Type_Down == 3? _stairViewModel.Ear_Width2_Down.MMToFeet() : 0;

        /// <summary>
        /// 上面梯肋向楼梯外侧的距离
        /// </summary>
        public double HoopingUpDis => _stairViewModel.Hooping_Up_Distance.MMToFeet();

        /// <summary>
        /// 下面梯肋向楼梯外侧的距离
        /// </summary>
        public double HoopingDownDis => _stairViewModel.Hooping_Down_Distance.MMToFeet();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="stair"></param>
        /// <param name="viewModel"></param>
        public StairDataModel(FamilyInstance stair, StairFamilySymbolEnt viewModel) : base(stair, FMode.Stair, viewModel)
        {
            // Must be set before FirstStairWidth and FirstStairHeight are read, since both read
            // the view model.
            _stairViewModel = viewModel;
            var fsw = FirstStairWidth;
            var fsh = FirstStairHeight;

            // The instance's location point is kept unchanged in _originalPt, which StepPoints and
            // InsideBoxIni measure from.
            var loca = stair.Location as LocationPoint;
            _originalPt = loca.Point;
            _basePt = loca.Point;

            // Moves the corner back by one first-step width, sideways by half the box width and
            // down by one first-step height. For a 1200 mm wide stair with a 260 mm first tread,
            // the corner ends up 260 mm behind and 600 mm beside the location point. _vecX, _vecY
            // and the _d sizes are read here but never assigned in this class.
            _basePt = _basePt - _vecX * fsw - _vecY * BoundBoxWidth / 2 - XYZ.BasisZ * fsh;//包围盒0点
            var p1 = _basePt;
            var p2 = p1 + _vecY * BoundBoxWidth;
            // p1 to p4 form the plan rectangle of the outer box: p2 lies across the width, p3
            // along the length, and p4 is the far corner.
            var p3 = p1 + _vecX * BoundBoxLength;
            var p4 = p3 + _vecY * BoundBoxWidth;
            _boundBox = new ModelBoundBox(p1, p3, p4, p2, BoundBoxHeight);
            // Runs after the outer box exists, and it needs _originalPt, D1 and the view model
            // already set.
            InsideBoxIni();
        }
        /// <summary>
        /// 纵筋上端位置
        /// </summary>
        public List<XYZ> UpVerticalRaberPt
        {
            // Only vertical rebars flagged IsUp are used, each reduced to the midpoint of its Up1
            // and Up2 points.
            get { return _stairViewModel.GetRebars_Vertical().ToList().FindAll(x => x.IsUp).Select(x => TransfromPt((x.Up1 + x.Up2) / 2)).ToList(); }
        }
        /// <summary>
        /// 纵筋下端位置
        /// </summary>
        public List<XYZ> DownVerticalRaberPt
        {
            get
            {
                // Bars not flagged IsUp are reduced to the midpoint of Down2 and Down3, so the two
                // vertical lists split the whole set between them.
                return _stairViewModel.GetRebars_Vertical().ToList().FindAll(x => !x.IsUp).Select(x => TransfromPt((x.Down2 + x.Down3) / 2)).ToList();
            }
        }
        /// <summary>
        /// 边肋筋
        /// </summary>
        public List<MultiSegmentRaber> EdgeStrongRebars
        {
            get
            {
                var regTagers = new List<MultiSegmentRaber>();
                // Every edge rebar adds two polylines in a row: a four-point upper one (Up1 to
                // Up4) and then a three-point lower one (Down1 to Down3). The result therefore
                // alternates upper and lower and has twice as many entries as there are edge
                // rebars.
                foreach (var beePCChildEnt_Rebar_Edge_Stair in _stairViewModel.GetRebars_Edge().ToList())
                {
                    var raber = new MultiSegmentRaber();
                    raber.AddXYZ(TransfromPt(beePCChildEnt_Rebar_Edge_Stair.Up1));
                    raber.AddXYZ(TransfromPt(beePCChildEnt_Rebar_Edge_Stair.Up2));
                    raber.AddXYZ(TransfromPt(beePCChildEnt_Rebar_Edge_Stair.Up3));
                    raber.AddXYZ(TransfromPt(beePCChildEnt_Rebar_Edge_Stair.Up4));
                    regTagers.Add(raber);
                    raber = new MultiSegmentRaber();
                    raber.AddXYZ(TransfromPt(beePCChildEnt_Rebar_Edge_Stair.Down1));
                    raber.AddXYZ(TransfromPt(beePCChildEnt_Rebar_Edge_Stair.Down2));
                    raber.AddXYZ(TransfromPt(beePCChildEnt_Rebar_Edge_Stair.Down3));
                    regTagers.Add(raber);
                }
                return regTagers;
            }
        }

        /// <summary>
        /// 上端纵筋第一个离梯板边距离
        /// </summary>
        public double UpVRaberDis => _stairViewModel.Rebar_Vertical_Up_Distance.MMToFeet();

        /// <summary>
        /// 下端纵筋第一个离梯板边距离
        /// </summary>
        public double DownVRaberDis => _stairViewModel.Rebar_Vertical_Down_Distance.MMToFeet();

        #region 梯板底筋
        /// <summary>
        /// 筋位置
        /// </summary>
        public List<XYZ> StairStepRebarsCenter => _stairViewModel.GetRebars_Step().Select(raber => TransfromPt((raber.Min + raber.Max1) / 2)).ToList();
       
        /// <summary>
        /// 筋左 Y:面的大小值是上面的最大位置
        /// </summary>
        public List<XYZ> UpStairStepRabersMax => _stairViewModel.GetRebars_Step().Select(raber => TransfromPt(raber.Min1)).ToList();
        /// <summary>
        /// 筋右  面的小值
        /// </summary>
        public List<XYZ> DownStairStepRabersMin => _stairViewModel.GetRebars_Step().Select(raber => TransfromPt(raber.Max)).ToList();
        /// <summary>
        /// 踏步宽度
        /// </summary>
        public double Stepw => (_stairViewModel.Steps_Width / (_stairViewModel.Steps_Count - 1)).MMToFeet();
        /// <summary>
        /// 踏步高度
        /// </summary>
        public double Steph => (_stairViewModel.Steps_Height / _stairViewModel.Steps_Count).MMToFeet();
        #endregion
        /// <summary>
        /// Returns Steps_Count plus one nosing points in model space, taken directly from
        /// _originalPt rather than through TransfromPt.
        /// </summary>
        public List<XYZ> StepPoints()
        {
            var resultL = new List<XYZ>();
            int c = _stairViewModel.Steps_Count;
            // w is Steps_Width divided by Steps_Count minus 1, and h is Steps_Height divided by
            // Steps_Count. For example, 2340 mm and 1650 mm over 10 steps give 260 mm and 165 mm
            // before conversion to feet.
            var w = Stepw;
            var h = Steph;
            var p1 = _originalPt;
            // The first point sits one first-step width behind the location point, at its height.
            resultL.Add(p1 - VecX * FirstStairWidth);
           for (int i = 0; i < c; i++)//最后上面 还要加一个高
            {
                // Each loop iteration rises by h before recording the point and then advances by
                // w. With 3 steps, the points sit at heights h, 2h and 3h, spaced w apart, after
                // the starting point.
                p1 += XYZ.BasisZ * h;
                resultL.Add(p1);
                p1 += VecX * w;
            }
           return resultL;
        }
        /// <summary>
        /// 吊装线3个点 拿出中间点
        /// </summary>
        public List<XYZ> HangPointRaber
        {
            // Each hanging-point rebar has three points, and only XYZ3 is kept.
            get { return _stairViewModel.GetRebars_Strong_HangingPoint().Select(x => TransfromPt(x.XYZ3)).ToList(); }
        }

        /// <summary>
        /// 间距
        /// </summary>
        public double RebarStepDistance => _stairViewModel.Rebar_Step_Distance.MMToFeet();

        /// <summary>
        /// Built from the outer box's TLUPt, TLDPt, TRUPt and TRDPt corners.
        /// </summary>
        public Bound XYBound => new Bound(_boundBox.TLUPt, _boundBox.TLDPt, _boundBox.TRUPt, _boundBox.TRDPt);

        public string GjName => GJName;

        public ElementId PCEleId => _eleID;
        /// <summary>
        /// 中心线
        /// </summary>
        public Line CenLine => Line.CreateBound(this._boundBox.TLDPt, this._boundBox.TRUPt);

        /// <summary>
        /// 中点
        /// </summary>
        public XYZ CenterP => CenLine.Evaluate(0.5, true);

        /// <summary>
        /// Re-queries both MJ1 lists on each read, whereas MJCount1 is a fixed 2.
        /// </summary>
        public int MJCount => UpMJ1Xyzs.Count + DownMJ1Xyzs.Count;

        public int MJCount1 => 2;

        /// <summary>
        /// Returns true only when both models share a symbol type id, both FsGj lists have the same
        /// count, and each item of the target's FsGj matches some item here. The inner loop stops
        /// at the first match, and one item here may satisfy several target items.
        /// </summary>
        public bool Compare(StairDataModel tagerModel)
        {
            if (tagerModel.SymbolTypeID() == SymbolTypeID())
            {
                if (tagerModel.FsGj.Count == FsGj.Count)
                {
                    int fscount = 0;
                    foreach (var item in tagerModel.FsGj)
                    {
                        foreach (var item1 in FsGj)
                        {
                            if (item.Compare(item1))
                            {
                                fscount += 1;
                                break;
                            }
                        }
                    }
                    if (fscount == tagerModel.FsGj.Count)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 踏步角度
        /// </summary>
        public double StepAngle => _stairViewModel.Angle;

        public int DDType => _stairViewModel.MJ1_Type;
        public int DDType1 => _stairViewModel.MJ2_Type;

        /// <summary>
        /// Passes the view model's sequence straight through without mapping any points.
        /// </summary>
        public IEnumerable<StairsRebarImageData> GetRebarImageInfos()
        {
            return _stairViewModel.GetRebarImageInfos();
        }

        public double StairThickness => _stairViewModel.Stair_Thickness.MMToFeet();
        /// <summary>
        /// 视图模型
        /// </summary>
        public StairFamilySymbolEnt StairViewModel => _stairViewModel;

        /// <summary>
        /// 创建内包围盒
        /// </summary>
        private void InsideBoxIni()
        {
            //旋转方向
            var angle = _stairViewModel.Angle;
            // For a mirrored instance, the angle becomes PI minus itself. This adjusted value
            // feeds only the horizontal length l below, where cos(PI - a) = -cos(a), and Abs keeps
            // l positive. For example, 3000 mm at cos 0.8 gives 3750 mm whether mirrored or not.
            if (this._isMirrored)
                angle = System.Math.PI - angle;
            // The flight is first tilted about -Y by the view model Angle and then turned about Z
            // by the instance plan angle. This order applies the slope in the stair's own frame
            // before placing it in plan.
            var transformRotation2 = Transform.CreateRotation(-XYZ.BasisY, _stairViewModel.Angle);
            var transformRotation3 = Transform.CreateRotation(XYZ.BasisZ, this._angle);
            _insideVecX = transformRotation2.OfVector(XYZ.BasisX);
            _insideVecZ = transformRotation2.OfVector(XYZ.BasisZ);
            _insideVecX = transformRotation3.OfVector(_insideVecX);
            _insideVecZ = transformRotation3.OfVector(_insideVecZ);
            //水平方向的长度
            var l = System.Math.Abs(_stairViewModel.Steps_Width.MMToFeet() / System.Math.Cos(angle));
            //梯段板厚
            var y = _stairViewModel.Stair_Width.MMToFeet();
            //包围盒原点
            var p1 = _originalPt - VecY * BoundBoxWidth / 2 - (XYZ.BasisZ * FirstStairHeight) -
                        VecX * (FirstStairWidth - D1);
            // The origin above sits half a width to the side, one first-step height down, and D1
            // short of the first-step width back from the location point. p3 runs l along the
            // tilted X, and the box is StairThickness deep along _insideVecZ.
            var p2 = p1 + _vecY * BoundBoxWidth;
            var p3 = p1 + _insideVecX * l;
            var p4 = p3 + _vecY * BoundBoxWidth;
            _insideBoundBox = new ModelBoundBox(p1, p3, p4, p2, StairThickness, _insideVecZ);
        }


        /// <summary>
        /// Only TDB and TDC produce curves. Every other view style returns an empty list.
        /// </summary>
        public List<Curve> GetPCProfile(AtlaViewStyle atlaVStyle)
        {
            var cs =  new List<Curve>();
            switch (atlaVStyle)
            {
                    case AtlaViewStyle.TDB: 
                    case AtlaViewStyle.TDC: 
                    // Starts from the base profile and appends a three-segment open outline for
                    // each ear whose width is positive. The fourth side of each outline lies on
                    // the box edge and is not added.
                    cs = GetFSProfile();
                    //尾部左右耳板
                    if (DarRightWidth > 0)
                    {
                        //右
                        var startPoint = OutBoundingBox.BRUPt;
                        var line = Line.CreateBound(startPoint, startPoint + _vecY*DarRightWidth); 
                        cs.Add(line);
                        var bp = startPoint + _vecY * DarRightWidth;
                        line = Line.CreateBound(bp, bp - _vecX * LastStairWidth);  
                        cs.Add(line);
                        var ep = bp - _vecX*LastStairWidth;
                        line = Line.CreateBound(ep, ep - _vecY * DarRightWidth);  
                        cs.Add(line);
                    }
                    if (DarLeftWidth > 0)
                    {
                        //左
                        var startPoint = OutBoundingBox.BRDPt;
                        var line = Line.CreateBound(startPoint, startPoint - _vecY * DarLeftWidth); 
                        cs.Add(line);
                        var bp = startPoint - _vecY * DarLeftWidth;
                        line = Line.CreateBound(bp, bp - _vecX * LastStairWidth);  
                        cs.Add(line);
                        var ep = bp - _vecX * LastStairWidth;
                        line = Line.CreateBound(ep, ep + _vecY * DarLeftWidth);  
                        cs.Add(line);
                    }

                    if (DownDarRightWidth > 0)
                    {
                        //右
                        var startPoint = OutBoundingBox.BLUPt;
                        var line = Line.CreateBound(startPoint, startPoint + _vecY * DownDarRightWidth);
                        cs.Add(line);
                        var bp = startPoint + _vecY * DownDarRightWidth;
                        line = Line.CreateBound(bp, bp + _vecX * FirstStairWidth);
                        cs.Add(line);
                        var ep = bp + _vecX * FirstStairWidth;
                        line = Line.CreateBound(ep, ep - _vecY * DownDarRightWidth);
                        cs.Add(line);
                    }
                    if (DownDarLeftWidth > 0)
                    {
                        //左
                        var startPoint = OutBoundingBox.BLDPt;
                        var line = Line.CreateBound(startPoint, startPoint - _vecY * DownDarLeftWidth);
                        cs.Add(line);
                        var bp = startPoint - _vecY * DownDarLeftWidth;
                        line = Line.CreateBound(bp, bp + _vecX * FirstStairWidth);
                        cs.Add(line);
                        var ep = bp + _vecX * FirstStairWidth;
                        line = Line.CreateBound(ep, ep + _vecY * DownDarLeftWidth);
                        cs.Add(line);
                    }
                         break;
                    case AtlaViewStyle.TDG: 
                        break;
                    case AtlaViewStyle.TDH:  
                        break;
                    case AtlaViewStyle.TDI:
                        break;
                    case AtlaViewStyle.TDK:  
                        break;
                    case AtlaViewStyle.TDL:  
                        break;
                    case AtlaViewStyle.TDM:  
                        break;
                    default:
                        break;
            }
            return cs;
        }
    }
}

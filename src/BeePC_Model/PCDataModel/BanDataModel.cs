/*
 * Builds the rebar and geometry model for one precast floor slab. It pairs a Revit family instance
 * with a FloorFamilySymbolEnt parameter set and converts the symbol's millimetre values to feet.
 * Rebar points from the symbol go through the inherited TransfromPt into model coordinates. The
 * constructor first creates the shared _gjModel list, then DataIni computes the slab size,
 * corners, diagonal, centre and 3D box, then ParameterIni reads chamfer widths, hole cut settings
 * and cut extension lengths from instance parameters and builds up to five hole models into
 * _gjModel. BanHoles and FsGj are views filtered from that list. Compare, the cut checks and the
 * tag-line builders all work from these derived values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.ParamModel.Interface;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_BaseModel.Enum;
using BeePC_BaseModel.CommonModel;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_Model.PCDataModel.Interface;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_BaseModel.CommonInterface.Serial;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// 板参数模型
    /// </summary>
    public class BanDataModel : PCBaseModel, IBanSerialNum, IPCSerialNum<BanDataModel>,
        IOrderpcData, IProfile
    {
        #region  变量

        /// <summary>
        /// 参数族类型
        /// </summary>
        private ParamModel.FloorFamilySymbolEnt _floorFamilySymbol;
        /// <summary>
        /// 板图元
        /// </summary>
        private Element _ban;
        /// <summary>
        /// Extension lengths of the 1# and 2# bars where a corner hole cuts them, one per corner
        /// (LT, LB, RT, RB). ParameterIni fills them from instance parameters and leaves 0 when a
        /// parameter is missing. BoundHoleIni copies them onto holes by HoleLMode, and Compare
        /// requires exact equality for matching corners.
        /// </summary>
        private double _rebarCutExLengthLT_1;
        private double _rebarCutExLengthLB_1;
        private double _rebarCutExLengthRT_1;
        private double _rebarCutExLengthRB_1;
        private double _rebarCutExLengthLT_2;
        private double _rebarCutExLengthLB_2;
        private double _rebarCutExLengthRT_2;
        private double _rebarCutExLengthRB_2;
        /// <summary>
        /// Extension lengths of the 1# bars at big holes, one per suffix slot ("" and 1 to 4).
        /// SetRebarExpendL picks one of them by the slot encoded for each hole in GetBigHole.
        /// </summary>
        private double _cutExLength_Rebar1_BigHole;
        private double _cutExLength_Rebar1_BigHole1;
        private double _cutExLength_Rebar1_BigHole2;
        private double _cutExLength_Rebar1_BigHole3;
        private double _cutExLength_Rebar1_BigHole4;
        /// <summary>
        /// The 2# counterparts of the big-hole extension lengths above, selected together with the
        /// 1# value of the same slot.
        /// </summary>
        private double _cutExLength_Rebar2_BigHole;
        private double _cutExLength_Rebar2_BigHole1;
        private double _cutExLength_Rebar2_BigHole2;
        private double _cutExLength_Rebar2_BigHole3;
        private double _cutExLength_Rebar2_BigHole4;
        /// <summary>
        /// A 300 mm depth in feet, subtracted from the measured distances in PmParameterH and
        /// PmParameterV before they are divided by the slab size. It is a public field, so a caller
        /// can change it before reading those ratios.
        /// </summary>
        public double BoxDep = RoutineMathod.MMToFeet(300.0);
        #endregion

        #region  属性

        /// <summary>
        /// 参数族类型
        /// </summary>
        public BeePC_Model.ParamModel.FloorFamilySymbolEnt FloorFamiliySymbol
        {
            get { return _floorFamilySymbol; }
        }
        /// <summary>
        /// IsTrussReplaceRangeLevel2
        /// </summary>
        public bool IsTrussReplaceRangeLevel2
        {
            get { return _floorFamilySymbol.IsTrussReplaceRangeLevel2; }
        }
        /// <summary>
        /// 是否显示点支撑钢筋
        /// </summary>
        public bool ShowPointStrongRebar
        {
            get
            {
                return _floorFamilySymbol.ShowPointStrongRebar;
            }
        }
        /// <summary>
        /// 点支撑钢筋级别
        /// </summary>
        public string DDStrongLevel
        {
            get { return _floorFamilySymbol.PointStrongRebar_Level; }
        }
        /// <summary>
        /// 点支撑钢筋长度
        /// </summary>
        public double DDStrongLength
        {
            // The symbol stores millimetres. This getter and the other MMToFeet getters convert on
            // every read, so they always reflect the symbol's current values.
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.PointStrongRebar_Length); }
        }
        /// <summary>
        /// 点支板筋直径
        /// </summary>
        public double DDStrongDia
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.PointStrongRebar_Diameter); }
        }
        /// <summary>
        /// Returns two tag lines for the point-support bar, or an empty list (never null) unless
        /// DDType is 1, ShowPointStrongRebar is set and at least one hanging point exists. Each
        /// DDPts read queries the symbol again and transforms every point.
        /// </summary>
        public List<Line> GetTagDDRebarLines()
        {
            List<Line> lines = new List<Line>();
            XYZ tDDPoint = XYZ.Zero;
            if (DDType == 1)
            {
                if (ShowPointStrongRebar)
                {
                    if (DDPts.Count > 0)
                    {
                        // When the top offset is smaller than the bottom offset and there are at
                        // least two hanging points, the second one is tagged; otherwise the last
                        // one is.
                        if (UpOffset < DownOffset && DDPts.Count > 1)
                        {
                            tDDPoint = DDPts[1];
                        }
                        else
                        {
                            tDDPoint = DDPts[DDPts.Count - 1];
                        }
                        // Steps back half the bar length along VecY, so the tag line is centred on
                        // the chosen point. For a 600 mm bar the line starts 300 mm below the
                        // point and ends 300 mm above it.
                        XYZ vvecSp = tDDPoint - VecY * DDStrongLength / 2;
                        // The first line sits 96 mm plus half the diameter to the VecX side of the
                        // point.
                        vvecSp += VecX * (RoutineMathod.MMToFeet(48 * 2) + DDStrongDia / 2);
                        lines.Add(Line.CreateBound(vvecSp, vvecSp + VecY * DDStrongLength));
                        // Moving back by 192 mm plus a full diameter puts the second line at -(96
                        // mm + d/2). For d = 10 mm the two lines end up at +101 mm and -101 mm,
                        // symmetric about the point.
                        vvecSp = vvecSp - VecX * (RoutineMathod.MMToFeet(96 * 2) + DDStrongDia);
                        lines.Add(Line.CreateBound(vvecSp, vvecSp + VecY * DDStrongLength)); 
                    }
                }
            }
            return lines;
        }
        /// <summary>
        /// 板洞
        /// </summary>
        public List<BanHoleModel> BanHoles
        {
            get
            {
                // Returns a new list on each read, holding only the BanHoleModel entries of
                // _gjModel. The constructor always creates _gjModel, so IsFJ and Compare count on
                // a non-null result.
                if (_gjModel != null)
                {
                    return _gjModel.FindAll(x=>x is BanHoleModel).Cast<BanHoleModel>().ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// 辅助钢筋
        /// </summary>
        public List<FSGjDataModel> FsGj
        {
            get
            {
                // Like BanHoles, this builds a fresh filtered list of the FSGjDataModel entries on
                // every access. GetTruss, GetFsRebar and IsVTruss all start from it.
                if (_gjModel != null)
                {
                    return _gjModel.FindAll(x=>x is FSGjDataModel).Cast<FSGjDataModel>().ToList();
                }
                return null;
            }
        }
        public GJTypeEume GJType
        {
            get
            {
                // FloorType values 0 to 4 map to the five slab-like rebar types. Any other value
                // gives Unsupported_Type.
                switch (_floorFamilySymbol.FloorType)
                {
                    case 0:
                        return GJTypeEume.PlateRebar_Ban;//板
                    case 1:
                        return GJTypeEume.PlateRebar_CaltenoLiang;//挑炮
                    case 2:
                        return GJTypeEume.PlateRebar_YangTai;//阳台
                    case 3:
                        return GJTypeEume.PlateRebar_Lang;//廊
                    case 4:
                        return GJTypeEume.PlateRebar_QiZuo;//飘窗
                    default:
                        return GJTypeEume.Unsupported_Type;

                }
            }
            // The setter discards its value, so GJType always follows the symbol's FloorType.
            set { }
        }
        /// <summary>
        /// 主体图元
        /// </summary>
        public ElementId BanId
        {
            get { return _eleID; }
        }
        /// <summary>
        /// 左上角点
        /// </summary>
        public XYZ LeftTopPoint { get; set; }
        /// <summary>
        /// 參照點序號X
        /// </summary>
        public int SerialNumX { get; set; }
        /// <summary>
        /// index
        /// </summary>
        public int SerialIndex { get; set; }
        /// <summary>
        /// 參照點序號Y
        /// </summary>
        public int SerialNumY { get; set; }
        /// <summary>
        /// 褝度
        /// </summary>
        public double Width
        {
            get { return _dwidth; }
        }
        /// <summary>
        /// 长度
        /// </summary>
        public double Length
        {
            get { return _dlength; }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public double Height
        {
            get { return _dheight; }
        }
        /// <summary>
        /// 镜像坐标整体偏移
        /// </summary>
        public Transform eirroredTrans { get; set; }
        /// <summary>
        /// 对角线
        /// </summary>
        public Line CenLine { get; set; }
        /// <summary>
        /// The diagonal is CenLine, which DataIni builds from the lowered base point to the
        /// top-right corner.
        /// </summary>
        public override Line DiagonalLine
        {
            get { return CenLine; }
        }
        /// <summary>
        /// 边界点
        /// </summary>
        public Bound Bound
        {
            // art is the four-corner bound that DataIni builds from the lowered base point, Width
            // and Length.
            get { return art; }
        }
        /// <summary>
        /// 定位点
        /// </summary>
        public XYZ LocationP
        {
            get { return _basePt; }
        }
        /// <summary>
        /// 旋转角度
        /// </summary>
        public double Angle
        {
            get { return _angle; }
        }
        /// <summary>
        /// 板中心点
        /// </summary>
        public XYZ CenterP { get; set; }
        /// <summary>
        /// 到最近点的距离
        /// </summary>
        public double distancToSp { get; set; }
        /// <summary>
        /// 板图元
        /// </summary>
        public Element Ban
        {
            get { return _ban; }
        }
        /// <summary>
        /// 横筋规格
        /// </summary>
        public string HJSpec
        {
            get { return _floorFamilySymbol.SelectedTrussRebarCodeEnt.CodeName; }
        }
        /// <summary>
        /// 板轮廓
        /// </summary>
        /// <returns></returns>
        public CurveArray BanProfile()
        {
            // Builds a closed loop in the order LB, RB, RT, LT and back to LB. Each line ends
            // where the next one starts, as a CurveArray profile needs.
            CurveArray array = new CurveArray();
            Line lineL = Line.CreateBound(Bound.LBpoint, Bound.RBpoint);
            Line lineD = Line.CreateBound(Bound.RBpoint, Bound.RTpoint);
            Line lineR = Line.CreateBound(Bound.RTpoint, Bound.LTpoint);
            Line lineU = Line.CreateBound(Bound.LTpoint, Bound.LBpoint);
            array.Append(lineL);
            array.Append(lineD);
            array.Append(lineR);
            array.Append(lineU);
            return array;
        }
        /// <summary>
        /// 板边界体块
        /// </summary>
        public ModelBoundBox BanBoundBox
        {
            get { return _boundBox; }
        }
        /// <summary>
        /// 1#筋起点
        /// </summary>
        public List<XYZ> A1StartPts
        {
            get
            {
                // Each read calls GetLevel1Rebars again and maps XYZ1 of every bar through
                // TransfromPt. A1EndPts uses the same list and order, so index i of both lists
                // describes the same bar.
                return _floorFamilySymbol.GetLevel1Rebars().Select(x => TransfromPt(x.BeePCLine.XYZ1)).ToList();
            }
        }
        /// <summary>
        /// 1#筋终点
        /// </summary>
        public List<XYZ> A1EndPts
        {
            get
            {
                return _floorFamilySymbol.GetLevel1Rebars().Select(x => TransfromPt(x.BeePCLine.XYZ2)).ToList();
            }
        }
        /// <summary>
        /// 2#筋起点
        /// </summary>
        public List<XYZ> A2StartPts
        {
            get
            {
                // The 2# starts and ends follow the same index pairing as the 1# lists, and
                // IsCutA2, CheckDistanceA2 and PmParameterH rely on it.
                return _floorFamilySymbol.GetLevel2Rebars().Select(x => TransfromPt(x.BeePCLine.XYZ1)).ToList();
            }
        }
        /// <summary>
        /// 2#筋终点
        /// </summary>
        public List<XYZ> A2EndPts
        {
            get
            {
                return _floorFamilySymbol.GetLevel2Rebars().Select(x => TransfromPt(x.BeePCLine.XYZ2)).ToList();
            }
        }
        /// <summary>
        /// 3#筋起点
        /// </summary>
        public List<XYZ> A3StartPts
        {
            get
            {
                return _floorFamilySymbol.GetLevel3Rebars().Select(x => TransfromPt(x.BeePCLine.XYZ1)).ToList();
            }
        }
        /// <summary>
        /// 3#筋终点
        /// </summary>
        public List<XYZ> A3EndPts
        {
            get { return _floorFamilySymbol.GetLevel3Rebars().Select(x => TransfromPt(x.BeePCLine.XYZ2)).ToList(); }
        }
        /// <summary>
        /// 是否显示顶层第4层钢筋
        /// </summary>
        public bool Level4_Visible_Top
        {
            get
            {
                // The symbol stores this flag as an integer, and only exactly 1 counts as visible.
                // A3VisibleL, by contrast, accepts any positive value.
                if (_floorFamilySymbol.Level4_Visible_Top == 1)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 是否显示底层第4层钢筋
        /// </summary>
        public bool Level4_Visible_Bottom
        {
            get
            {
                if (_floorFamilySymbol.Level4_Visible_Bottom == 1)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 4#筋
        /// </summary>
        public List<LineRaber> LsA4Rebars
        {
            get
            {
                // Builds one "4#" LineRaber per level-4 bar, with its diameter in feet and its
                // endpoints transformed. The Level4_Visible flags are not consulted here.
                List<LineRaber> list = new List<LineRaber>();
                foreach (var bcrebar in _floorFamilySymbol.GetLevel4Rebars())
                {
                    LineRaber lr1 = new LineRaber()
                    {
                        Name = "4#",
                        Dia = A4D,
                        RebarLevel = A4Level,
                        RaberSp = TransfromPt(bcrebar.BeePCLine.XYZ1),
                        RaberEp = TransfromPt(bcrebar.BeePCLine.XYZ2),
                    };
                    list.Add(lr1);
                }
                return list;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="rebarNum"></param>
        /// <param name="isMakeUnbound"></param>
        /// <returns></returns>
        public List<Line> GetRebarLines(int rebarNum, bool isMakeUnbound=false)
        {
            // rebarNum 1, 2 or 3 selects the matching point lists. Any other number leaves both
            // lists empty and returns an empty list.
            List<Line> lines = new List<Line>();
            List<XYZ> totalStPts = new List<XYZ>();
            List<XYZ> totalEdPts = new List<XYZ>();
            switch (rebarNum)
            {
                case 1:
                    totalStPts = A1StartPts;
                    totalEdPts = A1EndPts;
                    break;
                case 2:
                    totalStPts = A2StartPts;
                    totalEdPts = A2EndPts;
                    break;
                case 3:
                    totalStPts = A3StartPts;
                    totalEdPts = A3EndPts;
                    break;
            }
            // Assumes the start and end lists have the same length, which holds because both come
            // from the same rebar list of the symbol.
            for (int i = 0; i < totalStPts.Count; i++)
            {
                Line line;
                if (isMakeUnbound)
                {
                    // In unbound mode both points drop to Z = 0 before the line is made infinite,
                    // so plan-view intersection tests ignore the bar's elevation. Line.CreateBound
                    // still needs the two flattened points to differ.
                    line = Line.CreateBound(new XYZ(totalStPts[i].X,totalStPts[i].Y,0), new XYZ(totalEdPts[i].X, totalEdPts[i].Y, 0));
                    line.MakeUnbound();
                }
                else
                {
                    line = Line.CreateBound(totalStPts[i], totalEdPts[i]);
                }
                lines.Add(line);
            }
            return lines;
        }
        /// <summary>
        /// 横筋数组终点
        /// </summary>
        public List<XYZ> HJEndPts
        {
            get
            {
                return _floorFamilySymbol.GetTrusses().Select(x => TransfromPt(x.BeePCLine.XYZ2)).ToList();
            }
        }
        /// <summary>
        /// 横筋
        /// </summary>
        public List<BeePC_Model.PCDataModel.BaseRaberData.BanHjRebar> HjRebar
        {
            get
            {
                // Returns null when the symbol has no truss list. PmParameterH indexes into this
                // result without a null check, so it needs at least two trusses.
                var trusses = _floorFamilySymbol.GetTrusses();
                if (trusses != null)
                {
                    return trusses.Select(hj => new BanHjRebar()
                    {
                        RaberSp = TransfromPt(hj.BeePCLine.XYZ1),
                        RaberEp = TransfromPt(hj.BeePCLine.XYZ2),
                        Distance_Left = RoutineMathod.MMToFeet(hj.Distance_Left),
                        Distance_Right = RoutineMathod.MMToFeet(hj.Distance_Right),
                        ExpendLen_Left = RoutineMathod.MMToFeet(hj.OutLength_Left),
                        ExpendLen_Right = RoutineMathod.MMToFeet(hj.OutLength_Right),
                    }).ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// 上顶部线
        /// </summary>
        public double UpLine
        {
            // Edge distances and offsets below are the symbol's millimetre values, converted to
            // feet on every read.
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level1_DUp); }
        }
        /// <summary>
        /// 底部线
        /// </summary>
        public double DownLine
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level1_DDown); }
        }
        /// <summary>
        /// 左侧边线
        /// </summary>
        public double LeftLine
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level2_DLeft); }
        }
        /// <summary>
        /// 右侧边线
        /// </summary>
        public double RightLine
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level2_DRight); }
        }
        /// <summary>
        /// 阳角纵筋类型
        /// </summary>
        public int Raber2Type
        {
            get { return _floorFamilySymbol.Level2_Type; }
        }
        /// <summary>
        /// 顶部出边偏移值
        /// </summary>
        public double UpOffset
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level1_UpOut); }
        }
        /// <summary>
        /// 底部出边边偏移值
        /// </summary>
        public double DownOffset
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level1_DownOut); }
        }
        /// <summary>
        /// 左侧出边边偏移值
        /// </summary>
        public double LeftOffset
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level2_LeftOut); }
        }
        /// <summary>
        /// 右侧出边边偏移值
        /// </summary>
        public double RightOffset
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level2_RightOut); }
        }
        /// <summary>
        /// 左侧30D
        /// </summary>
        public double HookLengthLeft
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.HookLength_Left); }
        }
        /// <summary>
        /// 右侧30D
        /// </summary>
        public double HookLengthRight
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.HookLength_Right); }
        }
        /// <summary>
        /// 上侧30D
        /// </summary>
        public double HookLengthTop
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.HookLength_Top); }
        }
        /// <summary>
        /// 下侧30D
        /// </summary>
        public double HookLengthBottom
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.HookLength_Bottom); }
        }
        /// <summary>
        /// 一型筋级别
        /// </summary>
        public string A1Level
        {
            get { return _floorFamilySymbol.Level1_Level; }
        }
        /// <summary>
        /// 二型筋级别
        /// </summary>
        public string A2Level
        {
            get { return _floorFamilySymbol.Level2_Level; }
        }
        /// <summary>
        /// 三型筋级别
        /// </summary>
        public string A3Level
        {
            get { return _floorFamilySymbol.Level3_Level; }
        }
        /// <summary>
        /// 四型筋级别
        /// </summary>
        public string A4Level
        {
            get { return _floorFamilySymbol.Level4_Level; }
        }
        /// <summary>
        /// A3Visible-左
        /// </summary>
        public bool A3VisibleL
        {
            get
            {
                // Any positive value makes the left 3# bars visible, and zero or a negative value
                // hides them.
                if (_floorFamilySymbol.Level3_Visible_Left > 0)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// A3Visible-右
        /// </summary>
        public bool A3VisibleR
        {
            get
            {
                if (_floorFamilySymbol.Level3_Visible_Right > 0)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// 1#筋直径
        /// </summary>
        public double A1D
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level1_Diameter); }
        }
        /// <summary>
        /// 2#筋直径
        /// </summary>
        public double A2D
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level2_Diameter); }
        }
        /// <summary>
        /// 3#筋直径
        /// </summary>
        public double A3D
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level3_Diameter); }
        }
        /// <summary>
        /// 4#筋直径
        /// </summary>
        public double A4D
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level4_Diameter); }
        }
        /// <summary>
        /// 横筋K#筋直径
        /// </summary>
        public double A1
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.A1); }
        }
        /// <summary>
        /// 右侧直筋K#筋直径
        /// </summary>
        public double A2
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.A2); }
        }
        /// <summary>
        /// 横筋开始点
        /// </summary>
        public List<XYZ> HJStartPts
        {
            get
            {
                return _floorFamilySymbol.GetTrusses().Select(x => TransfromPt(x.BeePCLine.XYZ1)).ToList();
            }
        }
        /// <summary>
        /// 点支撑钢筋数组
        /// </summary>
        public List<XYZ> DDPts
        {
            // The hanging points come back in the symbol's order. GetTagDDRebarLines picks index 1
            // or the last one from this order.
            get { return _floorFamilySymbol.GetHangingPoints().Select(x => TransfromPt(x.BeePCXYZ.XYZ)).ToList(); }
        }
        /// <summary>
        /// 左右两侧筋的距离
        /// </summary>
        public double A1Distance
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level1_Distance); }
        }
        /// <summary>
        /// 上下两侧筋的距离
        /// </summary>
        public double A2Distance
        {
            get { return RoutineMathod.MMToFeet(_floorFamilySymbol.Level2_Distance); }
        }
        /// <summary>
        /// 补插非经数值
        /// </summary>
        public double LMultiple
        {
            // Returned as the raw symbol value, with no unit conversion, unlike the length getters
            // around it.
            get { return _floorFamilySymbol.PointMultiple; }
        }
        /// <summary>
        /// 上方伸出板外
        /// </summary>
        public bool UpExtend
        {
            get
            {
                // True only for a strictly positive extension on the cube's +Y side. Zero or a
                // negative value gives false. The other three sides follow the same rule.
                if (_floorFamilySymbol.Cube.YPositive > 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 下方伸出板外
        /// </summary>
        public bool DpExtend
        {
            get
            {
                if (_floorFamilySymbol.Cube.YNegative > 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 右侧伸出板外
        /// </summary>
        public bool RightExtend
        {
            get
            {
                if (_floorFamilySymbol.Cube.XPositive > 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 左侧伸出板外
        /// </summary>
        public bool LeftExtend
        {
            get
            {
                if (_floorFamilySymbol.Cube.XNegative > 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 右侧纵筋间距
        /// </summary>
        public double Raber2_Distance
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Level2_Distance);
            }
        }
        #region 底模倒角
        /// <summary>
        /// Chamfer widths of the mould, 0 unless ParameterIni finds the named instance parameters.
        /// IsFJ checks their sum and Compare checks each one within 0.001.
        /// </summary>
        public double UPDj1 { get; set;}
        public double UPDj2 { get; set; }
        public double UPDj3 { get; set; }
        public double UPDj4 { get; set; }
        public double DownDj1 { get; set; }
        public double DownDj2 { get; set; }
        public double DownDj3 { get; set; }
        public double DownDj4 { get; set; }
        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ban"></param>
        private void ParameterIni(Element ban)
        {
            // Precondition: ban must be a FamilyInstance, because the Symbol read on the cast
            // result needs a non-null instance.
            FamilyInstance fintance = ban as FamilyInstance;
            FamilySymbol fSymbo = fintance.Symbol;
            //前端定义的板，或者老数据
            Parameter UPDj1Para = ban.GetParameters("上倒角宽1").FirstOrDefault();
            if (UPDj1Para != null)
            {
                UPDj1 = UPDj1Para.AsDouble();
            }
            Parameter UPDj2Para = ban.GetParameters("上倒角宽2").FirstOrDefault();
            if (UPDj2Para != null)
            {
                UPDj2 = UPDj2Para.AsDouble();
            }
            Parameter UPDj3Para = ban.GetParameters("上倒角宽3").FirstOrDefault();
            if (UPDj3Para != null)
            {
                UPDj3 = UPDj3Para.AsDouble();
            }
            Parameter UPDj4Para = ban.GetParameters("上倒角宽4").FirstOrDefault();
            if (UPDj4Para != null)
            {
                UPDj4 = UPDj4Para.AsDouble();
            }
            Parameter DownDj1Para = ban.GetParameters("下倒角宽1").FirstOrDefault();
            if (DownDj1Para != null)
            {
                DownDj1 = DownDj1Para.AsDouble();
            }
            Parameter DownDj2Para = ban.GetParameters("下倒角宽2").FirstOrDefault();
            if (DownDj2Para != null)
            {
                DownDj2 = DownDj2Para.AsDouble();
            }
            Parameter DownDj3Para = ban.GetParameters("下倒角宽3").FirstOrDefault();
            if (DownDj3Para != null)
            {
                DownDj3 = DownDj3Para.AsDouble();
            }
            Parameter DownDj4Para = ban.GetParameters("下倒角宽4").FirstOrDefault();
            if (DownDj4Para != null)
            {
                DownDj4 = DownDj4Para.AsDouble();
            }
            // These per-corner cut extension lengths feed BoundHoleIni and Compare.
            Parameter ban_RebarCutExLength_RightTop_Used = ban.GetParameters("1#筋被切时伸出长度右上使用值").FirstOrDefault();
            if (ban_RebarCutExLength_RightTop_Used != null)
            {
                _rebarCutExLengthRT_1 = ban_RebarCutExLength_RightTop_Used.AsDouble();
            }
            Parameter ban_RebarCutExLength_LeftTop_Used = ban.GetParameters("1#筋被切时伸出长度左上使用值").FirstOrDefault();
            if (ban_RebarCutExLength_LeftTop_Used != null)
            {
                _rebarCutExLengthLT_1 = ban_RebarCutExLength_LeftTop_Used.AsDouble();
            }
            Parameter ban_RebarCutExLength_RightDown_Used = ban.GetParameters("1#筋被切时伸出长度右下使用值").FirstOrDefault();
            if (ban_RebarCutExLength_RightDown_Used != null)
            {
                _rebarCutExLengthRB_1 = ban_RebarCutExLength_RightDown_Used.AsDouble();
            }
            Parameter ban_RebarCutExLength_LeftDown_Used = ban.GetParameters("1#筋被切时伸出长度左下使用值").FirstOrDefault();
            if (ban_RebarCutExLength_LeftDown_Used != null)
            {
                _rebarCutExLengthLB_1 = ban_RebarCutExLength_LeftDown_Used.AsDouble();
            }
            Parameter ban_RebarCutExLength_RightTop2_Used = ban.GetParameters("2#筋被切时伸出长度右上使用值").FirstOrDefault();
            if (ban_RebarCutExLength_RightTop2_Used != null)
            {
                _rebarCutExLengthRT_2 = ban_RebarCutExLength_RightTop2_Used.AsDouble();
            }
            Parameter ban_RebarCutExLength_LeftTop2_Used = ban.GetParameters("2#筋被切时伸出长度左上使用值").FirstOrDefault();
            if (ban_RebarCutExLength_LeftTop2_Used != null)
            {
                _rebarCutExLengthLT_2 = ban_RebarCutExLength_LeftTop2_Used.AsDouble();
            }
            Parameter ban_RebarCutExLength_RightDown2_Used = ban.GetParameters("2#筋被切时伸出长度右下使用值").FirstOrDefault();
            if (ban_RebarCutExLength_RightDown2_Used != null)
            {
                _rebarCutExLengthRB_2 = ban_RebarCutExLength_RightDown2_Used.AsDouble();
            }
            Parameter ban_RebarCutExLength_LeftDown2_Used = ban.GetParameters("2#筋被切时伸出长度左下使用值").FirstOrDefault();
            if (ban_RebarCutExLength_LeftDown2_Used != null)
            {
                _rebarCutExLengthLB_2 = ban_RebarCutExLength_LeftDown2_Used.AsDouble();
            }
            // Per-corner cut modes read as integers. GetCutingLine treats 0 as cutting all four
            // hole edges, 2 as only the top and bottom edges, and 1 as only the left and right
            // edges.
            Parameter ban_BigHoleType_RT = ban.GetParameters("右上洞口是否需要切钢筋").FirstOrDefault();
            if (ban_BigHoleType_RT != null)
            {
                BigHoleTypeRT = ban_BigHoleType_RT.AsInteger();
            }
            Parameter ban_BigHoleType_RD = ban.GetParameters("右下洞口是否需要切钢筋").FirstOrDefault();
            if (ban_BigHoleType_RD != null)
            {
                BigHoleTypeRD = ban_BigHoleType_RD.AsInteger();
            }
            Parameter ban_BigHoleType_LT = ban.GetParameters("左上洞口是否需要切钢筋").FirstOrDefault();
            if (ban_BigHoleType_LT != null)
            {
                BigHoleTypeLT = ban_BigHoleType_LT.AsInteger();
            }
            Parameter ban_BigHoleType_LD = ban.GetParameters("左下洞口是否需要切钢筋").FirstOrDefault();
            if (ban_BigHoleType_LD != null)
            {
                BigHoleTypeLD = ban_BigHoleType_LD.AsInteger();
            }
            // Five pairs of big-hole extension lengths, unsuffixed and suffixed 1 to 4. They must
            // be read before GetBigHole, because SetRebarExpendL copies them into each hole.
            Parameter ban_CutExLength_Rebar1_BigHole = ban.GetParameters("1#筋被大洞切时伸出长度").FirstOrDefault();
            if (ban_CutExLength_Rebar1_BigHole != null)
            {
                _cutExLength_Rebar1_BigHole = ban_CutExLength_Rebar1_BigHole.AsDouble();
            }
            Parameter ban_CutExLength_Rebar1_BigHole1 = ban.GetParameters("1#筋被大洞切时伸出长度1").FirstOrDefault();
            if (ban_CutExLength_Rebar1_BigHole1 != null)
            {
                _cutExLength_Rebar1_BigHole1 = ban_CutExLength_Rebar1_BigHole1.AsDouble();
            }
            Parameter ban_CutExLength_Rebar1_BigHole2 = ban.GetParameters("1#筋被大洞切时伸出长度2").FirstOrDefault();
            if (ban_CutExLength_Rebar1_BigHole2 != null)
            {
                _cutExLength_Rebar1_BigHole2 = ban_CutExLength_Rebar1_BigHole2.AsDouble();
            }
            Parameter ban_CutExLength_Rebar1_BigHole3 = ban.GetParameters("1#筋被大洞切时伸出长度3").FirstOrDefault();
            if (ban_CutExLength_Rebar1_BigHole3 != null)
            {
                _cutExLength_Rebar1_BigHole3 = ban_CutExLength_Rebar1_BigHole3.AsDouble();
            }
            Parameter ban_CutExLength_Rebar1_BigHole4 = ban.GetParameters("1#筋被大洞切时伸出长度4").FirstOrDefault();
            if (ban_CutExLength_Rebar1_BigHole4 != null)
            {
                _cutExLength_Rebar1_BigHole4 = ban_CutExLength_Rebar1_BigHole4.AsDouble();
            }
            Parameter ban_CutExLength_Rebar2_BigHole = ban.GetParameters("2#筋被大洞切时伸出长度").FirstOrDefault();
            if (ban_CutExLength_Rebar2_BigHole != null)
            {
                _cutExLength_Rebar2_BigHole = ban_CutExLength_Rebar2_BigHole.AsDouble();
            }
            Parameter ban_CutExLength_Rebar2_BigHole1 = ban.GetParameters("2#筋被大洞切时伸出长度1").FirstOrDefault();
            if (ban_CutExLength_Rebar2_BigHole1 != null)
            {
                _cutExLength_Rebar2_BigHole1 = ban_CutExLength_Rebar2_BigHole1.AsDouble();
            }
            Parameter ban_CutExLength_Rebar2_BigHole2 = ban.GetParameters("2#筋被大洞切时伸出长度2").FirstOrDefault();
            if (ban_CutExLength_Rebar2_BigHole2 != null)
            {
                _cutExLength_Rebar2_BigHole2 = ban_CutExLength_Rebar2_BigHole2.AsDouble();
            }
            Parameter ban_CutExLength_Rebar2_BigHole3 = ban.GetParameters("2#筋被大洞切时伸出长度3").FirstOrDefault();
            if (ban_CutExLength_Rebar2_BigHole3 != null)
            {
                _cutExLength_Rebar2_BigHole3 = ban_CutExLength_Rebar2_BigHole3.AsDouble();
            }
            Parameter ban_CutExLength_Rebar2_BigHole4 = ban.GetParameters("2#筋被大洞切时伸出长度4").FirstOrDefault();
            if (ban_CutExLength_Rebar2_BigHole4 != null)
            {
                _cutExLength_Rebar2_BigHole4 = ban_CutExLength_Rebar2_BigHole4.AsDouble();
            }
            // Tries five hole slots in turn. Each call adds at most one BanHoleModel to _gjModel,
            // so the slab carries up to five holes from its parameters.
            GetBigHole(ban, 1);
            GetBigHole(ban, 2);
            GetBigHole(ban, 3);
            GetBigHole(ban, 4);
            GetBigHole(ban,5);
        }

        /// <summary>
        /// Maps the suffix "" or "1" to "4" to the matching pair of extension fields. Any other
        /// string leaves both ref values as the caller passed them, which GetBigHole sets to 0.
        /// </summary>
        private void SetRebarExpendL( string sindex,ref double rebarl,ref double rebar2)
        {
            if (sindex == "")
            {
                rebarl = _cutExLength_Rebar1_BigHole;
                rebar2 = _cutExLength_Rebar2_BigHole;
            }
            else if (sindex == "1")
            {
                rebarl = _cutExLength_Rebar1_BigHole1;
                rebar2 = _cutExLength_Rebar2_BigHole1;
            }
            else if (sindex == "2")
            {
                rebarl = _cutExLength_Rebar1_BigHole2;
                rebar2 = _cutExLength_Rebar2_BigHole2;
            }
            else if (sindex == "3")
            {
                rebarl = _cutExLength_Rebar1_BigHole3;
                rebar2 = _cutExLength_Rebar2_BigHole3;
            }
            else if (sindex == "4")
            {
                rebarl = _cutExLength_Rebar1_BigHole4;
                rebar2 = _cutExLength_Rebar2_BigHole4;
            }
        }
        /// <summary>
        /// Builds one hole from instance parameters, with index counting from 1. Without a schema
        /// entry, the parameter suffix and the extension suffix are both "" for index 1 and index-1
        /// otherwise, so index 3 uses "2".
        /// </summary>
        private void GetBigHole(Element ban, int index)
        {
            //第几个板洞1开始
            double lr1 = 0;//矩形 1.2#筋的伸出距离
            double lr2 = 0;//矩形 2.2#筋的伸出距离
            string ss1 = "洞口横向位置";
            string ss2 = "洞口竖向位置";
            string ss3 = "大洞宽度";
            string ss4 = "大洞高度";
            // A schema value, when present, overrides those suffixes with a two-digit code.
            // int.Parse throws FormatException if the stored text is not an integer.
            string bancir = RevitExpand.ReadSchemaPFromElement(ban, "Hole" + index);
            bool iscircle = false;
            //带没有填洞的序号
            string sindex = index == 1 ? "" : (index - 1).ToString();
            string ssindex = sindex;
            if (!string.IsNullOrEmpty(bancir))
            {
                int ss = int.Parse(bancir);
                // The tens digit selects the parameter slot and the units digit selects the
                // extension slot. A tens digit above 5 marks a circular hole and is reduced by 5.
                // Code 72 gives a circle with sindex "1" and ssindex "1". Code 31 gives a
                // rectangle with sindex "2" and ssindex "".
                int s1 = ss / 10;
                int s2 = ss % 10;
                if (s1 > 5)
                {
                    iscircle = true;
                    ss1 = "板圆洞横向位置";
                    ss2 = "板圆洞竖向位置";
                    ss3 = "板圆洞直径";
                    ss4 = "板圆洞直径";
                    s1 = s1 - 5;
                }
                sindex = s1 == 1 ? "" : (s1 - 1).ToString();
                ssindex = s2 == 1 ? "" : (s2 - 1).ToString();
            }
            //大洞切钢筋伸出长度设置
            SetRebarExpendL(ssindex,ref lr1, ref lr2);
            // Rectangular hole parameter names carry the extra leading prefix. For circular holes
            // both the width and the height come from the same diameter parameter.
            string ParameterXPosition = "板" + ss1 + sindex;
            string ParameterYPosition = "板" + ss2 + sindex;
            string ParameterWidth = "板" + ss3 + sindex;
            string ParameterHeight = "板" + ss4 + sindex;

            if (iscircle)
            {
                ParameterXPosition = ss1 + sindex;
                ParameterYPosition = ss2 + sindex;
                ParameterWidth = ss3 + sindex;
                ParameterHeight = ss4 + sindex;
            }

            double xposition = 0;//板洞定位相对扳定位横向距离

            double yposition = 0;//板洞定位相对扳定位竖向距离

            double width = 0;//板洞
            double height = 0;//板洞
            //能区分矩形和圆形
            Parameter banXParameter = ban.GetParameters(ParameterXPosition).FirstOrDefault();
            if (banXParameter != null)
            {
                xposition = banXParameter.AsDouble();
            }
            Parameter banYParameter = ban.GetParameters(ParameterYPosition).FirstOrDefault();
            if (banYParameter != null)
            {
                yposition = banYParameter.AsDouble();
            }
            Parameter banWParameter = ban.GetParameters(ParameterWidth).FirstOrDefault();
            if (banWParameter != null)
            {
                width = banWParameter.AsDouble();
            }
            Parameter banHParameter = ban.GetParameters(ParameterHeight).FirstOrDefault();
            if (banHParameter != null)
            {
                height = banHParameter.AsDouble();
            }
            // Width and height default to 0, so this block also runs when no parameter is found. A
            // negative value read from a parameter skips the hole entirely.
            if (width >= 0 && height >= 0)
            {
                // The hole's reference point is BasePt moved by the X position along VecX and the
                // Y position along VecY, and it is built in Center mode there.
                XYZ location = BasePt + VecX * xposition + VecY * yposition;
                BanHoleModel banhole = new BanHoleModel(this, width, height, BHoleLocationMode.Center, location);
                // If the hole's bound overlaps the slab's XYBound in exactly four points,
                // ReturnNewBound replaces it with a hole sized to that overlap. Otherwise the
                // original hole is kept.
                if (banhole.HoleBound != null)
                {
                    BanHoleModel newlocation = ReturnNewBound(banhole.HoleBound, XYBound);
                    if (newlocation != null)
                        banhole = newlocation;
                }
                // The 1# and 2# extensions come from the slot chosen earlier. The truss and 3# cut
                // lengths are fixed at -50 mm and -15 mm, converted to feet.
                banhole.CutExlength_Rebar1 = lr1;
                banhole.CutExlength_Rebar2 = lr2;
                banhole.CutExlength_HJ = RoutineMathod.MMToFeet(-50);
                banhole.CutExlength_Rebar3 = RoutineMathod.MMToFeet(-15);
                //小洞
                ss1 = "洞口横向位置";
                ss2 = "洞口竖向位置";
                ss3 = "大洞宽度";
                ss4 = "大洞高度";
                ss1 = ss1.Replace("洞口", "大洞");
                ss2 = ss2.Replace("洞口", "大洞");
                ParameterXPosition = ss1 + ssindex;
                ParameterYPosition = ss2 + ssindex;
                ParameterWidth = ss3 + ssindex;
                ParameterHeight = ss4 + ssindex;
                banXParameter = ban.GetParameters(ParameterXPosition).FirstOrDefault();
                if (banXParameter != null)
                {
                    xposition = banXParameter.AsDouble();
                }
                banYParameter = ban.GetParameters(ParameterYPosition).FirstOrDefault();
                if (banYParameter != null)
                {
                    yposition = banYParameter.AsDouble();
                }
                banWParameter = ban.GetParameters(ParameterWidth).FirstOrDefault();
                if (banWParameter != null)
                {
                    width = banWParameter.AsDouble();
                }
                banHParameter = ban.GetParameters(ParameterHeight).FirstOrDefault();
                if (banHParameter != null)
                {
                    height = banHParameter.AsDouble();
                }
                //矩形大洞
                if (height > 0 && width > 0)
                {
                    location = BasePt + VecX * xposition + VecY * yposition;
                    XYZ pp1 = location + VecY * height;
                    XYZ pp2 = pp1 + VecX * width;
                    XYZ pp3 = pp2 - VecY * height;
                    banhole.RebarHole = new Bound(pp1, location, pp2, pp3);
                    // Location is only filled in when the hole model has none, so a location set
                    // by the constructor or by the clipped replacement is kept.
                    if (banhole.Location == null)
                    {
                        banhole.Location = location;
                    }
                }
                banhole.IsCircle = iscircle;
                // A hole is kept only if it has a display bound or a rebar cut rectangle. A 0×0
                // hole with neither is dropped.
                if (banhole.HoleBound != null || banhole.RebarHole!=null)
                {
                    _gjModel.Add(banhole);
                }
            }

        }

        /// <summary>
        /// 返回新的板边界
        /// </summary>
        /// <param name="holeBound"></param>
        /// <param name="banBound"></param>
        /// <returns></returns>
        private BanHoleModel ReturnNewBound(Bound holeBound, Bound banBound)
        {
            // Collects the intersection points of the slab and hole outlines. If any exist, it
            // also adds the hole corners inside the slab and the slab corners inside the hole, all
            // flattened to Z = 0.
            List<XYZ> cc = banBound.GetProfile().CurArrInsertCurArrXYZs(holeBound.GetProfile());
            if (cc.Count > 0)
            {
                foreach (XYZ p in holeBound.GetVertexs())
                {
                    if (GemotryXYAssits.PointLocationByProfile(p, banBound.GetProfile(), false))
                    {
                        cc.Add(new XYZ(p.X, p.Y, 0));
                    }
                }
                foreach (XYZ p in banBound.GetVertexs())
                {
                    if (GemotryXYAssits.PointLocationByProfile(p, holeBound.GetProfile(), false))
                    {
                        cc.Add(new XYZ(p.X, p.Y, 0));
                    }
                }
            }
            // Only an overlap with exactly four points is treated as a rectangle. Any other count
            // returns null and leaves the caller's hole unchanged.
            if (cc.Count == 4)
            {
                // p2 ends up as the overlap point farthest from the hole's flattened LB corner and
                // p3 as the nearest one, so p3 to p2 spans the overlap diagonally.
                XYZ p1 = new XYZ(holeBound.LBpoint.X, holeBound.LBpoint.Y, 0);
                XYZ p2 = cc[0];
                XYZ p3 = cc[0];
                foreach (XYZ pt in cc)
                {
                    double p1p2 = p1.DistanceTo(p2);
                    double p1p3 = p1.DistanceTo(p3);
                    double p1p = p1.DistanceTo(pt);
                    if (p1p > p1p2)
                    {
                        p2 = pt;
                    }
                    if (p1p < p1p3)
                    {
                        p3 = pt;
                    }
                }
                XYZ v = p2 - p3;
                v.Normalize();
                // The diagonal is split into its part along VecX and its part across it. A 3-by-4
                // diagonal along VecX = (1,0) has length 5, and cos and sin of its angle give a
                // width of 3 and a height of 4.
                double angle = v.AngleTo(VecX);
                double tl = v.GetLength() * Math.Cos(angle);
                double ttl = v.GetLength() * Math.Sin(angle);
                // The replacement hole is placed at p3, at the base point's elevation, in Center
                // mode.
                return new BanHoleModel(this, tl, ttl, BHoleLocationMode.Center, new XYZ(p3.X, p3.Y, BasePt.Z));
            }
            return null;
        }
        /// <summary>
        /// Backing field for RoughFace. It holds the enum's default until set, and IsFJ treats any
        /// value other than NotSetRoughFace as a special feature.
        /// </summary>
        BeePC_BaseModel.Enum.RoughFaceLocation m_RoughFace;
        /// <summary>
        /// 板表面粗糙面方向
        /// </summary>
        public BeePC_BaseModel.Enum.RoughFaceLocation RoughFace
        {
            get { return m_RoughFace; }
            set { m_RoughFace = value; }
        }
        /// <summary>
        /// 检查空心板的弯点横向钢筋间距
        /// </summary>
        /// <returns></returns>
        public bool CheckDistanceA2(int index1, int index2)
        {
            // True when the two 2# end points lie one Level2 spacing apart within 0.001 model
            // units. For a 0.6562 spacing, a gap of 0.6565 passes. Both indexes must be valid for
            // A2EndPts.
            if (Math.Abs(this.A2EndPts[index1].DistanceTo(A2EndPts[index2]) - this.Raber2_Distance) < 0.001)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 板参数类型
        /// </summary>
        public BeePC_Model.ParamModel.FloorFamilySymbolEnt FloorFamilySymbol
        {
            // Returns the same object as FloorFamiliySymbol.
            get { return _floorFamilySymbol; }
        }
        /// <summary>
        /// 第一排反檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceLeft1
        {
            get
            {
                // The six left and six right truss row distances are symbol millimetres, converted
                // to feet on every read.
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Left1);
            }
        }
        /// <summary>
        /// 第二排反檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceLeft2
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Left2);
            }
        }
        /// <summary>
        /// 第三排反檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceLeft3
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Left3);
            }
        }
        /// <summary>
        /// 第四排反檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceLeft4
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Left4);
            }
        }
        /// <summary>
        /// 第五排反檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceLeft5
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Left5);
            }
        }
        /// <summary>
        /// 第六排反檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceLeft6
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Left6);
            }
        }
        /// <summary>
        /// 第一排正檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceRight1
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Right1);
            }
        }
        /// <summary>
        /// 第二排正檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceRight2
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Right2);
            }
        }
        /// <summary>
        /// 第三排正檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceRight3
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Right3);
            }
        }
        /// <summary>
        /// 第四排正檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceRight4
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Right4);
            }
        }
        /// <summary>
        /// 第五排正檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceRight5
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Right5);
            }
        }
        /// <summary>
        /// 第六排正檐横筋距板边线距离
        /// </summary>
        public double TrussDistanceRight6
        {
            get
            {
                return RoutineMathod.MMToFeet(_floorFamilySymbol.Truss_Distance_Right6);
            }
        }
        /// <summary>
        /// 是否与异型构件想交
        /// </summary>
        public bool IsFJ
        {
            get
            {
                // True if the slab has any subsidiary part, any hole, a set rough face, or chamfer
                // widths summing above zero. Both lists are built fresh on each read.
                if (FsGj.Count() > 0 || BanHoles.Count > 0 || RoughFace != BeePC_BaseModel.Enum.RoughFaceLocation.NotSetRoughFace||
                    UPDj1 + UPDj2 + UPDj3 + UPDj4+DownDj1 + DownDj2 + DownDj3 + DownDj4 > 0)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// 构件名字
        /// </summary>
        public string GjName
        {
            // Exposes the inherited GJName under the interface's property name.
            get { return GJName; }
        }
        /// <summary>
        /// 板子图元
        /// </summary>
        public ElementId PCEleId
        {
            get { return BanId; }
        }
        /// <summary>
        /// 板子序列
        /// </summary>
        public int Index
        {
            get
            {
                // Reads and writes the inherited index field directly.
                return index;
            }
            set
            {
                index = value;
            }
        }
        /// <summary>
        /// 补插板筋根数
        /// </summary>
        public int MJCount
        {
            get
            {
                return _floorFamilySymbol.PointCount;
            }
        }
        /// <summary>
        /// 点支撑类型
        /// </summary>
        public int DDType
        {
            get
            {
                return _floorFamilySymbol.Point_Type;
            }
        }
        /// <summary>
        /// 板只有一组点支撑，第二组为 0
        /// </summary>
        public int DDType1 => 0;
        /// <summary>
        /// Always 0 as well, matching DDType1.
        /// </summary>
        public int MJCount1 => 0;

        /// <summary>
        /// Read-only views of the per-corner cut extensions loaded in ParameterIni.
        /// </summary>
        public double RebarCutExLengthLT_1
        {
            get
            {
                return _rebarCutExLengthLT_1;
            }
        }
        public double RebarCutExLengthLB_1
        {
            get
            {
                return _rebarCutExLengthLB_1;
            }
        }
        public double RebarCutExLengthRT_1
        {
            get
            {
                return _rebarCutExLengthRT_1;
            }
        }
        public double RebarCutExLengthRB_1
        {
            get
            {
                return _rebarCutExLengthRB_1;
            }
        }
        public double RebarCutExLengthLT_2
        {
            get
            {
                return _rebarCutExLengthLT_2;
            }
        }
        public double RebarCutExLengthLB_2
        {
            get
            {
                return _rebarCutExLengthLB_2;
            }
        }
        public double RebarCutExLengthRT_2
        {
            get
            {
                return _rebarCutExLengthRT_2;
            }
        }
        public double RebarCutExLengthRB_2
        {
            get
            {
                return _rebarCutExLengthRB_2;
            }
        }
        /// <summary>
        /// Set only by ParameterIni and 0 when the parameter is missing, which GetCutingLine treats
        /// as cutting all four hole edges.
        /// </summary>
        public int BigHoleTypeLT { get;private set; }
        public int BigHoleTypeLD { get; private set; }
        public int BigHoleTypeRT { get; private set; }
        public int BigHoleTypeRD { get; private set; }
        /// <summary>
        /// Only the unsuffixed and the "1" big-hole extensions are exposed. The other slots are
        /// reachable only through GetBigHole.
        /// </summary>
        public double CutExlength_Rebar1_BigHole
        {
            get
            {
                return _cutExLength_Rebar1_BigHole;
            }
        }
        public double CutExlength_Rebar1_BigHole1
        {
            get
            {
                return _cutExLength_Rebar1_BigHole1;
            }
        }
        public double CutExlength_Rebar2_BigHole
        {
            get
            {
                return _cutExLength_Rebar2_BigHole;
            }
        }
        public double CutExlength_Rebar2_BigHole1
        {
            get
            {
                return _cutExLength_Rebar2_BigHole1;
            }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// The base constructor gets the instance cast to FamilyInstance, FMode.Default and the
        /// symbol. _gjModel is created before ParameterIni because GetBigHole adds holes to it, and
        /// DataIni runs first so the base point is already lowered.
        /// </summary>
        public BanDataModel(Element ban,BeePC_Model.ParamModel.FloorFamilySymbolEnt floorFSymbol)
            :base((ban as FamilyInstance),FMode.Default,floorFSymbol)
        {
            _gjModel = new List<GJModel>();
            FamilyInstance instance = ban as FamilyInstance;
            _ban = instance;
            _floorFamilySymbol = floorFSymbol;
            DataIni(ban);
            ParameterIni(ban);//修改板的参数
        }
        /// <summary>
        /// 获取板属性
        /// </summary>
        /// <param name="ban"></param>
        private void DataIni(Element ban)
        {
            // Width runs along VecY from the cube's Y length and Length runs along VecX from its X
            // length. Height is the YZThickness, all converted from millimetres.
            _dwidth = RoutineMathod.MMToFeet(_floorFamilySymbol.Cube.YLength_End);
            _dlength = RoutineMathod.MMToFeet(_floorFamilySymbol.Cube.XLength_End);
            _dheight = RoutineMathod.MMToFeet(_floorFamilySymbol.YZThickness);
            // Lowers the base point by DHThickness. A 60 mm value drops Z by about 0.197 ft, and
            // all corners, the bound and the box below inherit the lowered Z.
            _basePt = new XYZ(_basePt.X, _basePt.Y, _basePt.Z - RoutineMathod.MMToFeet(_floorFamilySymbol.DHThickness));
            // The corners come from the base point plus Width·VecY and Length·VecX. For 3000 by
            // 1200 mm, the top-right corner sits 3000 mm along VecX and 1200 mm along VecY from
            // the base.
            XYZ tr = _basePt + _vecY * Width + _vecX * Length;//右上角坐标
            XYZ br = _basePt + _vecX * Length;//右下角坐标
            XYZ tl = _basePt + _vecY * Width;//左上角坐标
            LeftTopPoint= tl;
            art = new Bound(tl, _basePt, tr, br);//定义板边界对象
            CenLine = Line.CreateBound(_basePt, tr);//对角线
            CenterP = (tl + _basePt + tr + br) / 4;//中心
           
            // The box bottom lies one Height below the lowered base-point plane, and the box
            // extends Height upward from it.
            XYZ basic = new XYZ(0, 0, -Height);
            _boundBox = new ModelBoundBox(_basePt + basic, br + basic, tr + basic, tl + basic, Height);//构建的板三维范围
        }
        #region 带定位打印的参数
        public double PmParameterH
        {
            get
            {
                XYZ boundLeftTop = BanBoundBox.TLDPt;
                XYZ boundRightTop = BanBoundBox.TRDPt;
             
                    // Takes the truss at index Count/2 - 1, which is the second of four. With
                    // fewer than two trusses the index is negative and the read throws, and a null
                    // HjRebar throws as well.
                    int a = HjRebar.Count / 2 - 1;
                    XYZ p = (HjRebar[a].RaberSp + HjRebar[a].RaberEp) / 2;//相应的横筋中心点，因为偏移可能会向上超出板边
                    p = new XYZ(p.X, p.Y, 0);
                    double p_distance = GemotryXYAssits.ReturnDistanceToPt(GemotryXYAssits.CreateZZeroLine(boundLeftTop, boundRightTop), p);

                    for (int i = 0; i < A2StartPts.Count; i++)
                    {
                        // If any 2# bar lies 300 mm, within one A2D, from that midpoint, the
                        // distance is pushed by half the 2# spacing. Only the first such bar
                        // counts.
                        if (Math.Abs(GemotryXYAssits.ReturnDistanceToPt(GemotryXYAssits.CreateZZeroLine(A2StartPts[i], A2EndPts[i]), p) - RoutineMathod.MMToFeet(300.0)) <= A2D)
                        {
                            p_distance += 0.5 * Raber2_Distance;//首排非筋距离首排筋有横筋
                            break;
                        }
                    }

                
                // Turns the distance into a ratio of Width after removing BoxDep. A distance of 2
                // ft with BoxDep 0.984 ft and Width 4 ft gives 0.254.
                return (p_distance - this.BoxDep) / Width;
            }
        }

        public double PmParameterV
        {
            get
            {
                XYZ boundTopRight = BanBoundBox.TRDPt;
                XYZ boundTopLeft = BanBoundBox.TRUPt;

               
                    // Takes the 1# bar at index Count/2 - 1 and measures from its flattened
                    // midpoint to the line through the box's TRDPt and TRUPt.
                    int a = A1EndPts.Count / 2 - 1;
                    XYZ p = (A1EndPts[a] + A1StartPts[a]) / 2;
                    p = new XYZ(p.X, p.Y, 0);

                    double p_distance = GemotryXYAssits.ReturnDistanceToPt(GemotryXYAssits.CreateZZeroLine(boundTopRight, boundTopLeft), p);
                    for (int i = 0; i < A1StartPts.Count; i++)
                    {
                        // A 1# bar lying one A1Distance from that midpoint, within one A1D, adds
                        // 0.35 of the spacing. Only the first such bar counts, and the result is
                        // divided by Length.
                        if (Math.Abs(GemotryXYAssits.ReturnDistanceToPt(GemotryXYAssits.CreateZZeroLine(A1StartPts[i], A1EndPts[i]), p) - A1Distance) <= A1D)
                        {
                            p_distance += 0.35 * A1Distance;//首排非筋距离首排筋有横筋
                            break;
                        }
                    }
                

                return (p_distance - BoxDep) / Length;
            }
        }
        #endregion
        #endregion
        #region 板子辅助钢筋
       
        /// <summary>
        /// 获取横向辅助钢筋
        /// </summary>
        /// <param name="dir">0:纵向钢筋,1:横向钢筋</param>
        /// <returns></returns>
        public List<FsHjRebarModel> GetTruss(int dir)
        {
            // Returns the truss-type subsidiary parts that run along ±VecX when dir is 0, or along
            // ±VecY for any other dir. Every such part must be an FsHjRebarModel, since RebarVec
            // is read from the cast result.
            List<BeePC_Model.PCDataModel.GjDataModel.FsHjRebarModel> hj = new List<FsHjRebarModel>();
            List<FSGjDataModel> fs = FsGj.FindAll(x => x.GJType == GJTypeEume.SubsidiaryRebar_HengJin);
            if (fs != null)
            {
                XYZ vec = XYZ.BasisX;
                if (dir == 0)
                {
                    vec = VecX;
                }
                else
                {
                    vec = VecY;
                }
                foreach (var f in fs)
                {
                    BeePC_Model.PCDataModel.GjDataModel.FsHjRebarModel fhj = f as BeePC_Model.PCDataModel.GjDataModel.FsHjRebarModel;
                    if (fhj.RebarVec.IsAlmostEqualTo(vec) || fhj.RebarVec.IsAlmostEqualTo(-vec))
                    {
                        hj.Add(fhj);
                    }
                }
            }
            return hj;
        }
        /// <summary>
        /// 辅助钢筋
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public List<FsRebarModel> GetFsRebar(int dir)
        {
            List<FsRebarModel> lsRebars = new List<FsRebarModel>();
            // Works like GetTruss, for the two other subsidiary rebar types. Each one must be an
            // FsRebarModel.
            List<FSGjDataModel> fs = FsGj.FindAll(x => x.GJType == GJTypeEume.SubsidiaryRebar_ChouJin||
                x.GJType== GJTypeEume.SubsidiaryRebar_FuJin);
            if (fs != null)
            {
                XYZ vec = XYZ.BasisX;
                if (dir == 0)
                {
                    vec = VecX;
                }
                else
                {
                    vec = VecY;
                }
                foreach (var f in fs)
                {
                    BeePC_Model.PCDataModel.GjDataModel.FsRebarModel fhj = f as BeePC_Model.PCDataModel.GjDataModel.FsRebarModel;
                    if (fhj.RebarVec.IsAlmostEqualTo(vec) || fhj.RebarVec.IsAlmostEqualTo(-vec))
                    {
                        lsRebars.Add(fhj);
                    }
                }
            }
            return lsRebars;
        }
        public bool IsVTruss
        {
            get
            {
                // True as soon as any truss-type subsidiary part runs along ±VecY, as tested by
                // checkHaveVHj.
                List<FSGjDataModel> fs = FsGj.FindAll(x => x.GJType == GJTypeEume.SubsidiaryRebar_HengJin);
                if (fs != null)
                {
                    List<FSGjDataModel> fsy = fs.FindAll(x => checkHaveVHj(x as FsHjRebarModel)).ToList();
                    if (fsy != null && fsy.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private bool checkHaveVHj(FsHjRebarModel hjrebar)
        {
            if (hjrebar.RebarVec.IsAlmostEqualTo(VecY) || hjrebar.RebarVec.IsAlmostEqualTo(-VecY))
            {
                return true;
            }
            return false;
        }
        #endregion



        #region  判断是否与钢筋相交
        /// <summary>
        /// 
        /// </summary>
        /// <param name="banholes"></param>
        public void BoundHoleIni(List<BanHoleModel> banholes)
        {
            // Copies the matching corner's 1# and 2# extensions onto each corner hole and sets its
            // truss extension to 0. Other modes, such as Center, keep their values. Every hole is
            // appended to _gjModel, so a second call with the same list adds duplicates.
            foreach (BanHoleModel banHoleb in banholes)
            {
                switch (banHoleb.HoleLMode)
                {
                    case BHoleLocationMode.LT:
                        banHoleb.CutExlength_Rebar1 = _rebarCutExLengthLT_1;
                        banHoleb.CutExlength_Rebar2 = _rebarCutExLengthLT_2;
                        banHoleb.CutExlength_HJ = 0;
                        break;
                    case BHoleLocationMode.RT:
                        banHoleb.CutExlength_Rebar1 = _rebarCutExLengthRT_1;
                        banHoleb.CutExlength_Rebar2 = _rebarCutExLengthRT_2;
                        banHoleb.CutExlength_HJ = 0;
                        break;
                    case BHoleLocationMode.LB:
                        banHoleb.CutExlength_Rebar1 = _rebarCutExLengthLB_1;
                        banHoleb.CutExlength_Rebar2 = _rebarCutExLengthLB_2;
                        banHoleb.CutExlength_HJ = 0;
                        break;
                    case BHoleLocationMode.RB:
                        banHoleb.CutExlength_Rebar1 = _rebarCutExLengthRB_1;
                        banHoleb.CutExlength_Rebar2 = _rebarCutExLengthRB_2;
                        banHoleb.CutExlength_HJ = 0;
                        break;
                    default:
                        break;
                }
                _gjModel.Add(banHoleb);
            }
        }
        /// <summary>
        /// 侧面贯穿洞口 板子钢筋在空洞长度
        /// </summary>
        private double SideHoleRebarExpendLength(double rebarLength, BanHoleModel bigHolde, int rebarMode)
        {
            // Checks the 1# bars, or the 2# bars when rebarMode is 2, against the hole's top and
            // bottom edges (1#) or left and right edges (2#). HoleBound must be non-null.
            List<XYZ> StPTs = A1StartPts;
            List<XYZ> EdPts = A1EndPts;
            if (rebarMode == 2)
            {
                StPTs = A2StartPts;
                EdPts = A2EndPts;
            }
            for (int i = 0; i < StPTs.Count; i++)
            {
                XYZ pointEnd = StPTs[i];
                pointEnd = new XYZ(pointEnd.X, pointEnd.Y, 0);
                XYZ pointStart = EdPts[i];
                pointStart = new XYZ(pointStart.X, pointStart.Y, 0);
                Line rebarLine = Line.CreateBound(pointEnd, pointStart);
                Line lineLT = GemotryXYAssits.CreateZZeroLine(bigHolde.HoleBound.LTpoint, bigHolde.HoleBound.RTpoint);

                Line lineLB = GemotryXYAssits.CreateZZeroLine(bigHolde.HoleBound.LBpoint, bigHolde.HoleBound.RBpoint);

                if (rebarMode == 2)
                {
                    lineLT = GemotryXYAssits.CreateZZeroLine(bigHolde.HoleBound.LTpoint, bigHolde.HoleBound.LBpoint);

                    lineLB = GemotryXYAssits.CreateZZeroLine(bigHolde.HoleBound.RTpoint, bigHolde.HoleBound.RBpoint);
                }
                XYZ xyzLT = lineLT.Intersect_BeePC(rebarLine);
                XYZ xyzLB = lineLB.Intersect_BeePC(rebarLine);

                // A length is measured only when exactly one of the two edges hits the flattened
                // bar. It is the distance from that edge to the bar point on the opposite list,
                // and 0 otherwise.
                double length = 0;
                if (xyzLT == null && xyzLB != null)
                {
                    length = GemotryXYAssits.ReturnDistanceToPt(lineLB, pointStart);
                }
                else if (xyzLB == null && xyzLT != null)
                {
                    length = GemotryXYAssits.ReturnDistanceToPt(lineLT, pointEnd);
                }
                //length=0代表没有相交
                if (length < Math.Abs(rebarLength) && length != 0)
                {
                    rebarLength = length;
                }
            }
            return rebarLength;
        }
        #endregion

        #region 修改板钢筋
        /// <summary>
        /// 角度旋转矩阵
        /// </summary>
        /// <param name="vec"></param>
        /// <returns></returns>
        XYZ Rote(XYZ vec)
        {
            // Rotates about Z through the slab's base point by _angle. OfVector applies only the
            // rotational part, so the direction turns but is not moved.
            Transform rotation = Transform.CreateRotationAtPoint(XYZ.BasisZ, _angle, _basePt);
            return rotation.OfVector(vec);
        }
        public XYZ PRote(XYZ vec)
        {
            return Rote(vec);
        }
        /// <summary>
        /// 比较两个板子是否能合并
        /// </summary>
        /// <param name="cModel"></param>
        /// <returns></returns>
        public bool Compare(BanDataModel cModel)
        {
            bool istrue = true;
            
                            // Two slabs can merge only if their symbols match by key values. Then
                            // come the chamfer widths within 0.001, the rough face, the holes and
                            // the subsidiary parts, in that order.
                            if (FloorFamiliySymbol.IsSimilarTo_FamilySymbol(cModel.FloorFamiliySymbol.GetKeyValues_FamilySymbol()))//板钢筋属性是否相同
                            {
                                if (Math.Abs(UPDj1 - cModel.UPDj1) > 0.001 || Math.Abs(UPDj2 - cModel.UPDj2) > 0.001 || Math.Abs(UPDj3 - cModel.UPDj3) > 0.001 || Math.Abs(UPDj4 - cModel.UPDj4) > 0.001 ||
                        Math.Abs(DownDj1 - cModel.DownDj1) > 0.001 || Math.Abs(DownDj2 - cModel.DownDj2) > 0.001 || Math.Abs(DownDj3 - cModel.DownDj3) > 0.001 || Math.Abs(DownDj4 - cModel.DownDj4) > 0.001)//表面弯点复检倒角是否相同
                                {
                                    istrue = false;
                                }
                                else
                                {
                                    istrue = true;
                                }

                                if (RoughFace == cModel.RoughFace && istrue)//表面是否一致
                                {
                                    istrue = true;
                                }
                                else
                                {
                                    istrue = false;
                                }

                                // Both hole lists must be non-null and have the same count,
                                // otherwise the result is false at once.
                                if (BanHoles != null && cModel.BanHoles != null && istrue)//是否有洞口
                                {
                                    if (BanHoles.Count() == cModel.BanHoles.Count())
                                    {
                                        foreach (BanHoleModel hole in BanHoles)
                                        {
                                            // Each hole is paired with the first hole of the other
                                            // slab in the same location mode. Corner holes must
                                            // also match in width and height within 0.00328.
                                            BanHoleModel chole = cModel.BanHoles.FirstOrDefault(x => x.HoleLMode == hole.HoleLMode);
                                            if (chole != null)
                                            {
                                                if (chole.HoleLMode != BHoleLocationMode.Center)
                                                {
                                                    if (!hole.HoleWidth.IsAlmostEqualTo(chole.HoleWidth, 0.00328) || !hole.HoleHeight.IsAlmostEqualTo(chole.HoleHeight, 0.00328))//大洞尺寸
                                                    {
                                                        istrue = false;
                                                        break;
                                                    }
                                                }

                                                if (chole.HoleLMode == BHoleLocationMode.LB)
                                                {
                                                    // Corner cut extensions for that corner must be
                                                    // exactly equal for both bar types. Any difference
                                                    // at all fails the comparison.
                                                    if (Math.Abs(_rebarCutExLengthLB_1 - cModel._rebarCutExLengthLB_1) > 0 || Math.Abs(_rebarCutExLengthLB_2 - cModel._rebarCutExLengthLB_2) > 0)//1，2烙弯点
                                                    {
                                                        istrue = false;
                                                        break;
                                                    }
                                                }
                                                else if (chole.HoleLMode == BHoleLocationMode.RB)
                                                {
                                                    if (Math.Abs(_rebarCutExLengthRB_1 - cModel._rebarCutExLengthRB_1) > 0 || Math.Abs(_rebarCutExLengthRB_2 - cModel._rebarCutExLengthRB_2) > 0)//1，2烙弯点
                                                    {
                                                        istrue = false;
                                                        break;
                                                    }
                                                }
                                                else if (chole.HoleLMode == BHoleLocationMode.RT)
                                                {
                                                    if (Math.Abs(_rebarCutExLengthRT_1 - cModel._rebarCutExLengthRT_1) > 0 || Math.Abs(_rebarCutExLengthRT_2 - cModel._rebarCutExLengthRT_2) > 0)
                                                    {
                                                        istrue = false;
                                                        break;
                                                    }
                                                }
                                                else if (chole.HoleLMode == BHoleLocationMode.LT)
                                                {
                                                    if (Math.Abs(_rebarCutExLengthLT_1 - cModel._rebarCutExLengthLT_1) > 0 || Math.Abs(_rebarCutExLengthLT_2 - cModel._rebarCutExLengthLT_2) > 0)
                                                    {
                                                        istrue = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                istrue = false;
                                                break;
                                            }
                                        }
                                        if (istrue)//板洞洞口
                                        {
                                            // Centre holes are compared by count, then each of
                                            // this slab's centre holes looks for a partner with
                                            // the same distance and in-plane angle from its own
                                            // base point, and the same size.
                                            List<BanHoleModel> CenterBanHoles = BanHoles.FindAll(x => x.HoleLMode == BHoleLocationMode.Center);
                                            List<BanHoleModel> cCenterBanHoles = cModel.BanHoles.FindAll(x => x.HoleLMode == BHoleLocationMode.Center);
                                            if (CenterBanHoles.Count == cCenterBanHoles.Count)
                                            {
                                                foreach (BanHoleModel hole in CenterBanHoles)
                                                {
                                                    istrue = false;
                                                    XYZ vec = hole.Location - this.BasePt;
                                                    // The angle is measured from each slab's own VecX
                                                    // about Z, so two slabs rotated differently still
                                                    // match. A hole 1 ft along VecX gives angle 0 in
                                                    // both.
                                                    double angle = vec.AngleOnPlaneTo(VecX, XYZ.BasisZ);

                                                    foreach (BanHoleModel chole in cCenterBanHoles)
                                                    {
                                                        XYZ cvec = chole.Location - cModel.BasePt;
                                                        double cangle = cvec.AngleOnPlaneTo(cModel.VecX, XYZ.BasisZ);
                                                        if (Math.Abs(cvec.GetLength() - vec.GetLength()) < 0.001 && angle.IsAlmostEqualTo(cangle, 0.00328) && Math.Abs(hole.HoleHeight - chole.HoleHeight) < 0.001 && Math.Abs(hole.HoleWidth - chole.HoleWidth) < 0.001)
                                                        {
                                                            istrue = true;
                                                            break;
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                istrue = false;
                                            }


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
                                // Each of the other slab's subsidiary parts must find a Compare
                                // match among this slab's parts. One of this slab's parts may
                                // serve as the match for several of them, and with none on either
                                // side the hole result decides.
                                if (FsGj.Count() == cModel.FsGj.Count() && FsGj.Count() > 0 && istrue)//辅助构件
                                {
                                    int index = 0;
                                    foreach (FSGjDataModel fs in cModel.FsGj)
                                    {
                                        foreach (FSGjDataModel fs1 in FsGj)
                                        {
                                            if (fs.Compare(fs1))
                                            {
                                                index++;
                                                break;
                                            }
                                        }
                                    }
                                    if (index == cModel.FsGj.Count)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }

                                }
                                else if ((FsGj.Count() == 0 && cModel.FsGj.Count() == 0) && istrue)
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

        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <param name="atlaVStyle"></param>
        /// <returns></returns>
        public List<Curve> GetPCProfile(AtlaViewStyle atlaVStyle)
        {
            // Returns an empty list for any view style.
            return new List<Curve>();
        }
        /// <summary>
        /// Calls Extend_BeePC with -djLength on the end of curve lindex1 and the start of curve
        /// lindex2 and writes both back in place. It then adds to djLines a cut line from the first
        /// curve's new end to the second's new start.
        /// </summary>
        private void SetNewProfile(List<Curve>curveArr, double djLength, 
            List<Curve> djLines, int lindex1, int lindex2)
        {
            double djLength1 = djLength;
            curveArr[lindex1] = curveArr[lindex1].Extend_BeePC(0, -djLength1);
            curveArr[lindex2]= curveArr[lindex2].Extend_BeePC(-djLength1, 0);
            
            XYZ vec1 = curveArr[lindex1].GetEndPoint(1);
            XYZ vec2 = curveArr[lindex2].GetEndPoint(0);
            Line cutLine = Line.CreateBound(vec1, vec2);
            djLines.Add(cutLine);
        }
        /// <summary>
        /// Returns in line the hole edge, flattened to Z = 0, that cuts bars for the given corner
        /// mode and side. Side 1 is the top edge, 2 the bottom, 3 the left and 4 the right. A mode
        /// not listed, such as Center, leaves cutMode at 0, which allows every side.
        /// </summary>
        private void GetCutingLine(BanHoleModel banHole, BHoleLocationMode banHoleMode, int sideLine, ref Line line)
        {
            int cutMode = 0;
            line = null;
            switch (banHoleMode)
            {
                case BHoleLocationMode.LT:
                    cutMode = BigHoleTypeLT;
                    break;
                case BHoleLocationMode.RT:
                    cutMode = BigHoleTypeRT;
                    break;
                case BHoleLocationMode.LB:
                    cutMode = BigHoleTypeLD;
                    break;
                case BHoleLocationMode.RB:
                    cutMode = BigHoleTypeRD;
                    break;
            }
            BanHoleModel banHoleModel = banHole;
            if (banHoleModel != null)
            {
                if (sideLine == 2)
                {
                    // Top and bottom edges cut only for modes 0 and 2, and left and right edges
                    // only for modes 0 and 1. Any other combination leaves line null.
                    if (cutMode == 0 || cutMode == 2)
                    {
                        line = GemotryXYAssits.CreateZZeroLine(banHoleModel.HoleBound.LBpoint,
                            banHoleModel.HoleBound.RBpoint);
                        return;
                    }
                }
                if (sideLine == 1)
                {
                    if (cutMode == 0 || cutMode == 2)
                    {
                        line = GemotryXYAssits.CreateZZeroLine(banHoleModel.HoleBound.LTpoint,
                            banHoleModel.HoleBound.RTpoint);

                        return;
                    }
                }
                if (sideLine == 3)
                {
                    if (cutMode == 0 || cutMode == 1)
                    {
                        line = GemotryXYAssits.CreateZZeroLine(banHoleModel.HoleBound.LTpoint,
                            banHoleModel.HoleBound.LBpoint);

                        return;
                    }
                }
                if (sideLine == 4)
                {
                    if (cutMode == 0 || cutMode == 1)
                    {
                        line = GemotryXYAssits.CreateZZeroLine(banHoleModel.HoleBound.RTpoint,
                            banHoleModel.HoleBound.RBpoint);
                        return;
                    }
                }
            }
        }
        private void interSectionLine(Line sline, Line currLine ,
            double dia,ref XYZ sp)
        {
            IntersectionResultArray resultArray = null;
            // Uses Revit's Curve.Intersect and takes the first intersection point when the curves
            // are not disjoint.
            var result = currLine.Intersect(sline,
                       out resultArray);
            if (result != SetComparisonResult.Disjoint)
            {
                if (resultArray != null)
                {
                    if (resultArray.Size > 0)
                    {
                        XYZ vec = resultArray.get_Item(0).XYZPoint;
                        // With a real diameter, a point closer than half a diameter to either end
                        // of the hole edge is ignored. For dia 0.04, a hit 0.01 from an edge end
                        // leaves sp unchanged. A NaN diameter accepts any hit.
                        if (!double.IsNaN(dia))
                        {
                            if (vec.DistanceTo(sline.GetEndPoint(0)) >= dia / 2 &&
                           vec.DistanceTo(sline.GetEndPoint(1)) >= dia / 2)
                            {
                                sp = vec;
                            }
                        }
                        else
                        {
                            sp = vec;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reports a collision when either hole edge moved the bar's start or end point. A null
        /// edge is skipped, and a hit at the bar's own endpoint counts as no collision.
        /// </summary>
        private bool CollisionRebar(double dia, Line sline,Line eline, Line currLine)
        {
            //判断两根线是否相交
            XYZ sp = currLine.GetEndPoint(0);
            XYZ basesp = sp;
            XYZ ep = currLine.GetEndPoint(1);
            XYZ baseep = ep;
            if (sline != null)
            {
                 interSectionLine(sline, currLine, dia, ref  sp);

            }
            if (eline != null)
            {
                interSectionLine(eline, currLine, dia, ref ep);
            }
            if (sp.IsAlmostEqualTo(basesp) && ep.IsAlmostEqualTo(baseep))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Tests every 1# bar against the top and bottom hole edges allowed by the LB/LT pair and
        /// by the RB/RT pair, each pair using its corner's cut mode. Any single collision makes the
        /// result true.
        /// </summary>
        public bool IsCutA1(BanHoleModel banhole)
        {
            bool result = false;
            for (int i = 0; i < A1EndPts.Count; i++)
            {
                Line banHoleLineL1 = null;
                Line banHoleLineL2 = null;
                Line rebarLine = GemotryXYAssits.CreateZZeroLine(A1StartPts[i], A1EndPts[i]);
                GetCutingLine(banhole, BHoleLocationMode.LB, 1, ref banHoleLineL1);
                GetCutingLine(banhole, BHoleLocationMode.LT, 2, ref banHoleLineL2);

                result |= CollisionRebar(A1D, banHoleLineL1, banHoleLineL2, rebarLine);
                GetCutingLine(banhole, BHoleLocationMode.RB, 1, ref banHoleLineL1);
                GetCutingLine(banhole, BHoleLocationMode.RT, 2, ref banHoleLineL2);
                result |= CollisionRebar(A1D, banHoleLineL1, banHoleLineL2, rebarLine);

            }
            return result;
        }
        /// <summary>
        /// Same check for the 2# bars, using the right (side 4) and left (side 3) hole edges.
        /// </summary>
        public bool IsCutA2(BanHoleModel banhole)
        {
            bool result = false;
            for (int i = 0; i < A2EndPts.Count; i++)
            {
                Line banHoleLine1 = null;
                Line banHoleLine2 = null;
                Line rebarLine = GemotryXYAssits.CreateZZeroLine(A2StartPts[i], A2EndPts[i]);

                GetCutingLine(banhole, BHoleLocationMode.LB, 4, ref banHoleLine1);
                GetCutingLine(banhole, BHoleLocationMode.LT, 3, ref banHoleLine2);
                result |= CollisionRebar(A2D, banHoleLine1, banHoleLine2, rebarLine);
                GetCutingLine(banhole, BHoleLocationMode.RB, 4, ref banHoleLine1);
                GetCutingLine(banhole, BHoleLocationMode.RT, 3, ref banHoleLine2);
                result |= CollisionRebar(A2D, banHoleLine1, banHoleLine2, rebarLine);

            }
            return result;
        }
        protected override double VolumneFormula(FamilyInstance instance)
        {
           // Multiplies the slab's three sizes in feet and converts the result with
           // CubeFeetToRice. The arguments 3 and MidpointRounding.ToEven go to it, and ToEven
           // rounds ties to the even neighbour.
           return RoutineMathod.CubeFeetToRice(_dwidth * _dheight * _dlength,3,MidpointRounding.ToEven);
        }

        public bool CommomModeCompare(BanDataModel bmodel)
        {
            // Returns true for any argument.
            return true;
        }
    }
}

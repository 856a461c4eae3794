/*
 * Builds a precast balcony slab model for Revit from a family instance and its balcony symbol
 * entity. The constructor first converts symbol dimensions from millimetres to feet and builds the
 * bounding box, center line and rebar mark list in DataIni. It then reads hole parameters from the
 * instance and adds slab holes and truss holes to the shared child list _gjModel. Most public
 * members are computed again on every read. Rebar getters take symbol rebar lines and pass them
 * through SymbolRebarChangeInstanceRebar, which moves points into the instance frame with
 * TransfromPt and names each bar from the collected marks. Hole creation reads BalconyType and
 * LsHJRebar, so the symbol must be set before either init step runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_BaseModel.CommonInterface.Serial;
using BeePC_BaseModel.Enum;
using BeePC_BraleNo_UI.GemotryAssits;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_Model.PCDataModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// Balcony slab data object; GetPCProfile returns an empty curve list, so the IProfile contract
    /// is met without contributing any outline.
    /// </summary>
    public class BalconyDataModel : PCBaseModel, IPCSerialNum<BalconyDataModel>, IOrderpcData, IProfile
    {
        /// <summary>
        /// Source of nearly every dimension and rebar line below. DataIni dereferences it straight
        /// away, so a symbol must be supplied even though the constructor parameter defaults to
        /// null.
        /// </summary>
        private BalconyFloorFamilySymbolEnt _balconyFloorFSymbol;
        public BalconyFloorFamilySymbolEnt BalconyFloorFSymbol
        {
            get { return _balconyFloorFSymbol; }
        }
        /// <summary>
        /// Hole children of mode BalconyHJHole, which are the ones HjHoleSet adds. Returns null
        /// rather than an empty list when _gjModel is null.
        /// </summary>
        public List<BanHoleModel> BanHJHole
        {
            get
            {
                if (_gjModel != null)
                {
                    return _gjModel.FindAll(x => x is BanHoleModel).Cast<BanHoleModel>().ToList().FindAll(m => m.HoleLMode == BHoleLocationMode.BalconyHJHole);
                }
                return null;
            }
        }

        /// <summary>
        /// 封闭箍筋
        /// </summary>
        public List<BalconyFsHoopRebarModel> FsHoopRebars
        {
            get
            {
                // Filters the shared child list on each read and returns a fresh list of the
                // closed-hoop children.
                var hrs = _gjModel.FindAll(x => x is BalconyFsHoopRebarModel)
                    .Cast<BalconyFsHoopRebarModel>();
                return hrs.ToList();
            }
        }

        /// <summary>
        /// Hole children of mode Center, which are the ones GetBigHole adds. Returns null when
        /// _gjModel is null.
        /// </summary>
        public List<BanHoleModel> BanHole
        {
            get
            {
                if (_gjModel != null)
                {
                    return _gjModel.FindAll(x => x is BanHoleModel).Cast<BanHoleModel>().ToList().FindAll(m => m.HoleLMode == BHoleLocationMode.Center);
                }
                return null;
            }
        }
        /// <summary>
        /// Symbol values are stored in millimetres; MMToFeet converts them to Revit internal feet
        /// on every read.
        /// </summary>
        public double TopEdgebandingLeft
        {
            get { return _balconyFloorFSymbol.TopEdgebandingLeft.MMToFeet(); }
        }
        public double TopEdgebandingRight
        {
            get { return _balconyFloorFSymbol.TopEdgebandingRight.MMToFeet(); }
        }
        public double PouringBanThickness
        {
            get { return _balconyFloorFSymbol.PouringThickness.MMToFeet(); }
        }
        public double BeamRealHeight
        {
            get { return _balconyFloorFSymbol.BeamHeight_Real.MMToFeet(); }
        }
        public double BeamHeight
        {
            get { return _balconyFloorFSymbol.BeamHeight.MMToFeet(); }
        }

        public double BeamWidth
        {
            get { return _balconyFloorFSymbol.BeamWidth.MMToFeet(); }
        }
        /// <summary>
        /// Largest of the middle, left and right beam heights. For example, 300, 250 and 400 mm
        /// give 400 mm in feet. DataIni uses it to lower the bounding box bottom.
        /// </summary>
        public double MaxBeamHeight
        {
            get
            {
                var hs = new List<double> { _dbeamHeight, _dbeamHeightLeft, _dbeamHeightRight };
                return hs.Max();
            }
        }
        /// <summary>
        /// Cached feet values filled once by DataIni and exposed through the read-only getters
        /// below; they do not follow later symbol changes.
        /// </summary>
        private double _dq2;
        private double _dq6;
        private double _dq5;
        private double _dupLeftq1;
        private double _dupRightq1;
        private double _ddownLeftq1;
        private double _ddownRightq1;
        private double _dbeamHeight;
        private double _dbeamHeightLeft;
        private double _dbeamHeightRight;
        private double _dedgebandingHeight;
        private double _dedgebandingWidth;
        private double _dedgebandingWidthL;
        private double _dedgebandingWidthR;
        private double _dbanHeight;
        private double _ddisStep2;

        public double Dq2
        {
            get { return _dq2; }
        }
        public double DedgebandingHeight
        {
            get { return _dedgebandingHeight; }
        }
        public double Dq6
        {
            get { return _dq6; }
        }
        public double Dq5
        {
            get { return _dq5; }
        }
        public double DBanHeight
        {
            get { return _dbanHeight; }
        }

        public double DedgebandingWidthL
        {
            get { return _dedgebandingWidthL; }
        }
        public double DedgebandingWidthR
        {
            get { return _dedgebandingWidthR; }
        }

        public double DbeamHeight
        {
            get { return _dbeamHeight; }
        }
        public double DbeamHeightLeft
        {
            get { return _dbeamHeightLeft; }
        }
        public double DbeamHeightRight
        {
            get { return _dbeamHeightRight; }
        }
        public double DupLeftq1
        {
            get { return _dupLeftq1; }
        }
        public double DupRightq1
        {
            get { return _dupRightq1; }
        }
        public double DdownLeftq1
        {
            get { return _ddownLeftq1; }
        }
        public double DdownRightq1
        {
            get { return _ddownRightq1; }
        }
        public double DedgebandingWidth
        {
            get { return _dedgebandingWidth; }
        }
        public double DdisStep2
        {
            get { return _ddisStep2; }
        }
        /// <summary>
        /// 移动范围
        /// </summary>
        public double DDisStepRebar1
        {
            get { return _balconyFloorFSymbol.Rebar1Space.MMToFeet(); }
        }
        public double DisHooprebarSpace
        {
            get { return _balconyFloorFSymbol.HoopingSpace.MMToFeet(); }
        }
        public double DisHooprebarSpaceUp
        {
            get { return _balconyFloorFSymbol.HoopingSpace_Up.MMToFeet(); }
        }
        /// <summary>
        /// Takes the largest outward length among the first LineRebar1 bar end, the left and right
        /// middle edgebanding, and the first LineRebar1LR bar when that list is not empty. For
        /// example, 0.5, 0.3 and 0.7 ft with no LR bars give 0.7 ft. LineRebar1 must hold at least
        /// one bar.
        /// </summary>
        public double UpRebarExpendL
        {
            get
            {
                var br = LineRebar1[0].EpOutLength;
                if (br < EdgeMidLeftOutLength)
                {
                    br = EdgeMidLeftOutLength;
                }
                if (br < EdgeMidRightOutLength)
                {
                    br = EdgeMidRightOutLength;
                }
                if (LineRebar1LR.Count > 0 && br < LineRebar1LR[0].EpOutLength)
                {
                    br = LineRebar1LR[0].EpOutLength;
                }
                return br;
            }
        }
        public double Rebar1UpOutLength
        {
            get { return LineRebar1[0].EpOutLength; }
        }
        public double Rebar3UpOutLength
        {
            get { return LineRebar3[0].EpOutLength; }
        }
        public double EdgeMidLeftOutLength
        {
            // Reads only the first entry of the middle edgebanding list, so that list must not be
            // empty; the three properties below follow the same rule.
            get { return _balconyFloorFSymbol.Edgebanding.EdgebandingLeft.MidEdgebandingList[0].EdgebandingOutLength_LU.MMToFeet(); }
        }
        public double EdgeDownLeftOutLength
        {
            get { return _balconyFloorFSymbol.Edgebanding.EdgebandingLeft.BottomEdgebandingList[0].EdgebandingOutLength_LU.MMToFeet(); }
        }
        public double EdgeMidRightOutLength
        {
            get { return _balconyFloorFSymbol.Edgebanding.EdgebandingRight.MidEdgebandingList[0].EdgebandingOutLength_LU.MMToFeet(); }
        }
        public double EdgeDownRightOutLength
        {
            get { return _balconyFloorFSymbol.Edgebanding.EdgebandingRight.BottomEdgebandingList[0].EdgebandingOutLength_LU.MMToFeet(); }
        }
        /// <summary>
        /// 底部受力筋中心到左侧距离
        /// </summary>
        public double DisToLeft1_1
        {
            get
            {
                // Averages the end points of the bars at indices half and half+1 and takes X in
                // symbol coordinates (mm) before converting. For example, 7 bars give half = 3, so
                // bars 3 and 4 are used. At least two bars are needed, or index half+1 is out of
                // range.
                int half = _balconyFloorFSymbol.GetRebars_1(0).Count() / 2;
                return ((_balconyFloorFSymbol.GetRebars_1(0).ToList()[half].BeePCLine.XYZ2 +
                _balconyFloorFSymbol.GetRebars_1(0).ToList()[half + 1].BeePCLine.XYZ2) / 2.0).X.MMToFeet();
            }
        }
        /// <summary>
        /// 顶部受力筋起点到左侧距离
        /// </summary>
        public double DisToUp2_2
        {
            get
            {
                // Uses the same middle pair of the fourth rebar group and returns half of the
                // absolute Y of their mid point. For example, mid.Y = -400 mm gives 200 mm in
                // feet.
                int half = _balconyFloorFSymbol.GetRebars_4(0).Count() / 2;
                var mid = (_balconyFloorFSymbol.GetRebars_4(0).ToList()[half].BeePCLine.XYZ2 +
                _balconyFloorFSymbol.GetRebars_4(0).ToList()[half + 1].BeePCLine.XYZ2) / 2.0;
                if (mid.Y > 0)
                {
                    return (mid.Y / 2.0).MMToFeet();
                }
                else
                    return (-mid.Y / 2.0).MMToFeet();
            }
        }
        /// <summary>
        /// 封闭箍筋到顶部距离
        /// </summary>
        public double FSPJViewDepthToTop
        {
            // Edgebanding height plus half the slab thickness, both already in feet.
            get { return (_dedgebandingHeight + (_dbanHeight / 2.0)); }
        }
        public double FSPJBDViewDepthToBottom
        {
            get
            {
                // Builds the bottom front edge of the box and a plane from VecY and BLDPt. rv is
                // the end of the first LineRebar1 bar lowered by half its diameter, that is the
                // bar's lower face. The result is the distance from the ProtectUnBoundCurve point
                // to rv projected onto that plane.
                var line3D = Line.CreateBound(BoundBox.BLDPt, BoundBox.BRDPt);

                var pl = RevitVersionCode.CreatePlane(VecY, BoundBox.BLDPt);
                var rv = LineRebar1[0].RaberEp - XYZ.BasisZ * LineRebar1[0].Dia / 2.0;
                var A = RevitExpand.ProjectPlane(pl, rv);
                return GemotryXYAssits.ProtectUnBoundCurve(line3D, rv, pl).DistanceTo(A);
            }
        }

        public double disToUpPj4_4
        {
            get
            {

                var ver = GemotryXYAssits.CreateZZeroLine(BoundBox.BLUPt, BoundBox.BRUPt);
                // Uses the mid point of the second-to-last LineRebar4 bar, so that list needs at
                // least two bars. Z is zeroed so the distance to the flattened top edge line is
                // measured in plan only.
                var ep = (LineRebar4[LineRebar4.Count - 2].RaberEp + LineRebar4[LineRebar4.Count - 2].RaberSp) / 2.0;

                ep = new XYZ(ep.X, ep.Y, 0);
                return ver.Distance(ep);
            }
        }
        public double DisToRightPJ5_5R
        {
            get
            {
                // Half of the right edgebanding width; the next property does the same for the
                // left side.
                return _dedgebandingWidthR / 2;
            }
        }
        public double DisToRightPJ5_5L
        {
            get
            {
                return _dedgebandingWidthL / 2;
            }
        }
        public double DisToTopPjFB
        {
            get
            {
                // Edgebanding height less a fixed 5 mm.
                return _dedgebandingHeight - 5.MMToFeet();
            }
        }


        /// <summary>
        /// 西
        /// </summary>
        public List<SpecialLineRebar> LineRebar1
        {
            get
            {
                // Each read builds new SpecialLineRebar objects from the symbol, so edits to a
                // returned bar do not carry over to the next read. The same holds for every rebar
                // list property below.
                var srs = _balconyFloorFSymbol.GetRebars_1(0).ToList();
                return SymbolRebarChangeInstanceRebar(srs);
            }
        }
        /// <summary>
        /// 外侧水平预埋钢筋
        /// </summary>
        public List<SpecialLineRebar> LineRebar1LR
        {
            get
            {
                var srs = _balconyFloorFSymbol.GetRebars_1LR(0);
                return SymbolRebarChangeInstanceRebar(srs);
            }
        }
        /// <summary>
        /// 东
        /// </summary>
        public List<SpecialLineRebar> LineRebar2
        {
            get
            {
                var d2 = _balconyFloorFSymbol.GetRebars_2(2);
                // For the truss balcony type, the outer horizontal embedded bars replace the
                // group-2 bars read above.
                if (BalconyType == 1)
                {
                    d2 = _balconyFloorFSymbol.GetRebars_1LR(0);
                }
                return SymbolRebarChangeInstanceRebar(d2);
            }
        }
        /// <summary>
        /// 洞底下水平纵筋
        /// </summary>
        public List<SpecialLineRebar> LineRebar2_1
        {
            get
            {
                var srs = _balconyFloorFSymbol.GetRebars_2(1);
                return SymbolRebarChangeInstanceRebar(srs);
            }
        }
        /// <summary>
        /// 北面
        /// </summary>
        public List<SpecialLineRebar> LineRebar3
        {
            get
            {
                var srs = _balconyFloorFSymbol.GetRebars_3(0).ToList();
                return SymbolRebarChangeInstanceRebar(srs);
            }
        }
        /// <summary>
        /// 9、13#
        /// </summary>
        public List<SpecialLineRebar> LineRebar3LR
        {
            get
            {
                var srs = _balconyFloorFSymbol.GetRebars_3LR(0);
                return SymbolRebarChangeInstanceRebar(srs);
            }
        }
        /// <summary>
        /// 下部筋
        /// </summary>
        public List<SpecialLineRebar> LineRebar4
        {
            get
            {
                var srs = _balconyFloorFSymbol.GetRebars_4(2);
                return SymbolRebarChangeInstanceRebar(srs);
            }
        }
        public List<SpecialLineRebar> LineRebar4_1
        {
            get
            {
                var srs = _balconyFloorFSymbol.GetRebars_4(1);
                var s = SymbolRebarChangeInstanceRebar(srs);
                // For the truss type, every bar in this group gets the name "13", which overrides
                // the name taken from the rebar marks.
                if (BalconyType == 1)
                {
                    s.ForEach(x =>
                    {
                        x.Name = "13";
                    });
                }
                return s;
            }
        }

        /// <summary>
        /// 左侧边筋
        /// </summary>
        public List<SpecialLineRebar> EdgeLineRebarL
        {
            get
            {
                var erL = _balconyFloorFSymbol.GetRebars_Edgebaning_Left(0);
                return SymbolRebarChangeInstanceRebar(erL);

            }
        }
        /// <summary>
        /// 中间边筋13#
        /// </summary>
        public List<SpecialLineRebar> EdgeLineRebarCenter
        {
            get
            {
                var erL = _balconyFloorFSymbol.GetRebars_Edgebaning();
                return SymbolRebarChangeInstanceRebar(erL);
            }
        }
        /// <summary>
        /// 右侧边筋
        /// </summary>
        public List<SpecialLineRebar> EdgeLineRebarR
        {
            get
            {
                var erL = _balconyFloorFSymbol.GetRebars_Edgebaning_Right(0);
                return SymbolRebarChangeInstanceRebar(erL);
            }
        }

        /// <summary>
        /// 生心筋
        /// </summary>
        /// <returns></returns>
        public List<HoopRebar> GetHoopRebarCenter(int type = 0)
        {

            var srs = new List<HoopRebar>();
            // Points are moved into the instance frame, while sizes come from raw symbol
            // millimetres. Width here is the Y extent, whereas the left and right hoop methods use
            // the X extent. The name is "" when no mark lists the bar ID.
            foreach (var sr in _balconyFloorFSymbol.GetRebars_Hooping_Center(type))
            {
                var ir = new HoopRebar
                {
                    MaxPt = TransfromPt(sr.Max),
                    MinPt = TransfromPt(sr.Min),
                    Dia = sr.Diameter.MMToFeet(),
                    HoopType = sr.CloseType,
                    Name = FindRebarNameByID(sr.ID),
                    WgLength = sr.EndLength.MMToFeet(),
                    Height = (sr.Max.Z - sr.Min.Z).MMToFeet(),
                    Width = Math.Abs(sr.Max.Y - sr.Min.Y).MMToFeet()
                };
                srs.Add(ir);

            }
            return srs;
        }

        /// <summary>
        /// 左生心筋
        /// </summary>
        /// <returns></returns>
        public List<HoopRebar> GetHoopRebarLeft(int type = 0)
        {
            var srs = new List<HoopRebar>();
            foreach (var sr in _balconyFloorFSymbol.GetRebars_Hooping_Left(type))
            {
                var ir = new HoopRebar
                {
                    MaxPt = TransfromPt(sr.Max),
                    MinPt = TransfromPt(sr.Min),
                    Dia = sr.Diameter.MMToFeet(),
                    Name = FindRebarNameByID(sr.ID),
                    HoopType = sr.CloseType,
                    WgLength = sr.EndLength.MMToFeet(),
                    Height = (sr.Max.Z - sr.Min.Z).MMToFeet(),
                    Width = Math.Abs(sr.Max.X - sr.Min.X).MMToFeet()
                };
                srs.Add(ir);

            }
            return srs;
        }
        /// <summary>
        /// 右生心筋
        /// </summary>
        /// <returns></returns>
        public List<HoopRebar> GetHoopRebarRight(int type = 0)
        {
            var srs = new List<HoopRebar>();
            foreach (var sr in _balconyFloorFSymbol.GetRebars_Hooping_Right(type))
            {
                var ir = new HoopRebar
                {
                    MaxPt = TransfromPt(sr.Max),
                    MinPt = TransfromPt(sr.Min),
                    Dia = sr.Diameter.MMToFeet(),
                    HoopType = sr.CloseType,
                    Name = FindRebarNameByID(sr.ID),
                    WgLength = sr.EndLength.MMToFeet(),
                    Height = (sr.Max.Z - sr.Min.Z).MMToFeet(),
                    Width = Math.Abs(sr.Max.X - sr.Min.X).MMToFeet()
                };
                srs.Add(ir);

            }
            return srs;
        }
        /// <summary>
        /// 钢筋项目下的桁架钢筋 
        /// </summary>
        public List<BanHjRebar> LsHJRebar
        {
            get
            {
                var hjs = _balconyFloorFSymbol.GetTruss();
                if (hjs != null)
                {
                    // Stretches each truss line past its ends along VecX by out length plus cover.
                    // For example, a left out length of 100 mm and a left cover of 15 mm move the
                    // start 115 mm toward -VecX. Every truss gets the symbol's single Truss_Refer
                    // name, and the property returns null when GetTruss returns null.
                    var bhs = hjs.Select(hj => new BanHjRebar
                    {
                        RaberSp = TransfromPt(hj.BeePCLine.XYZ1) - VecX * (hj.OutLength_Left + hj.ProtectThickness_Left).MMToFeet(),
                        RaberEp = TransfromPt(hj.BeePCLine.XYZ2) + VecX * (hj.OutLength_Right + hj.ProtectThickness_Right).MMToFeet(),
                        Name = BalconyFloorFSymbol.Truss_Refer,
                        Distance_Left = hj.Distance_Left.MMToFeet(),
                        Distance_Right = hj.Distance_Right.MMToFeet()
                    }).ToList();
                    return bhs;
                }
                return null;
            }
        }
        public List<KeySlot> LsKeySlot
        {
            get
            {
                var ks = _balconyFloorFSymbol.GetKeySlots(0).ToList();
                // Converts key slots through KeySlotDataChange, passing selectors for the Z extent
                // and the Y extent of each slot.
                var k = KeySlotDataChange(ks, x => x.Max.Z - x.Min.Z, x => x.Max.Y - x.Min.Y);
                return k;
            }
        }
        public List<BalconyFsRebarModel> LsFsRebarModelH
        {
            get
            {
                // Keeps bars whose direction lies within 0.001 of +VecX or -VecX. Bars matching
                // neither axis appear in neither this list nor the vertical one.
                var dl = _gjModel.FindAll(x => x is BalconyFsRebarModel)
                    .Cast<BalconyFsRebarModel>().ToList().FindAll(x => x.RebarVec.IsAlmostEqualTo(VecX, 0.001) || x.RebarVec.IsAlmostEqualTo(-VecX, 0.001));
                return dl ?? null;
            }
        }
        public List<BalconyFsRebarModel> LsFsRebarModelV
        {
            get
            {
                // Keeps bars whose direction lies within 0.001 of +VecY or -VecY.
                var dl = _gjModel.FindAll(x => x is BalconyFsRebarModel)
                    .Cast<BalconyFsRebarModel>().ToList().FindAll(x => x.RebarVec.IsAlmostEqualTo(VecY, 0.001) || x.RebarVec.IsAlmostEqualTo(-VecY, 0.001));
                return dl ?? null;
            }
        }

        /// <summary>
        /// 阳台类型
        /// </summary>
        public int BalconyType
        {
            get
            {
                // Maps the symbol type and truss rows to 1, 2 or 3; any other symbol type gives 0.
                // LineRebar2, LineRebar4_1 and HjHoleSet branch on the value 1.
                switch (_balconyFloorFSymbol.BalconyType)
                {
                    case 1:
                        if (_balconyFloorFSymbol.TrussRows > 0) //（1, 桁架阳台）
                            return 1;
                        else //（1, 板式阳台）
                            return 2;
                    case 2: //（2, 锚栓阳台）
                        return 3;
                }
                return 0;
            }
        }
        /// <summary>
        /// Filled by RebarMarkGet inside DataIni; FindRebarNameByID reads it, so no rebar name can
        /// be looked up before DataIni has run.
        /// </summary>
        private List<IBeePCChild_Mark> _rebarmarks;
        public BalconyDataModel(FamilyInstance instance, BalconyFloorFamilySymbolEnt balconyFloorFSymbol = null)
            : base(instance, FMode.BalconyFloor, balconyFloorFSymbol)
        {
            _balconyFloorFSymbol = balconyFloorFSymbol;
            // DataIni must run before BanHoleDataIni, because hole creation reads the cached
            // widths, the bounding box data and the truss bars.
            DataIni();
            BanHoleDataIni(instance);
        }

        private void DataIni()
        {
            _dq2 = _balconyFloorFSymbol.Q2.MMToFeet();
            _dq5 = _balconyFloorFSymbol.Q5.MMToFeet();
            _dq6 = _balconyFloorFSymbol.Q6.MMToFeet();
            _dupLeftq1 = _balconyFloorFSymbol.Q1LeftTop.MMToFeet();
            _dupRightq1 = _balconyFloorFSymbol.Q1RightTop.MMToFeet();
            _ddownLeftq1 = _balconyFloorFSymbol.Q1LeftBottom.MMToFeet();
            _ddownRightq1 = _balconyFloorFSymbol.Q1RightBottom.MMToFeet();
            _dedgebandingHeight = _balconyFloorFSymbol.EdgebandingHeight.MMToFeet();
            _dbeamHeight = _balconyFloorFSymbol.Edgebanding.Edgebanding.BeamHeight.MMToFeet();
            _dbeamHeightLeft = _balconyFloorFSymbol.Edgebanding.EdgebandingLeft.BeamHeight.MMToFeet();
            _dbeamHeightRight = _balconyFloorFSymbol.Edgebanding.EdgebandingRight.BeamHeight.MMToFeet();
            _dedgebandingWidthL = _balconyFloorFSymbol.EdgebandingWidthLeft.MMToFeet();
            _dedgebandingWidth = _balconyFloorFSymbol.EdgebandingWidth.MMToFeet();
            _dedgebandingWidthR = _balconyFloorFSymbol.EdgebandingWidthRight.MMToFeet();
            _dbanHeight = _balconyFloorFSymbol.BalconyThickness.MMToFeet();
            _ddisStep2 = _balconyFloorFSymbol.Rebar2Space.MMToFeet();
            // Drops the base point by the largest beam height plus q2, then walks a rectangle:
            // -VecY by width, +VecX by length, +VecY back. For example, a 3 ft length and a 1.5 ft
            // width give a 3 by 1.5 ft footprint under the base point.
            var pt1 = _basePt - XYZ.BasisZ * (MaxBeamHeight + _dq2);
            var pt2 = pt1 - VecY * _dwidth;
            var pt3 = pt2 + VecX * _dlength;
            var pt4 = pt3 + VecY * _dwidth;
            _boundBox = new ModelBoundBox(pt2, pt3, pt4, pt1, _dheight);
            // art holds the top corners of the box; aru is its LBpoint-to-RTpoint diagonal, the
            // same line that CenLine and CenterP rebuild on each read.
            art = new Bound(_boundBox.TLUPt, _boundBox.TLDPt, _boundBox.TRUPt, _boundBox.TRDPt);
            aru = Line.CreateBound(art.LBpoint, art.RTpoint);
            // Collects the marks last, after the dimensions; rebar names are resolved lazily from
            // them later.
            RebarMarkGet();
        }
        private void BanHoleDataIni(Element balconyinstance)
        {
            // Tries three big-hole parameter sets (no suffix, 1 and 2), then truss holes for rows
            // 0 to 2. Sets with zero size or unused truss rows add nothing.
            GetBigHole(balconyinstance, "大洞横向位置", "大洞竖向位置", "大洞宽度", "大洞高度", 0, 0);
            GetBigHole(balconyinstance, "大洞横向位置1", "大洞竖向位置1", "大洞宽度1", "大洞高度1", 0, 0);
            GetBigHole(balconyinstance, "大洞横向位置2", "大洞竖向位置2", "大洞宽度2", "大洞高度2", 0, 0);
            HjHoleSet(balconyinstance, 0);
            HjHoleSet(balconyinstance, 1);
            HjHoleSet(balconyinstance, 2);


        }
        private void HjHoleSet(Element balconyinstance, int index)
        {
            if (BalconyType != 1)
                return;
            // Row index beyond the symbol's truss row count is skipped; the parameter table
            // reserves three rows.
            if (index > _balconyFloorFSymbol.TrussRows - 1) //参数表按最大3组预留
                return;
            // Parameter names carry a one-based row suffix, so index 0 reads the names ending in
            // 1.
            var hj_wz = balconyinstance.ReadParamers("桁架洞口位置" + (index + 1));
            var hj_width = balconyinstance.ReadParamers("桁架洞口宽度" + (index + 1));
            var hj_height = 50.MMToFeet();
            // Shifts the position by the left edge width less the truss left out length. For
            // example, 200 mm minus 150 mm gives a 50 mm shift, so a 600 mm position becomes 550
            // mm measured from the truss bar start below.
            var space = _dedgebandingWidthL - _balconyFloorFSymbol.GetTruss().ToList()[index].OutLength_Left.MMToFeet();
            hj_wz -= space;
            // A zero or negative width adds no hole.
            if (hj_width > 0)
            {
                // Builds a 50 mm tall rectangle centred in Y on the truss bar line, starting hj_wz
                // along VecX from the extended bar start. LsHJRebar is rebuilt here and indexed in
                // the same order as GetTruss.
                var p1 = LsHJRebar[index].RaberSp - VecY * hj_height / 2 + VecX * hj_wz;
                var p2 = p1 + VecX * hj_width;
                var p3 = p2 + VecY * hj_height;
                var p4 = p3 - VecX * hj_width;
                var bh = new BanHoleModel(this, hj_width, hj_height, BHoleLocationMode.BalconyHJHole, p1)
                {
                    RebarHole = new Bound(p4, p1, p3, p2),
                    CutExlength_Rebar1 = 0,
                    CutExlength_Rebar2 = 0,
                    CutExlength_HJ = 0,
                    CutExlength_Rebar3 = 0
                };
                this._gjModel.Add(bh);
            }
        }
        /// <summary>
        /// Each parameter that is missing stays 0, and a zero width or height skips the hole
        /// entirely.
        /// </summary>
        private void GetBigHole(Element ban, string hLstr, string vLstr, string wstr, string hstr, double rebar1Length, double rebar2Length)
        {
            //大洞
            double bigHoleWZ = 0, bigHoleWZv = 0, bigHoleWidth = 0, bigHoleHeight = 0;
            var paramTemp = ban.GetParameters("板" + hLstr).FirstOrDefault();
            if (paramTemp != null)
            {
                bigHoleWZ = paramTemp.AsDouble();
            }
            paramTemp = ban.GetParameters("板" + vLstr).FirstOrDefault();
            if (paramTemp != null)
            {
                bigHoleWZv = paramTemp.AsDouble();
            }
            paramTemp = ban.GetParameters("板" + wstr).FirstOrDefault();
            if (paramTemp != null)
            {
                bigHoleWidth = paramTemp.AsDouble();
            }
            paramTemp = ban.GetParameters("板" + hstr).FirstOrDefault();
            if (paramTemp != null)
            {
                bigHoleHeight = paramTemp.AsDouble();
            }
            //参数表竖向数值为原始坐标原点到洞的距离
            //故需要用阳台总宽度减去竖向数值
            if (bigHoleHeight > 0 && bigHoleWidth > 0)
            {
                // Example of the Y offset: with a slab width of 1.5 ft and a vertical value of 1.0
                // ft, p1 sits 0.5 ft toward -VecY from the base point.
                var p1 = BasePt + VecX * bigHoleWZ + VecY * (bigHoleWZv - Width);//左下
                var bh = new BanHoleModel(this, bigHoleWidth, bigHoleHeight, BHoleLocationMode.Center, p1)
                {
                    CutExlength_Rebar1 = rebar1Length,
                    CutExlength_Rebar2 = rebar2Length,
                    CutExlength_HJ = (-50).MMToFeet(),
                    CutExlength_Rebar3 = (-15).MMToFeet()
                };
                //钢筋洞口
                paramTemp = ban.GetParameters(hLstr.Replace("洞口", "大洞")).FirstOrDefault();
                if (paramTemp != null)
                {
                    bigHoleWZ = paramTemp.AsDouble();
                }
                paramTemp = ban.GetParameters(vLstr.Replace("洞口", "大洞")).FirstOrDefault();
                if (paramTemp != null)
                {
                    bigHoleWZv = paramTemp.AsDouble();
                }
                paramTemp = ban.GetParameters(wstr).FirstOrDefault();
                if (paramTemp != null)
                {
                    bigHoleWidth = paramTemp.AsDouble();
                }
                paramTemp = ban.GetParameters(hstr).FirstOrDefault();
                if (paramTemp != null)
                {
                    bigHoleHeight = paramTemp.AsDouble();
                }
                // RebarHole is set only when this second size is positive. Otherwise the hole is
                // still added below, but without RebarHole.
                if (bigHoleHeight > 0 && bigHoleWidth > 0)
                {
                    p1 = BasePt + VecX * bigHoleWZ + VecY * (bigHoleWZv - Width);//左下
                    var p2 = p1 + VecY * bigHoleHeight;
                    var p3 = p2 + VecX * bigHoleWidth;
                    var p4 = p3 - VecY * bigHoleHeight;
                    bh.RebarHole = new Bound(p2, p1, p3, p4);
                }
                this._gjModel.Add(bh);
            }

        }
        private void RebarMarkGet()
        {
            // Concatenates the mark groups in a fixed order. FindRebarNameByID takes the first
            // mark that lists an ID, so an earlier group wins when an ID appears twice.
            _rebarmarks = _balconyFloorFSymbol.GetRebarMarks_Front().ToList();
            _rebarmarks.AddRange(_balconyFloorFSymbol.GetRebarMarks_Back());
            _rebarmarks.AddRange(_balconyFloorFSymbol.GetRebarMarks_Front_Bottom());
            _rebarmarks.AddRange(_balconyFloorFSymbol.GetRebarMarks_Side());
            _rebarmarks.AddRange(_balconyFloorFSymbol.GetRebarMarks_Side_3());
            _rebarmarks.AddRange(_balconyFloorFSymbol.GetRebarMarks_Other());
            _rebarmarks.AddRange(_balconyFloorFSymbol.GetEdgebandingMarks_Other(0));
        }
        #region 基础准则
        public Line CenLine
        {
            get
            {
                var cvs = Line.CreateBound(art.LBpoint, art.RTpoint);  //中心线左右两点
                return cvs;
            }
        }
        /// <summary>
        /// 取出中点
        /// </summary>
        public XYZ CenterP
        {
            get
            {
                var cvs = Line.CreateBound(art.LBpoint, art.RTpoint);  //中心线左右两点
                return cvs.Evaluate(0.5, true);
            }
        }
        /// <summary>
        /// 左右投影门档类型代码
        /// </summary>
        public int DDType
        {
            // Fixed code returned for every balcony; DDType1 below is likewise fixed at 0.
            get { return 1; }
        }
        /// <summary>
        /// 左右投影中不显示墙线
        /// </summary>
        public int DDType1
        {
            get { return 0; }
        }
        /// <summary>
        /// 名称（族名称）
        /// </summary>
        public string GjName
        {
            get { return GJName; }
        }

        /// <summary>
        /// 洞口个数
        /// </summary>
        public int MJCount
        {
            get
            {
                // Counts children of three hole-like GJType values. A child is counted once per
                // matching type query, and the result is 0 when none match.
                var l = _gjModel.FindAll(x => x.GJType == GJTypeEume.BeePC_Hole);
                l.AddRange(_gjModel.FindAll(x => x.GJType == GJTypeEume.NormalHoleRebar));
                l.AddRange(_gjModel.FindAll(x => x.GJType == GJTypeEume.MJHole));
                return l.Count;
            }
        }
        /// <summary>
        /// 门窗个数
        /// </summary>
        public int MJCount1
        {
            // Always 0 for balconies.
            get { return 0; }
        }
        /// <summary>
        /// 图元id
        /// </summary>
        public ElementId PCEleId
        {
            get { return Id; }
        }

        /// <summary>
        /// XY轴投影线
        /// </summary>
        public Bound XYBound
        {
            get
            {
                return art;
            }
        }
        /// <summary>
        /// 比较是否相同
        /// </summary>
        /// <param name="Model"></param>
        /// <returns></returns>
        public bool Compare(BalconyDataModel Model)
        {
            // Requires the same symbol type ID and the same FsGj count. It then counts the items
            // in Model that find any match here and returns true when all of them did. Matching is
            // not one-to-one: two equal items in Model can both match a single item here.
            if (Model.SymbolTypeID() == SymbolTypeID())
            {
                if (Model.FsGj.Count == FsGj.Count)
                {
                    int number = 0;
                    foreach (var gj1 in Model.FsGj)
                    {
                        foreach (var gj2 in FsGj)
                        {
                            if (gj1.Compare(gj2))
                            {
                                number++;
                                break;
                            }
                        }
                    }
                    if (number == Model.FsGj.Count)
                        return true;
                    else
                        return false;
                }
                return false;
            }
            return false;
        }
        #endregion

        public List<Curve> GetPCProfile(AtlaViewStyle atlaVStyle)
        {
            var ls = new List<Curve>();
            // Returns a new empty list on every call, whatever the view style.
            return ls;  //方便构件合并代码统一
        }

        private string FindRebarNameByID(int id)
        {
            // Returns the title of the first mark whose RelationIds contain the ID, or "" when
            // none does.
            var m = _rebarmarks.FirstOrDefault(x => x.RelationIds.Contains(id));
            if (m != null)
            {
                return m.Title;
            }
            return "";
        }

        /// <summary>
        /// Converts symbol bars into instance bars: the end points go through TransfromPt, and
        /// sizes go from millimetres to feet.
        /// </summary>
        private List<SpecialLineRebar> SymbolRebarChangeInstanceRebar(IEnumerable<IBeePCChild_BalconyRebar> srebars)
        {
            var srs = new List<SpecialLineRebar>();
            foreach (var sr in srebars)
            {
                var ir = new SpecialLineRebar
                {
                    RaberSp = TransfromPt(sr.BeePCLine.XYZ1),
                    RaberEp = TransfromPt(sr.BeePCLine.XYZ2),
                    Dia = sr.Diameter.MMToFeet(),
                    TurnRadius = sr.TurnRadius.MMToFeet(),
                    Name = FindRebarNameByID(sr.ID)
                };
                if (sr.HasStartHook)
                {
                    ir.SHooklength = sr.StartHookLineLength.MMToFeet();
                    // Out type 1 turns the start hook up (+Z, π/2) and type 2 turns it down (-Z,
                    // -π/2). Any other type keeps the hook length but leaves the direction and
                    // angle unset.
                    if (sr.StartOutType == 1)
                    {
                        ir.SRad = Math.PI / 2;
                        ir.SHookDir = TransfromPt(XYZ.BasisZ);
                    }
                    else if (sr.StartOutType == 2)
                    {
                        ir.SRad = -Math.PI / 2;
                        ir.SHookDir = TransfromPt(-XYZ.BasisZ);
                    }
                }
                else
                {
                    // Without a hook the length is set to 0 explicitly; the end hook below follows
                    // the same rules.
                    ir.SHooklength = 0;
                }
                if (sr.HasEndHook)
                {
                    ir.EHooklength = sr.EndHookLineLength.MMToFeet();
                    if (sr.EndOutType == 1)
                    {
                        ir.EHookDir = TransfromPt(XYZ.BasisZ);
                        ir.ERad = Math.PI / 2;
                    }
                    else if (sr.EndOutType == 2)
                    {
                        ir.EHookDir = TransfromPt(-XYZ.BasisZ);
                        ir.ERad = -Math.PI / 2;
                    }
                }
                else
                {
                    ir.EHooklength = 0;
                }
                // Out lengths are copied for every bar, whether or not it has a hook.
                ir.SpOutLength = sr.StartOutLength.MMToFeet();
                ir.EpOutLength = sr.EndOutLength.MMToFeet();
                srs.Add(ir);
            }
            return srs;
        }
    }
}

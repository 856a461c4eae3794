/*
 * Wraps one precast beam family instance and its symbol parameter object, and exposes the beam's
 * geometry and rebar data in feet for downstream modelling and drawing. Most getters read a
 * millimetre value or a list of child objects from _beamViewModel, convert lengths with MMToFeet
 * and points with TransfromPt, and build a new result on every access, so repeated reads repeat
 * the work. The constructor fixes the base point, the bounding box, a Bound built from four of its
 * corners and a centre line, and only then fills beamHoldeList. CheckRebarInHole then uses that
 * list to drop hoops, seismic hoops and lacing bars whose position falls inside a hole. Compare
 * and IntersectShapeCompare decide whether two beams match by symbol, FsGj entries and hole
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using BeePC_BaseModel.Enum;
using BeePC_BaseModel.CommonInterface.Serial;
using BeePC_BaseModel.CommonModel;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.PCDataModel.Interface;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// Beam model built on PCBaseModel; most members are read-only projections of _beamViewModel,
    /// while GjOffset and GZType are the only settable state declared here.
    /// </summary>
    public class BeamDataModel:PCBaseModel,IPCSerialNum<BeamDataModel>,IOrderpcData,IProfile
    {
        #region 属性
        /// <summary>
        /// Assigned once in the constructor and never replaced; every symbol parameter below is
        /// read through it, so later changes to that object show up in the next getter call.
        /// </summary>
        private BeamFamilySymbolEnt _beamViewModel;

        public BeamFamilySymbolEnt BeamViewModel
        {
            get { return _beamViewModel; }
        }

        public double MaskantThinkness
        {
            // Returns the symbol value through MMToFeet; GJToLeftDis uses the same value before
            // conversion, adding it in millimetres.
            get { return _beamViewModel.MaskantThinkness.MMToFeet(); }
        }

        /// <summary>
        /// 框选宽度
        /// </summary>
        public double BeamWidth
        {
            // The constructor reads this, BeamLength and BeamHeight to place the bounding box, so
            // _dwidth must already hold the width once the base constructor has returned.
            get { return _dwidth; }
        }

        /// <summary>
        /// 框选长度
        /// </summary>
        public double BeamLength
        {
            get { return _dlength; }
        }

        /// <summary>
        /// 框选高度
        /// </summary>
        public double BeamHeight
        {
            get { return _dheight; }
        }

        #region 梁放置插入点
        /// <summary>
        /// 板底至插入点高度
        /// </summary>
        public double GjOffset { get; set; }
        #endregion

        #region 梁顶部钢筋预制数据
        public List<XYZ> UPRebarStartPts
        {
            get
            {
                // Takes the first end of each top bar's line, in GetRebars_Up order, so entry i
                // here pairs with entry i of UPRebarEndPts.
                var lsXyzs = _beamViewModel.GetRebars_Up()
                    .Select(x =>
                    {
                        return TransfromPt(x.BeePCLine.XYZ1);
                    });
                return lsXyzs.ToList();
            }
        }

        public List<XYZ> UPRebarEndPts
        {
            get
            {
                var lsXyzs = _beamViewModel.GetRebars_Up()
                    .Select(x =>
                    {
                        // Same order as UPRebarStartPts, using the second end of each line.
                        return TransfromPt(x.BeePCLine.XYZ2);
                    });
                return lsXyzs.ToList();
            }
        }
        #endregion

        #region 计算板顶至梁顶距离
        /// <summary>
        /// 板厚
        /// </summary>
        public double FloorThickness
        {
            get { return _beamViewModel.FloorThickness.MMToFeet(); }
        }

        /// <summary>
        /// 楼板修改高度
        /// </summary>
        public double ModifyHeight
        {
            get { return _beamViewModel.ModifyHeight.MMToFeet(); }
        }

        public double LevelToBeamTop
        {
            get
            {
                // Sum of the two converted values, for example 120 mm thickness plus 30 mm
                // modification gives 150 mm in feet; the constructor seeds GjOffset with the same
                // sum, but GjOffset can be reassigned later and this value is not.
                return FloorThickness + ModifyHeight;
            }
        }
        #endregion

        #region 梁外包框
        public ModelBoundBox BeamBoundBox
        {
            get { return _boundBox; }
        }
        #endregion

        #region 梁端部键槽
        /// <summary>
        /// 梁右端键槽
        /// </summary>
        public List<KeySlot> RightKeyWay
        {
            get
            {
                // Builds one KeySlot per right-end slot, with points passed through TransfromPt
                // and sizes converted to feet.
                var lsXyzs = _beamViewModel.GetKeySlot_Right()
                    .Select(slot =>
                    {
                        // Width comes from the Z extent without Math.Abs, so it is positive only
                        // when Max.Z exceeds Min.Z; Length uses the absolute Y extent. Distance is
                        // Depth times the tangent of Angle converted from degrees, for example
                        // depth 30 mm at 45° gives about 30 mm.
                        return new KeySlot
                        {
                            MinXYZ = TransfromPt(slot.Min),
                            MaxXYZ = TransfromPt(slot.Max),
                            Depth = slot.Depth.MMToFeet(),
                            Width = (slot.Max.Z - slot.Min.Z).MMToFeet(),
                            Length = (Math.Abs(slot.Max.Y - slot.Min.Y)).MMToFeet(),
                            IsThrough = slot.KeySlotType == KeySlotTypeENUM.Through ? true : false,
                            Distance = (slot.Depth*Math.Tan((Math.PI/180)*(slot.Angle))).MMToFeet()
                        };
                    });
                return lsXyzs.ToList();
            }
        }

        /// <summary>
        /// 梁左端键槽
        /// </summary>
        public List<KeySlot> LeftKeyWay
        {
            get
            {
                // Built the same way as RightKeyWay, except that Distance is not assigned, so it
                // keeps whatever value KeySlot starts with.
                var lsXyzs = _beamViewModel.GetKeySlot_Left()
                    .Select(slot =>
                    {
                        return new KeySlot
                        {
                            MinXYZ = TransfromPt(slot.Min),
                            MaxXYZ = TransfromPt(slot.Max),
                            Depth = slot.Depth.MMToFeet(),
                            Width = (slot.Max.Z - slot.Min.Z).MMToFeet(),
                            Length = (Math.Abs(slot.Max.Y - slot.Min.Y)).MMToFeet(),
                            IsThrough = slot.KeySlotType == KeySlotTypeENUM.Through ? true : false
                        };
                    });
                return lsXyzs.ToList();
            }
        }
        /// <summary>
        /// 顶部键槽
        /// </summary>
        public KeySlot TopKeySlot
        {
            get
            {
                // A single slot rather than a list; here Width comes from the Y extent and Length
                // from the absolute X extent, with the same depth-times-tangent Distance.
                var slot= _beamViewModel.GetKeySlot_Top();

                return new KeySlot
                {
                    MinXYZ = TransfromPt(slot.Min),
                    MaxXYZ = TransfromPt(slot.Max),
                    Depth = slot.Depth.MMToFeet(),
                    Width = (slot.Max.Y - slot.Min.Y).MMToFeet(),
                    Length = (Math.Abs(slot.Max.X - slot.Min.X)).MMToFeet(),
                    IsThrough = slot.KeySlotType == KeySlotTypeENUM.Through ? true : false,
                    Distance = (slot.Depth * Math.Tan((Math.PI/180)*(slot.Angle))).MMToFeet()
                };
            }
        }
        #endregion

        #region 计算交集部分键槽
        /// <summary>
        /// 右侧交集键槽
        /// </summary>
        public List<KeySlot> IntersectKeyWayRight
        {
            get
            {
                // Looks the element up again by _eleID on each read; the as-cast yields null if
                // that element is not a FamilyInstance, and that value is passed on to
                // GreateFamilyInstanceEnt unchanged.
                var fs = Doc.GetElement(_eleID) as FamilyInstance;
                var lsXyzs = _beamViewModel.GreateFamilyInstanceEnt(fs).GetKeySlot_Right_Fs()
                    .Select(slot =>
                    {
                        // Only the two corner points are filled; depth, size and type fields stay
                        // at their KeySlot defaults.
                        return new KeySlot
                        {
                            MinXYZ = TransfromPt(slot.Min),
                            MaxXYZ = TransfromPt(slot.Max)
                        };
                    });
                return lsXyzs.ToList();
            }
        }
        /// <summary>
        /// 左侧交集键槽
        /// </summary>
        public List<KeySlot> IntersectKeyWayLeft
        {
            get
            {
                // Mirror of IntersectKeyWayRight, reading the left slots of the same
                // instance-level entity.
                var fs = Doc.GetElement(_eleID) as FamilyInstance;
                var lsXyzs = _beamViewModel.GreateFamilyInstanceEnt(fs).GetKeySlot_Left_Fs()
                    .Select(slot =>
                    {
                        return new KeySlot
                        {
                            MinXYZ = TransfromPt(slot.Min),
                            MaxXYZ = TransfromPt(slot.Max)
                        };
                    });
                return lsXyzs.ToList();
            }
        }

        public double MaxLeftOffset
        {
            get
            {
                // Collects, per bottom row 0 to 3 that has bars, the largest signed X gap between
                // each bar's first point and its first outer point, then returns the largest of
                // those; for example row gaps 40 and 55 in row 0 and 60 in row 1 give 60 mm in
                // feet.
                var lsDoub=new List<double>();
                if (_beamViewModel.GetRebars_Bottom0().Count() > 0)
                {
                    lsDoub.Add(_beamViewModel.GetRebars_Bottom0().Max(x => x.BeePCXYZ1.XYZ.X - x.BeePCXYZ1_Out.XYZ.X));
                }
                if (_beamViewModel.GetRebars_Bottom1().Count() > 0)
                {
                    lsDoub.Add(_beamViewModel.GetRebars_Bottom1().Max(x => x.BeePCXYZ1.XYZ.X - x.BeePCXYZ1_Out.XYZ.X));
                }
                if (_beamViewModel.GetRebars_Bottom2().Count() > 0)
                {
                    lsDoub.Add(_beamViewModel.GetRebars_Bottom2().Max(x => x.BeePCXYZ1.XYZ.X - x.BeePCXYZ1_Out.XYZ.X));
                }
                if (_beamViewModel.GetRebars_Bottom3().Count() > 0)
                {
                    lsDoub.Add(_beamViewModel.GetRebars_Bottom3().Max(x => x.BeePCXYZ1.XYZ.X - x.BeePCXYZ1_Out.XYZ.X));
                }
                // At least one bottom row must contain bars; if all four are empty, lsDoub is
                // empty and Max() throws InvalidOperationException.
                return lsDoub.Max().MMToFeet();
            }
            
        }

        public double MaxRightOffset
        {
            get
            {
                // Same as MaxLeftOffset but for the second-end points, BeePCXYZ2 against
                // BeePCXYZ2_Out, with the same requirement that some row be non-empty.
                var lsDoub = new List<double>();
                if (_beamViewModel.GetRebars_Bottom0().Count() > 0)
                {
                    lsDoub.Add(_beamViewModel.GetRebars_Bottom0().Max(x => x.BeePCXYZ2.XYZ.X - x.BeePCXYZ2_Out.XYZ.X));
                }
                if (_beamViewModel.GetRebars_Bottom1().Count() > 0)
                {
                    lsDoub.Add(_beamViewModel.GetRebars_Bottom1().Max(x => x.BeePCXYZ2.XYZ.X - x.BeePCXYZ2_Out.XYZ.X));
                }
                if (_beamViewModel.GetRebars_Bottom2().Count() > 0)
                {
                    lsDoub.Add(_beamViewModel.GetRebars_Bottom2().Max(x => x.BeePCXYZ2.XYZ.X - x.BeePCXYZ2_Out.XYZ.X));
                }
                if (_beamViewModel.GetRebars_Bottom3().Count() > 0)
                {
                    lsDoub.Add(_beamViewModel.GetRebars_Bottom3().Max(x => x.BeePCXYZ2.XYZ.X - x.BeePCXYZ2_Out.XYZ.X));
                }
                return lsDoub.Max().MMToFeet();
            }
            
        } 
        #endregion

        #region 吊脚偏距
        /// <summary>
        /// 起始端吊脚偏距
        /// </summary>
        public double LeftAside
        {
            // The constructor moves the base point back along _vecX by this amount, and
            // checkRebarInHole adds RightAside to each hole position.
            get { return _beamViewModel.LeftAside.MMToFeet() ; }
        }
        /// <summary>
        /// 结束端吊脚偏距
        /// </summary>
        public double RightAside
        {
            get { return _beamViewModel.RightAside.MMToFeet(); }
        }
        #endregion

        #region 梁吊装方式
        /// <summary>
        /// 梁吊装方式
        /// 0.双吊点 1.四吊点
        /// </summary>
        public int GZType { get; set; }
        #endregion


        #region 吊点
        /// <summary>
        /// 吊点位置
        /// 第一个起点腿位置 第二个终点腿位置
        /// </summary>
        public List<HangPoint> HangPoints
        {
            get
            {
                // One HangPoint per hoist in GetHoists order, with the origin transformed and the
                // hoist type cast to int; MJCount is the length of this list.
                var pts = _beamViewModel.GetHoists()
                    .Select(hp =>
                    {
                        return new HangPoint()
                        {
                            Orgion = TransfromPt(hp.Origin),
                            HangPointType = (int)hp.HoistType
                        };
                    });
                return pts.ToList();
            }
        }

        private void AddLine(XYZ sp, XYZ ep, ref List<Line> lines)
        {
            // Adds a line only when both ends are given; Line.CreateBound throws if the two
            // transformed points are closer than Revit's short-curve tolerance.
            if (sp != null && ep != null)
            {
                lines.Add(Line.CreateBound(TransfromPt(sp), TransfromPt(ep)));
            }
        }


        #endregion


        #region 加密区类型 0：不加密区 1：加密区 2：整根加密

        /// <summary>
        /// The value drives the branch in DisToLeft2_2, where 2 and any other non-zero value pick
        /// different hoop point lists.
        /// </summary>
        public int EncryptType { get { return _beamViewModel.Hooping_Encryption_Type; } }
        #endregion

        #region 大圈筋

        /// <summary>
        /// 大圈筋标高
        /// </summary>
        public string DHRebarLevel { get { return _beamViewModel.Ring_SelectedLevel; } }
        /// <summary>
        /// 大圈筋直径 单位：英尺
        /// </summary>
        public double DHDiameter { get { return _beamViewModel.Ring_Diameter.MMToFeet(); } }
        #endregion

        #region 箍筋

        /// <summary>
        /// 筋锚板
        /// </summary>
        public List<AnchorPlate> LsAnchorPlate
        {
            get
            {
                // Plates from all bottom bars come first, then plates from Rebars_Lumbar, which
                // covers lumbar rows 0 to 3.
                var lsAch = new List<AnchorPlate>();
                lsAch = SetAnchorPlateData(Rebar_Bottom);
                lsAch.AddRange(SetAnchorPlateData(Rebars_Lumbar));
                return lsAch;
            }
        }

        private List<AnchorPlate> SetAnchorPlateData(List<DiRebar> Rebar_Bottom)
        {
            // Each bar can add up to two plates, one for each end whose OutType is 3, placed at
            // that end's outer point with that end's bar diameter.
            var lsAch = new List<AnchorPlate>();
            foreach (var rb in Rebar_Bottom)
            {
                if (rb.RebarSp.OutType == 3)
                {
                    lsAch.Add(new AnchorPlate {xyz = rb.RebarSp.RebarOutPt, Dia = rb.RebarSp.bottomRebarDia});
                }
                if (rb.RebarEp.OutType == 3)
                {
                    lsAch.Add(new AnchorPlate { xyz = rb.RebarEp.RebarOutPt, Dia = rb.RebarEp.bottomRebarDia });
                }
            }
            return lsAch;
        }

        /// <summary>
        /// 箍筋标高
        /// </summary>
        public string HoopLevel { get { return _beamViewModel.Hooping_Level; } }
        /// <summary>
        /// 箍筋直径 单位：英尺
        /// </summary>
        public double HoopDia { get { return _beamViewModel.Hooping_Diameter.MMToFeet(); } }
        #endregion

        #region 拉筋
        /// <summary>
        /// 拉筋标高
        /// </summary>
        public string LjLevel { get { return _beamViewModel.Lacing_Level; } }
        /// <summary>
        /// 拉筋直径 单位：英尺
        /// </summary>
        public double LjDia { get { return _beamViewModel.Lacing_Diameter.MMToFeet(); } }
        #endregion

        #region 腰筋
        /// <summary>
        /// 腰筋标高
        /// </summary>
        public string YaoLevel { get { return _beamViewModel.Rebar_Lumbar_Level; } }
        /// <summary>
        /// 腰筋直径 单位：英尺
        /// </summary>
        public double YaoDia { get { return _beamViewModel.Rebar_Lumbar_Diameter_Global.MMToFeet(); } }
        #endregion

        #region 底筋
        /// <summary>
        /// 底筋标高
        /// </summary>
        public string DiLevel { get { return _beamViewModel.Rebar_Bottom_Level; } }
        /// <summary>
        /// 底筋直径 单位：英尺
        /// </summary>
        public double DiDia { get { return _beamViewModel.Rebar_Bottom_Diameter_Global.MMToFeet(); } }
        #endregion

        #region 梁抽筋长度
        /// <summary>
        /// 梁抽筋长度 单位：英尺
        /// </summary>
        public List<LineRaber> DragRabers0
        {
            get
            {
                // Materialises the lacings of row 0; returns null rather than an empty list when
                // the row has none, though GetDragRabers may still return an empty list when every
                // bar lies in a hole.
                var drs = _beamViewModel.GetLacings0().ToList();
                if (drs.Count > 0)
                {
                    return GetDragRabers(drs);
                }
                return null;
            }
        }

        public List<LineRaber> DragRabers1
        {
            get
            {
                var drs = _beamViewModel.GetLacings1().ToList();
                if(drs.Count>0)
                {
                    return GetDragRabers(drs);
                }
                return null;
            }
        }

        public List<LineRaber> DragRabers2
        {
            get
            {
                var drs = _beamViewModel.GetLacings2().ToList();
                if (drs.Count > 0)
                {
                    return GetDragRabers(drs);
                }
                return null;
            }
        }

        
        public List<LineRaber> DragRabers3
        {
            get
            {
                var drs = _beamViewModel.GetLacings3().ToList();
                if (drs.Count > 0)
                {
                    return GetDragRabers(drs);
                }
                return null;
            }
        }

        public List<LineRaber> DragRabers4
        {
            get
            {
                var drs = _beamViewModel.GetLacings4().ToList();
                if (drs.Count > 0)
                {
                    return GetDragRabers(drs);
                }
                return null;
            }
        }

        /// <summary>
        /// 抽筋弯钩长度
        /// </summary>
        public double DragWGLength
        {
            get { return _beamViewModel.Lacing_Length_HookLiner.MMToFeet(); }
        }

        /// <summary>
        /// Sums the lengths of DragRabers0 to DragRabers3 only; each of those properties is read
        /// twice, so every row's lacing query and hole check run twice per call.
        /// </summary>
        public int DragRabersCount
        {
            get
            {
                var count = 0;
                if (DragRabers0 != null)
                {
                    count += DragRabers0.Count();
                }
                if (DragRabers1 != null)
                {
                    count += DragRabers1.Count();
                }
                if (DragRabers2 != null)
                {
                    count += DragRabers2.Count();
                }
                if (DragRabers3 != null)
                {
                    count += DragRabers3.Count();
                }
                return count;
            }
        } 

        /// <summary>
        /// 获取抽筋线组
        /// </summary>
        private List<LineRaber> GetDragRabers(List<IBeePCChild_Lacing> dragRabers)
        {
            // Converts each lacing to a LineRaber with transformed ends and skips it when its
            // start point lies in a hole; the end point is not checked.
            var lsRabers = new List<LineRaber>();

            foreach (var dr in dragRabers)
            {
                var lr = new LineRaber();
                lr.RaberSp = TransfromPt(dr.XYZ1);
                lr.RaberEp = TransfromPt(dr.XYZ2);
                if (CheckRebarInHole(lr.RaberSp))
                {
                    continue;
                }
                lsRabers.Add(lr);

            }
            return lsRabers;
        }
           


        #endregion

        #region 梁箍筋预制数据

        /// <summary>
        /// 从梁左端至首次箍筋间距 单位：英尺
        /// </summary>
        public double GJToLeftDis
        {
            // Adds half the hoop diameter to MaskantThinkness in millimetres before converting,
            // for example 10 mm diameter and 25 mm gives 30 mm in feet.
            get { return (_beamViewModel.Hooping_Diameter / 2 + _beamViewModel.MaskantThinkness).MMToFeet(); }
        }
        
        /// <summary>
        /// 加密区1
        /// </summary>
        public List<XYZ> LeftEncryptRebarPts
        {
            get
            {
                // Hoops are split into three groups by ID: below 103200 here, 103200 up to but not
                // including 103300 in RightEncryptRebarPts, and 103300 or more in
                // UnEncryptRebarPts. Each group returns the transformed Min corners, or null when
                // empty.
                var lsBeam = _beamViewModel.GetHoopings().ToList().FindAll(x => x.ID < 103200);
                if (lsBeam.Count() > 0)
                {
                    return lsBeam.Select(x => TransfromPt(x.Min)).ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// 加密区2
        /// </summary>
        public List<XYZ> RightEncryptRebarPts
        {
            get
            {
                var lsBeam = _beamViewModel.GetHoopings().ToList().FindAll(x => x.ID >= 103200&&x.ID<103300);
                if (lsBeam.Count() > 0)
                {
                    return lsBeam.Select(x => TransfromPt(x.Min)).ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// 非加密区
        /// </summary>
        public List<XYZ> UnEncryptRebarPts
        {
            get
            {
                var lsBeam = _beamViewModel.GetHoopings().ToList().FindAll(x => x.ID >= 103300);
                if (lsBeam.Count() > 0)
                {
                    return lsBeam.Select(x => TransfromPt(x.Min)).ToList();
                }
                return null;
            }
        }
        /// <summary>
        /// 获得箍筋信息
        /// </summary>
        public List<HoopRebar> HoopRebars
        {
            get
            {
                // Every field is filled before the hole test, and a hoop is dropped when its
                // transformed Min corner lies in any hole, so indices here need not match
                // GetHoopings.
                var returnHooprebars = new List<HoopRebar>();
                foreach (var hoopbeam in _beamViewModel.GetHoopings())
                {
                    var hr = new HoopRebar();
                    hr.MaxPt = TransfromPt(hoopbeam.Max);
                    hr.MinPt = TransfromPt(hoopbeam.Min);
                    hr.HoopType = hoopbeam.CloseType;
                    hr.WgLength = hoopbeam.EndLength.MMToFeet();
                    // Height is the raw Z extent without Math.Abs, while Width takes the absolute
                    // Y extent.
                    hr.Height = (hoopbeam.Max.Z - hoopbeam.Min.Z).MMToFeet();
                    hr.Width = (Math.Abs(hoopbeam.Max.Y - hoopbeam.Min.Y)).MMToFeet();
                    hr.RebarFb = ReHooprebarFb(hoopbeam);
                    hr.CenterRebarPt = GetCenterPts(hoopbeam);
                    if(CheckRebarInHole(hr.MinPt))
                    {
                        continue;
                    }
                    returnHooprebars.Add(hr);

                }
                return returnHooprebars;
            }
        }

        /// <summary>
        /// 检测箍筋是否处于孔洞中
        /// </summary>
        private bool CheckRebarInHole(XYZ xyz)
        {
            // Returns true at the first hole that contains the point and false when beamHoldeList
            // is empty.
            foreach (var bcm in beamHoldeList)
            {
                var isin = this.checkRebarInHole(xyz, bcm.HoopHolePos, bcm.HoopHoleWidth);
                if (isin)
                {
                    return isin;
                }
            }
            return false;
        }

        private bool checkRebarInHole(XYZ xyz, double hoopHolePos,double hoopholeWidth)
        {
            // Measures from the box corner BRDPt back along VecX by the hole position plus
            // RightAside, then spans hoopholeWidth further in the same direction; hoopholeWidth
            // must exceed Revit's short-curve tolerance or CreateBound throws.
            var pt = BeamBoundBox.BRDPt - VecX * (hoopHolePos+this.RightAside);
            var line = Line.CreateBound(pt, pt - VecX * hoopholeWidth);
            // The point is projected onto the unbounded line through the segment, then its
            // distance to the bounded segment is tested against 0.001, so in effect only the
            // point's position along VecX decides the result. For example, a position of 1.0 and
            // RightAside 0.5 with width 0.8 accepts points between 1.5 and 2.3 back from BRDPt.
            var pts = RevitExpand.ProjectXyzToUnBoundLine(line, xyz);
            if (line.Distance(pts) > 0.001)
            {
                return false;
            }
            return true;
        }

        public double EncrypHoopLengthL
        {
            get { return _beamViewModel.Hooping_Encryption_Length_Left.MMToFeet(); }
        }

        public double EncrypHoopLengthR
        {
            get { return _beamViewModel.Hooping_Encryption_Length_Right.MMToFeet(); }
        }

        /// <summary>
        /// 返回箍筋相交扩展标记
        /// </summary>
        private int ReHooprebarFb(IBeePCChild_Hooping_Beam hoopbeam)
        {
            // IDs from 103100 up to but not including 103300 get flag 3 and all others get 0; this
            // range overlaps the left and right groups used by the encryption point lists.
            if (hoopbeam.ID >= 103100 && hoopbeam.ID < 103300)
            {
                return 3;
            }
            return 0;
        }

        

        /// <summary>
        /// 抗震箍筋
        /// </summary>
        public List<HoopRebar>  SmallHoopRebars
        {
            get
            {
                // Only hoops with three or more legs produce entries; the hole test uses MinPt as
                // in HoopRebars.
                var returnHooprebars = new List<HoopRebar>();
                foreach (var hoopbeam in _beamViewModel.GetHoopings())
                {
                    if (hoopbeam.BruchCount >= 3)
                    {
                        var hr = new HoopRebar();
                        hr.Height = (hoopbeam.Max.Z - hoopbeam.Min.Z).MMToFeet();
                        
                        hr.WgLength = hoopbeam.EndLength.MMToFeet();
                        // With three legs the entry degenerates to a single point, with type -2
                        // and zero width; with four legs it spans both leg points and raises MaxPt
                        // by Height. Any other count fills only Height and WgLength, leaving the
                        // type, width and points unset.
                        if (hoopbeam.BruchCount == 3)
                        {
                            hr.HoopType = -2;
                            hr.Width = 0;
                            hr.MinPt = TransfromPt(hoopbeam.BruchXYZ1);
                            hr.MaxPt = TransfromPt(hoopbeam.BruchXYZ1);
                        }
                        else if (hoopbeam.BruchCount == 4)
                        {
                            hr.HoopType = hoopbeam.CloseType;
                            hr.Width = (Math.Abs(hoopbeam.BruchXYZ2.Y - hoopbeam.BruchXYZ1.Y)).MMToFeet();
                            hr.MinPt = TransfromPt(hoopbeam.BruchXYZ1);
                            hr.MaxPt = TransfromPt(hoopbeam.BruchXYZ2);
                            hr.MaxPt = new XYZ(hr.MaxPt.X, hr.MaxPt.Y, hr.MaxPt.Z + hr.Height);
                        }
                        hr.RebarFb = ReHooprebarFb(hoopbeam);
                        if (CheckRebarInHole(hr.MinPt))
                        {
                            continue;
                        }
                        returnHooprebars.Add(hr);
                    }
                }
                return returnHooprebars;
            }
        }
        /// <summary>
        /// 箍筋肢数
        /// </summary>
        public int HoopCount { get { return _beamViewModel.Hooping_Branch_Count; } }

        /// <summary>
        /// 底筋排间距
        /// </summary>
        public double Rebar_Bottom_RowDistance
        {
            get { return _beamViewModel.Rebar_Bottom_RowDistance.MMToFeet(); }
        }

        /// <summary>
        /// 第n排腰筋与梁顶部距离
        /// </summary>
        public double Rebar_Yao_RowDistance(int rowindex)
        {
            // Rows 0 to 3 map to their symbol distances, where row 0 is measured to the top and
            // each later row to the previous one; any other index returns 0.
            var dis = 0.0;
            if (rowindex == 0)
            {
                dis = _beamViewModel.Rebar_Lumbar_Distance_Row0ToTop;
            }
            else if (rowindex == 1)
            {
                dis = _beamViewModel.Rebar_Lumbar_Distance_Row1To0;
            }
            else if (rowindex == 2)
            {
                dis = _beamViewModel.Rebar_Lumbar_Distance_Row2To1;
            }
            else if(rowindex==3)
            {
                dis = _beamViewModel.Rebar_Lumbar_Distance_Row3To2;
            }
            return dis.MMToFeet();
        }

        /// <summary>
        /// 梁记录点到末端箍筋的长度 单位：英尺
        /// </summary>
        public double Hooping_Distance_Bottom { get { return _beamViewModel.Hooping_Distance_Bottom.MMToFeet(); } }

        /// <summary>
        /// 非加密间距 单位:英尺
        /// </summary>
        public double UnEncryptRebarDis
        {
            get
            {
                // Type 0 uses the plain hoop spacing, and every other type uses the
                // non-encrypted-zone spacing.
                if (_beamViewModel.Hooping_Encryption_Type == 0)
                {
                    return _beamViewModel.Hooping_Distance.MMToFeet();
                }
                return _beamViewModel.Hooping_Encryption_Distance_Un.MMToFeet();
            }
        }

        /// <summary>
        /// 左加密间距 单位：英尺
        /// </summary>
        public double LeftEncryptRebarDis
        {
            // Halves the millimetre spacing before conversion, for example 100 mm gives 50 mm in
            // feet; RightEncryptRebarDis does the same.
            get { return (_beamViewModel.Hooping_Encryption_Distance_Left / 2).MMToFeet(); }
        }

        /// <summary>
        /// 右加密间距 单位:英尺
        /// </summary>
        public double RightEncryptRebarDis
        {
            get { return (_beamViewModel.Hooping_Encryption_Distance_Right / 2).MMToFeet(); }
        }
        #endregion

        #region 梁底部钢筋预制数据

        #region 上下排布底筋预制数据

        public List<AnchorRebarXYZ> BottomRebarStartPts0
        {
            get
            {
                var bottom0 = _beamViewModel.GetRebars_Bottom0();
                return StRaberDataSet(bottom0).ToList();
            }
        }

        private IEnumerable<AnchorRebarXYZ> StRaberDataSet(IEnumerable<IBeePCChild_Rebar_Beam> bottom0)
        {
            // Lazy projection of each bar's first end: anchor, line and outer points are
            // transformed, the angle goes from degrees to radians, and GetEndLength is called with
            // side 0. EndRaberDataSet uses the second end with side 1, and callers materialise
            // both with ToList.
            return bottom0.Select(ar => new AnchorRebarXYZ
            {
                AnchorPt = TransfromPt(ar.BeePCXYZ1.XYZ),
                RebarPt = TransfromPt(ar.BeePCLine.XYZ1),
                RebarOutPt = TransfromPt(ar.BeePCXYZ1_Out.XYZ),
                LastAngel = ((Math.PI / 180)*ar.LeftOut_Angle),
                OutType = ar.LeftOutType,
                EndLength = GetEndLength(ar, 0),
                LastRaberLength = ar.LeftOut_Length.MMToFeet(),
                bottomRebarDia = ar.Diameter.MMToFeet()
            });
        }

        public List<AnchorRebarXYZ> BottomRebarEndPts0
        {
            get
            {
                var bottom0 = _beamViewModel.GetRebars_Bottom0();
                return EndRaberDataSet(bottom0).ToList();
            }
        }

        private IEnumerable<AnchorRebarXYZ> EndRaberDataSet(IEnumerable<IBeePCChild_Rebar_Beam> bottom0)
        {
            return bottom0.Select(ar => new AnchorRebarXYZ
            {
                AnchorPt = TransfromPt(ar.BeePCXYZ2.XYZ),
                RebarPt = TransfromPt(ar.BeePCLine.XYZ2),
                RebarOutPt = TransfromPt(ar.BeePCXYZ2_Out.XYZ),
                LastAngel = ((Math.PI / 180) * ar.RightOut_Angle),
                OutType = ar.RightOutType,
                EndLength = GetEndLength(ar,1),
                LastRaberLength = ar.RightOut_Length.MMToFeet(),
                bottomRebarDia = ar.Diameter.MMToFeet()
            });
        }

        public List<AnchorRebarXYZ> BottomRebarStartPts1
        {
            get
            {
                var bottom0 = _beamViewModel.GetRebars_Bottom1();
                return StRaberDataSet(bottom0).ToList();
            }
        }

        public List<AnchorRebarXYZ> BottomRebarEndPts1
        {
            get
            {
                var bottom0 = _beamViewModel.GetRebars_Bottom1();
                return EndRaberDataSet(bottom0).ToList();
            }
        }

        public List<AnchorRebarXYZ> BottomRebarStartPts2
        {
            get
            {
                var bottom0 = _beamViewModel.GetRebars_Bottom2();
                return StRaberDataSet(bottom0).ToList();
            }
        }

        public List<AnchorRebarXYZ> BottomRebarEndPts2
        {
            get
            {
                var bottom0 = _beamViewModel.GetRebars_Bottom2();
                return EndRaberDataSet(bottom0).ToList();
            }
        }

        public List<AnchorRebarXYZ> BottomRebarStartPts3
        {
            get
            {
                var bottom0 = _beamViewModel.GetRebars_Bottom3();
                return StRaberDataSet(bottom0).ToList();
            }
        }

        public List<AnchorRebarXYZ> BottomRebarEndPts3
        {
            get
            {
                var bottom0 = _beamViewModel.GetRebars_Bottom3();
                return EndRaberDataSet(bottom0).ToList();
            }
        }

        /// <summary>
        /// 下面全部底筋 上下排全部在此
        /// </summary>
        public List<DiRebar> Rebar_Bottom
        {
            get
            {
                // Concatenates bottom rows 0, 1, 2 and 3 in that order before converting, so
                // DiRebar order follows row order.
                var lsbeam = _beamViewModel.GetRebars_Bottom0().ToList();
                lsbeam.AddRange(_beamViewModel.GetRebars_Bottom1());
                lsbeam.AddRange(_beamViewModel.GetRebars_Bottom2());
                lsbeam.AddRange(_beamViewModel.GetRebars_Bottom3());
                var dirabers = GetDiRebar(lsbeam);
                return dirabers.ToList();
            }
        } 


         

        #endregion


        #region 中部腰筋

        /// <summary>
        /// 第一排腰筋实例
        /// </summary>
        public List<DiRebar> Rebars_Lumbar0
        {
            get
            {
                IEnumerable<IBeePCChild_Rebar_Beam> lum0 = _beamViewModel.GetRebars_Lumbar0();
                return GetDiRebar(lum0).ToList();
            }
        }
        /// <summary>
        /// 第二排腰筋实例
        /// </summary>
        public List<DiRebar> Rebars_Lumbar1
        {
            get
            {
                IEnumerable<IBeePCChild_Rebar_Beam> lum0 = _beamViewModel.GetRebars_Lumbar1();
                return GetDiRebar(lum0).ToList();
            }
        }
        /// <summary>
        /// 第三排腰筋实例
        /// </summary>
        public List<DiRebar> Rebars_Lumbar2
        {
            get
            {
                IEnumerable<IBeePCChild_Rebar_Beam> lum0 = _beamViewModel.GetRebars_Lumbar2();
                return GetDiRebar(lum0).ToList();
            }
        }
        /// <summary>
        /// 第四排腰筋实例
        /// </summary>
        public List<DiRebar> Rebars_Lumbar3
        {
            get
            {
                IEnumerable<IBeePCChild_Rebar_Beam> lum0 = _beamViewModel.GetRebars_Lumbar3();
                return GetDiRebar(lum0).ToList();
            }
        }

        /// <summary>
        /// 第五排腰筋实例
        /// </summary>
        public List<DiRebar> Rebars_Lumbar4
        {
            get
            {
                IEnumerable<IBeePCChild_Rebar_Beam> lum0 = _beamViewModel.GetRebars_Lumbar4();
                return GetDiRebar(lum0).ToList();
            }
        }

        /// <summary>
        /// 全部腰筋
        /// </summary>
        public List<DiRebar> Rebars_Lumbar
        {
            get
            {
                // Covers lumbar rows 0 to 3; row 4 is available only through Rebars_Lumbar4, so
                // LsAnchorPlate does not see it.
                var lsbeam = _beamViewModel.GetRebars_Lumbar0().ToList();
                lsbeam.AddRange(_beamViewModel.GetRebars_Lumbar1());
                lsbeam.AddRange(_beamViewModel.GetRebars_Lumbar2());
                lsbeam.AddRange(_beamViewModel.GetRebars_Lumbar3());
                var dirabers = GetDiRebar(lsbeam);
                return dirabers.ToList();
            }
        }
        #endregion

        #endregion
        #endregion

        /// <summary>
        /// The Bound built in the constructor from the box corners TLUPt, TLDPt, TRUPt and TRDPt.
        /// </summary>
        public Bound XYBound => art;


        public string GjName => this.GJName;
        public ElementId PCEleId { get { return _eleID; } }

        /// <summary>
        /// The line created in the constructor from the Bound's LBpoint to its RTpoint; CenterP
        /// evaluates it at normalised parameter 0.5, its midpoint.
        /// </summary>
        public Line CenLine => aru;

        public XYZ CenterP => aru.Evaluate(0.5, true);

        /// <summary>
        /// Builds the full HangPoints list just to count it.
        /// </summary>
        public int MJCount { get { return this.HangPoints.Count; } }
        public int MJCount1 { get { return 0; } }

        public int DDType { get { return _beamViewModel.HangingPoint_Type; } }
        public int DDType1 { get { return 0; } }

        /// <summary>
        /// 是否含附件或孔洞
        /// </summary>
        public bool IsFJ
        {
            get
            {
                // True when _gjModel has any entry or at least one hole was found in the
                // constructor.
                if (_gjModel.Count > 0 || beamHoldeList.Count>0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 获取箍筋中心点
        /// </summary>
        private List<XYZ> GetCenterPts(IBeePCChild_Hooping_Beam hoop_Beam)
        {
            // Three legs give one point, four legs give two, and any other count gives an empty
            // list.
            var pts = new List<XYZ>();
            if (hoop_Beam.BruchCount == 3)
            {
                pts.Add(TransfromPt(hoop_Beam.BruchXYZ1));
            }
            if (hoop_Beam.BruchCount == 4)
            {
                pts.Add(TransfromPt(hoop_Beam.BruchXYZ1));
                pts.Add(TransfromPt(hoop_Beam.BruchXYZ2));
            }
            return pts;
        }

        public XYZ AngleVec(AnchorRebarXYZ anchorRebarXyz)
        {
            var proPt = XYZ.Zero;
            // Projects the anchor onto the unbounded line through the bar point along VecX and
            // returns the offset from that foot to the anchor, for example bar point (0,0,0),
            // anchor (2,0,0.5) and VecX along X give (0,0,0.5). If Project returns null, the
            // origin is used and the anchor itself comes back as the vector.
            var ir = Line.CreateUnbound(anchorRebarXyz.RebarPt, VecX).Project(anchorRebarXyz.AnchorPt);
            if (ir != null)
            {
                proPt = ir.XYZPoint;
            }
            return anchorRebarXyz.AnchorPt - proPt;

        }


        public List<Curve> GetPCProfile(AtlaViewStyle atlaVStyle)
        {
            // Returns a new empty list whatever style is passed.
            return new List<Curve>();
        }

        /// <summary>
        /// Splits a curve into the pieces outside the holes, with isReverse choosing which end the
        /// sort starts from.
        /// </summary>
        private List<Curve> ReturnNewProFile(Curve curve, bool isReverse)
        {
            var newCurves=new List<Curve>();
            var sp = curve.GetEndPoint(0);
            var ep = curve.GetEndPoint(1);
            if (isReverse)
            {
                sp = curve.GetEndPoint(1);
                ep = curve.GetEndPoint(0);
            }
            var pt = new List<XYZ>();
            // Each hole adds two points, the projections of its BLDPt and BRDPt onto the curve, so
            // the list always has an even count; with no holes the result is empty rather than the
            // whole curve.
            foreach (var beamHole in beamHoldeList)
            {
                var beamHolePt = RevitExpand.ProjectXYZToCurve(curve, beamHole.IntersecShape.BLDPt);
                pt.Add(beamHolePt);
                var beamHolePt2 = RevitExpand.ProjectXYZToCurve(curve, beamHole.IntersecShape.BRDPt);
                pt.Add(beamHolePt2);
            }
            if (pt.Count > 0)
            {
                RevitExpand.SortXyzTopt(ref pt, sp);
                // After sorting from sp, the first point closes a segment from sp, the last opens
                // one to ep, and each even index i pairs with i-1. For example, two holes give p0
                // to p3, which keep sp–p0, p1–p2 and p3–ep.
                for (int i = 0; i < pt.Count; i++)
                {
                    var xyz = pt[i];
                    if (i == 0)
                    {
                        newCurves.Add(Line.CreateBound(sp,xyz));
                    }
                    else if (i == pt.Count - 1)
                    {
                        newCurves.Add(Line.CreateBound(xyz,ep));
                    }
                    else if(i!=0&&i%2==0)
                    {
                        newCurves.Add(Line.CreateBound(pt[i - 1] ,xyz));
                    }
                }
            }
            return newCurves;
        }


        /// <summary>
        /// The base constructor runs first, and every step here depends on the sizes and direction
        /// vectors that it leaves set.
        /// </summary>
        public BeamDataModel(FamilyInstance beam, BeamFamilySymbolEnt viewModel) : base(beam, FMode.Beam, viewModel)
        {
            _beamViewModel = viewModel;
            GjOffset = (_beamViewModel.FloorThickness + _beamViewModel.ModifyHeight).MMToFeet();
            // The as-cast yields null for an element placed by a curve, in which case reading
            // Point throws, so the beam must have a point location.
            LocationPoint lp = beam.Location as LocationPoint;
            _basePt = lp.Point;
            // Moves the location point back along _vecX by LeftAside and across by half the width,
            // so the box spans the width centred on the location, for example 0.4 ft to each side
            // for a 0.8 ft width.
            _basePt = _basePt - (_vecX * LeftAside) - (_vecY * BeamWidth / 2);
            // Drops the corner by the beam height plus floor thickness and modification height,
            // then derives the other three corners across the width and along the length.
            var blup = new XYZ(_basePt.X, _basePt.Y, _basePt.Z - this.BeamHeight - (this.FloorThickness+this.ModifyHeight));
            var brdp = blup + _vecY * BeamWidth;
            var tldp = blup + _vecX * BeamLength;
            var trdp = tldp + _vecY * BeamWidth;

            _boundBox = new ModelBoundBox(blup, tldp, trdp, brdp, this.BeamHeight);
            art = new Bound(_boundBox.TLUPt, _boundBox.TLDPt, _boundBox.TRUPt, _boundBox.TRDPt);
            this.aru = Line.CreateBound(this.art.LBpoint, this.art.RTpoint);


            // Called last so that each BeamHole built from this instance sees the box, Bound and
            // centre line already set.
            this.IntersectShapeDataIni();
        }

        public ModelBoundBox IntersecShape
        {
            get
            {
                // Returns the first hole's shape, or null when there are no holes.
                if (beamHoldeList.Count > 0)
                {
                    return beamHoldeList[0].IntersecShape;
                }
                return null;
            }
        }

        /// <summary>
        /// 比较梁孔洞
        /// </summary>
        public bool IntersectShapeCompare(BeamDataModel compareModel)
        {
            // Counts the holes in this beam that have a match in compareModel, with all six
            // dimensions within 0.00328 and the same IsNoCutRebar. The check runs one way only,
            // and one hole there may match several here. With no holes here the result is true.
            var succesNumCount = 0;

            foreach (var beamM in beamHoldeList)
            {
                foreach (var beamM1 in compareModel.beamHoldeList)
                {
                    if (beamM.beamCutWidth.IsAlmostEqualTo(beamM1.beamCutWidth,0.00328) &&
                        beamM.beamCutHPos.IsAlmostEqualTo(beamM1.beamCutHPos,0.00328) &&
                        beamM.beamCutDepth.IsAlmostEqualTo(beamM1.beamCutDepth,0.00328) &&
                        beamM.beamCutDepthPos.IsAlmostEqualTo(beamM1.beamCutDepthPos,0.00328) &&
                        beamM.beamCutVPos.IsAlmostEqualTo(beamM1.beamCutVPos,0.00328) &&
                        beamM.beamCutHeight.IsAlmostEqualTo(beamM1.beamCutHeight, 0.00328)&&
                        beamM.IsNoCutRebar==beamM1.IsNoCutRebar)
                    {
                        succesNumCount++;
                        break;
                    }
                }
            }

            if (succesNumCount == this.beamHoldeList.Count)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Filled once by IntersectShapeDataIni and replaced only there; other members read it but
        /// do not modify it.
        /// </summary>
        public List<BeamHole> beamHoldeList { get; private set; }

        /// <summary>
        /// 梁孔洞数据
        /// </summary>
        void IntersectShapeDataIni()
        {
            // Tries hole indices 0, 1 and 2 and keeps only those whose IntersecShape is not null,
            // so the list holds at most three holes in index order.
            this.beamHoldeList = new List<BeamHole>();
            var _iS = new BeamHole(this, 0);
            if (_iS.IntersecShape != null)
            {
                this.beamHoldeList.Add(_iS);
            }

            _iS = new BeamHole(this, 1);
            if (_iS.IntersecShape != null)
            {
                this.beamHoldeList.Add(_iS);
            }

            _iS = new BeamHole(this, 2);
            if (_iS.IntersecShape != null)
            {
                this.beamHoldeList.Add(_iS);
            }

        }

        /// <summary>
        /// 首个孔洞底边中点至梁中平面距离
        /// </summary>
        public double DisToLeft3_3
        {
            get
            {
                if (beamHoldeList.Count > 0)
                {
                    // Measures from the plane normal to VecX through the box midpoint (BLDPt plus
                    // TLUPt, halved) to the midpoint of the first hole's BLDPt–BRDPt edge; returns
                    // -1 when there are no holes.
                    var bd = beamHoldeList[0].IntersecShape;
                    var beamMidPt = (BeamBoundBox.BLDPt + BeamBoundBox.TLUPt)/2;
                    return VecX.CreatePlane(beamMidPt).PDisToPlane((bd.BLDPt + bd.BRDPt) / 2);
                }
                return -1;
            }
        }

        public double DisToLeft2_2
        {
            get
            {
                var beamMidPt = (BeamBoundBox.BLDPt + BeamBoundBox.TLUPt) / 2;
                var pl = VecX.CreatePlane(beamMidPt);
                // Type 2 reads the right encryption points and any other non-zero type reads the
                // left ones, taking the middle point not in a hole, for example index 2 of five.
                // The chosen list must be non-null and keep at least one point after filtering,
                // otherwise the call throws. Type 0 returns 100 converted with MMToFeet.
                if (EncryptType == 2)
                {
                    var hoopXYZs = RightEncryptRebarPts.FindAll(x => !CheckRebarInHole(x)).ToList();
                    return pl.PDisToPlane(hoopXYZs[hoopXYZs.Count / 2]);

                }
                else if (EncryptType != 0)
                {
                    var hoopXYZs = LeftEncryptRebarPts.FindAll(x => !CheckRebarInHole(x)).ToList();
                    return pl.PDisToPlane(hoopXYZs[hoopXYZs.Count / 2]);
                }
                return 100d.MMToFeet();
            }
        }

        public double DistoLeft1_1
        {
            get
            {
                var beamMidPt = (BeamBoundBox.BLDPt + BeamBoundBox.TLUPt) / 2;
                var pl = VecX.CreatePlane(beamMidPt);
                // With more than two points left after the hole filter, the middle one is used;
                // with one or two, the first. With none, or when the list is null or empty, the
                // distance is measured to the box midpoint between BLDPt and TRDPt.
                if (UnEncryptRebarPts != null&&UnEncryptRebarPts.Count>0)
                {
                    var hoopXYZs = UnEncryptRebarPts.FindAll(x=>!CheckRebarInHole(x)).ToList();
                    double pdis = 0;
                    if (hoopXYZs.Count > 2)
                    {
                        pdis = pl.PDisToPlane(hoopXYZs[hoopXYZs.Count/2]);
                    }
                    else if (hoopXYZs.Count == 0)
                    {
                        pdis = pl.PDisToPlane((BeamBoundBox.BLDPt + BeamBoundBox.TRDPt)/2);
                    }
                    else
                    {
                        pdis = pl.PDisToPlane(hoopXYZs[0]);
                    }
                    return pdis;
                }
                return pl.PDisToPlane((BeamBoundBox.BLDPt + BeamBoundBox.TRDPt) / 2);
            }
        }


        public bool Compare(BeamDataModel tagerModel)
        {
            // Beams match only when their SymbolTypeID values are equal, their FsGj counts are
            // equal, every FsGj entry of the target matches some entry here, and their hole lists
            // have equal counts that pass IntersectShapeCompare; any failed step returns false.
            if (tagerModel.SymbolTypeID() == this.SymbolTypeID())
            {
                bool isnew = true;
                if (tagerModel.FsGj.Count == this.FsGj.Count)
                {
                    int succesCount = 0;
                    foreach (var fsGj in tagerModel.FsGj)
                    {
                        foreach (var fsGj1 in this.FsGj)
                        {
                            if (fsGj.Compare(fsGj1))
                            {
                                succesCount++;
                                break;
                            }
                        }
                    }
                    if (succesCount == tagerModel.FsGj.Count)
                    {
                        isnew = true;
                    }
                    else
                    {
                        isnew = false;
                    }
                    if (isnew)
                    {
                        if (this.beamHoldeList.Count == tagerModel.beamHoldeList.Count)
                        {
                            isnew = this.IntersectShapeCompare(tagerModel);
                        }
                        else
                        {
                            isnew = false;
                        }
                    }
                    return isnew;
                }
                return false;
            }
            return false;
        }
    }
}

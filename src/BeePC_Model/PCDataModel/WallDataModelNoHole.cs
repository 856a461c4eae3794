/*
 * Adapts the no-hole shear wall view data for detail and quantity use. The base class's wall view
 * model is read through a cast to WallFamilySymbolEnt_UnHole. Most length properties convert its
 * millimetre values to Revit feet with RoutineMathod.MMToFeet on every read. Rebar, hoist and
 * sleeve lists are rebuilt on each read through base-class converters, and sleeve points go
 * through TransfromPt. The constructor runs DataIni to build the bounding box, bound and center
 * line, then copies the hoist count and type once. The static Get helpers read one named parameter
 * from a FamilySymbol and give 0 when it is missing.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_BaseModel.CommonModel;
using BeePC_Model.ParamModel;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel
{
    /// <summary>
    /// 无洞剪力墙数据模型
    /// </summary>
    public class WallDataModelNoHole : WallBaseDataModel
    {
        /// <summary>
        /// 无洞剪力墙视图模型
        /// </summary>
        private WallFamilySymbolEnt_UnHole _wallNoHole => _wallViewData as WallFamilySymbolEnt_UnHole;

        /// <summary>
        /// 剪力墙族类型
        /// </summary>
        public WallFamilySymbolEnt_UnHole WallNoHoleFamilySymbol => _wallNoHole;

        /// <summary>
        /// _wallNoHole comes from an as cast, so if the view data is not a
        /// WallFamilySymbolEnt_UnHole it is null, and this and every other member that reads it
        /// throws NullReferenceException. IsRoughFace is passed through as an int with no unit
        /// conversion.
        /// </summary>
        public int IsRoughFace => _wallNoHole.IsRoughFace;

        /// <summary>
        /// 套筒预留高度（为了与现行代码兼容，将原来的Tt标签预留）
        /// </summary>
        public double TTHeight => RoutineMathod.MMToFeet(_wallNoHole.Sleeve_Height);
        /// <summary>
        /// 左槽口宽度
        /// </summary>
        public double LeftGrooveWidth => RoutineMathod.MMToFeet(_wallNoHole.LeftGrooveWidth);
        /// <summary>
        /// 左槽口厚度
        /// </summary>
        public double LeftGrooveThickness => RoutineMathod.MMToFeet(_wallNoHole.LeftGrooveThickness);
        /// <summary>
        /// 板厚(剪力墙距离板的顶点）
        /// </summary>
        public double BanThickness => RoutineMathod.MMToFeet(_wallNoHole.TopDis1);
        /// <summary>
        /// 墙框调节高度
        /// </summary>
        public double AdjustHeight => RoutineMathod.MMToFeet(_wallNoHole.TopDis2);

        /// <summary>
        /// 平直段分布筋所在的楼层
        /// </summary>
        public override string DHRebarLevel => _wallNoHole.Ring_SelectedLevel;

        /// <summary>
        /// 环筋直径
        /// </summary>
        public override double DHDiameter => RoutineMathod.MMToFeet(_wallNoHole.Ring_Diameter);

        /// <summary>
        /// 扶手筋标高起点
        /// </summary>
        public double Fushi2
        {
            get
            {
                // The default is mid-height: the Z of the box's BLDPt plus half of Height. It is
                // used when there are no 3La lacing bars.
                var fs2 = BoundBox.BLDPt.Z + Height / 2;
                // Brace3La builds a new converted list on each read, so this getter converts the
                // 3La bars twice.
                if (Brace3La.Count > 0)
                {
                    // Picks index columns × rows / 2, using integer division, and takes that bar's
                    // end point Z. For example, 3 columns and 4 rows give index 6, the seventh bar
                    // in list order.
                    fs2 = Brace3La[Brace3laColCount * Brace3laRowCount / 2].RaberEp.Z;
                }

                return fs2;
            }
        }

        /// <summary>
        /// 剪力墙开始位置和吊钉偏离值
        /// </summary>
        public double DisLeft3C => RoutineMathod.MMToFeet(_wallNoHole.DisLeft3C);

        /// <summary>
        /// 剪力墙3A直径
        /// </summary>
        public double RebarDia3a => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3a);

        /// <summary>
        /// 剪力墙3b直径
        /// </summary>
        public double RebarDia3b => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3b);

        /// <summary>
        /// 剪力墙3c直径
        /// </summary>
        public double RebarDia3c => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3c);

        /// <summary>
        /// 剪力墙3d直径
        /// </summary>
        public double RebarDia3d => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3d);

        /// <summary>
        /// 剪力墙3e直径
        /// </summary>
        public double RebarDia3e => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3e);

        /// <summary>
        /// 剪力墙3f直径
        /// </summary>
        public double RebarDia3f => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3f);

        /// <summary>
        /// 剪力墙3la直径
        /// </summary>
        public double RebarDia3La => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3La);

        /// <summary>
        /// 剪力墙3lb直径
        /// </summary>
        public double RebarDia3Lb => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3Lb);

        /// <summary>
        /// 剪力墙3lc直径
        /// </summary>
        public double RebarDia3Lc => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Diameter_3Lc);

        /// <summary>
        /// 剪力墙3a楼层
        /// </summary>
        public string Level3a => this._wallNoHole.Rebar_Level_3a;

        /// <summary>
        /// 剪力墙3b楼层
        /// </summary>
        public string Level3b => this._wallNoHole.Rebar_Level_3b;

        /// <summary>
        /// 剪力墙3c楼层
        /// </summary>
        public string Level3c => this._wallNoHole.Rebar_Level_3c;

        /// <summary>
        /// 剪力墙3d楼层
        /// </summary>
        public string Level3d => this._wallNoHole.Rebar_Level_3d;

        /// <summary>
        /// 剪力墙3e楼层
        /// </summary>
        public string Level3e => this._wallNoHole.Rebar_Level_3e;

        /// <summary>
        /// 剪力墙3f楼层
        /// </summary>
        public string Level3f => this._wallNoHole.Rebar_Level_3f;

        /// <summary>
        /// 剪力墙3la楼层
        /// </summary>
        public string Level3la => this._wallNoHole.Rebar_Level_3la;

        /// <summary>
        /// 剪力墙3lb楼层
        /// </summary>
        public string Level3lb => this._wallNoHole.Rebar_Level_3lb;

        /// <summary>
        /// 剪力墙3lc楼层
        /// </summary>
        public string Level3lc => this._wallNoHole.Rebar_Level_3lc;

        /// <summary>
        /// 剪力墙左侧到3La的距离
        /// </summary>
        public double DisLeft3La
        {
            get
            {
                // Checks the count of the converted Brace3La list, but the coordinate below is
                // read from the raw view-data list.
                if (Brace3La.Count > 0)
                {
                    // Uses X of the first raw 3La bar's XYZ1, converted from millimetres to feet
                    // with no TransfromPt applied. With no 3La bars, the fallback is half of
                    // Length.
                    return RoutineMathod.MMToFeet(this._wallNoHole.GetLacingRaber3La()[0].XYZ1.X);
                }
                else
                    return (Length / 2);
            }
        }

        /// <summary>
        /// 剪力墙3D间距增大
        /// </summary>
        public double RebarDis3d => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_Dis_3d);

        /// <summary>
        /// 剪力墙右侧3db2伸出长度
        /// </summary>
        public double Rebar3DB2ExpendLengthRight =>
            RoutineMathod.MMToFeet(this._wallNoHole.Rebar_3DB2_Length_Right);

        /// <summary>
        /// 剪力墙左侧3DB2伸出长度
        /// </summary>
        public double Rebar3DB2ExpendLengthLeft =>
            RoutineMathod.MMToFeet(this._wallNoHole.Rebar_3DB2_Length_Left);

        /// <summary>
        /// 剪力墙3A筋超顶的长度
        /// </summary>
        public double RebarVOut3aTop => RoutineMathod.MMToFeet(this._wallNoHole.Rebar_VerticalOut_3a_Top);

        /// <summary>
        /// 剪力墙吊钉伸出长度
        /// </summary>
        public double Nutdepth => RoutineMathod.MMToFeet(this._wallNoHole.Nutdepth);


        /// <summary>
        /// 剪力墙筋套筒种类
        /// </summary>
        public string SleeveType => this._wallNoHole.Sleeve_Type;


        /// <summary>
        /// 剪力墙3B-3E环筋位移信息
        /// </summary>
        public List<HoopRebar> HoopRebars3e
        {
            get
            {
                // Each read fetches the 3E horizontal bars from the view data and builds a new
                // HoopRebar list with ChangeViewDatatoAtlaData. Callers that use it repeatedly
                // should keep the result.
                var beePC = this._wallNoHole.GetHorizontalRaber_3E();
                var data = ChangeViewDatatoAtlaData(beePC);
                return data;
            }
        }


        /// <summary>
        /// 剪力墙3D扁虎筋
        /// </summary>
        public List<HoopRebar> HoopRebar3d
        {
            get
            {
                // Same conversion path as HoopRebars3e, applied to the 3D horizontal bars.
                var beePC = this._wallNoHole.GetHorizontalRaber_3D();
                var data = ChangeViewDatatoAtlaData(beePC);
                return data;
            }
        }

        /// <summary>
        /// 剪力墙3F环筋
        /// </summary>
        public List<HoopRebar> HoopRebar3f
        {
            get
            {
                // Same conversion path, applied to the 3F bars.
                var beePC = this._wallNoHole.GetHorizontalRaber_3F();
                var data = ChangeViewDatatoAtlaData(beePC);
                return data;
            }
        }

        /// <summary>
        /// 剪力墙3La拉接筋
        /// </summary>
        public List<BraceRebar> Brace3La
        {
            get
            {
                // Lacing bars go through ChangeViewBraceToAtlaBrace instead, which gives
                // BraceRebar items. The list is rebuilt on each read, and Fushi2 and DisLeft3La
                // pay that cost too.
                var beePC = this._wallNoHole.GetLacingRaber3La();
                var data = ChangeViewBraceToAtlaBrace(beePC);
                return data;
            }
        }

        /// <summary>
        /// 剪力墙3Lb拉接筋
        /// </summary>
        public List<BraceRebar> Brace3Lb
        {
            get
            {
                // Same brace conversion, applied to the 3Lb bars.
                var beePC = this._wallNoHole.GetLacingRaber3Lb();
                var data = ChangeViewBraceToAtlaBrace(beePC);
                return data;
            }
        }

        /// <summary>
        /// 剪力墙3Lc拉钩筋
        /// </summary>
        public List<BraceRebar> Brace3Lc
        {
            get
            {
                var beePC = this._wallNoHole.GetLacingRaber3Lc();
                var data = ChangeViewBraceToAtlaBrace(beePC);
                return data;
            }
        }

        /// <summary>
        /// 剪力墙3b竖横向筋
        /// </summary>
        public List<LineRaber> Rebar3b
        {
            get
            {
                var beePC = this._wallNoHole.GetVerticalRaber_3B();
                // 3B and 3C pass the AssortmentRebars<LineRaber> method as the second argument of
                // ChangeViewRebarToAtlaLineRaber. 3A below passes true instead, so the two calls
                // resolve to different overloads.
                var data = ChangeViewRebarToAtlaLineRaber(beePC, CommonTool.DataChangeAssist.AssortmentRebars<LineRaber>);
                return data;
            }
        }

        /// <summary>
        /// 剪力墙3C水平直行筋
        /// </summary>
        public List<LineRaber> Rebar3c
        {
            get
            {
                var beePC = this._wallNoHole.GetHorizontalRaber_3C();
                var data = ChangeViewRebarToAtlaLineRaber(beePC, CommonTool.DataChangeAssist.AssortmentRebars<LineRaber>);
                return data;
            }
        }

        /// <summary>
        /// 剪力墙3a竖直筋
        /// </summary>
        public List<LineRaber> Rebar3a
        {
            get
            {
                var beePC = this._wallNoHole.GetVerticalRaber_3A();
                var data = ChangeViewRebarToAtlaLineRaber(beePC, true);
                return data;
            }
        }

        /// <summary>
        /// 吊钉点
        /// </summary>
        public List<XYZ> DDPts => _wallNoHole.GetHoists().Select(x => TransfromPt(x.Origin)).ToList();

        /// <summary>
        /// 吊钉列表
        /// </summary>
        public override List<HoistModel> LsHoist => ChangeVHoistToDicHoist(_wallNoHole.GetHoists());

        /// <summary>
        /// 拉结筋的行数
        /// </summary>
        public int Brace3laRowCount => _wallNoHole.Brace3laRowCount;

        /// <summary>
        /// 拉结筋的列数
        /// </summary>
        public int Brace3laColCount => _wallNoHole.Brace3laColCount;

        /// <summary>
        /// 剪力墙套筒的位置列表
        /// </summary>
        public List<XYZ> SleevePts
        {
            get
            {
                var lstSleevePt = new List<XYZ>();
                // Produces one point per entry of GetTaoTongS, in that order; an empty source
                // gives an empty list.
                foreach (var ttGrp in _wallNoHole.GetTaoTongS())
                {
                    // Each sleeve position is the midpoint of its MinXyz and MaxXyz, then mapped
                    // through TransfromPt. For example, Min (0,0,0) and Max (2,4,6) give (1,2,3)
                    // before the transform.
                    var ttPt = (ttGrp.MinXyz + ttGrp.MaxXyz) / 2;
                    ttPt = TransfromPt(ttPt);
                    lstSleevePt.Add(ttPt);
                }

                return lstSleevePt;
            }
        }

        /// <summary>
        /// 墙垛的厚度
        /// </summary>
        public double PedestalThickness => RoutineMathod.MMToFeet(_wallNoHole.PedestalThickness);

        /// <summary>
        /// 套筒的相关信息
        /// </summary>
        public override List<SleeveInfo> Sleeves
        {
            get
            {
                var lstSleeveInfo = new List<SleeveInfo>();
                // All sleeves are described by a single SleeveInfo. With no sleeve points, the
                // result is an empty list rather than an entry with Count 0.
                if (SleevePts.Count > 0)
                {
                    var sleeveProduct = new SleeveInfo();
                    // SetSleeveInfo fills the product details from Selected_SleeveProduct through
                    // the ref parameter, before Count and the points are set.
                    SetSleeveInfo(ref sleeveProduct, _wallNoHole.Selected_SleeveProduct);
                    // SleevePts rebuilds its list on each access, so Count and LsSleevePt come
                    // from two separate evaluations.
                    sleeveProduct.Count = SleevePts.Count;
                    sleeveProduct.LsSleevePt = SleevePts;
                    lstSleeveInfo.Add(sleeveProduct);
                }

                return lstSleeveInfo;
            }
        }

        public List<KeySlot> LeftKeySlots
        {
            get
            {
                var lsModel = _wallNoHole.GetLeftKeySolts();
                // KeySlotDataChange builds the KeySlot list from the left slot models using two
                // selectors. The first gives each slot's Z extent (Max.Z − Min.Z) and the second
                // its Y extent (Max.Y − Min.Y).
                return KeySlotDataChange(lsModel, x => x.Max.Z - x.Min.Z, x => x.Max.Y - x.Min.Y);
            }
        }

        /// <summary>
        /// Key-slot sizes are stored in millimetres and converted to feet here. KeySlotThicknessDis
        /// reads KeySlotThicknessDif from the view data.
        /// </summary>
        public double KeySlotThicknessDis => RoutineMathod.MMToFeet(_wallNoHole.KeySlotThicknessDif);

        public double KeySlotWidth => RoutineMathod.MMToFeet(_wallNoHole.KeySlotWidth);

        public double KeySlotHeight => RoutineMathod.MMToFeet(_wallNoHole.KeySlotHeight);

        public double KeySlotStepDis => RoutineMathod.MMToFeet(_wallNoHole.KeySlotStepDis);

        public double KeySlotDepth => RoutineMathod.MMToFeet(_wallNoHole.KeySlotDepth);

        /// <summary>
        /// Passed through as an int, with no unit conversion.
        /// </summary>
        public int KeySlotIsThrough => _wallNoHole.IsThroughKeySlot;

        /// <summary>
        /// y向2~4分布点间距
        /// </summary>
        public double DisYFb => RoutineMathod.MMToFeet(_wallNoHole.Rebar_Dis_YAxis);

        /// <summary>
        /// 50%搭接距离
        /// </summary>
        public double A1 => RoutineMathod.MMToFeet(_wallNoHole.A1);

        /// <summary>
        /// The element is cast to FamilyInstance with as, so a non-instance element reaches the
        /// base constructor as null. DataIni must run after the base constructor, because it reads
        /// _basePt, _vecX and _vecY and the view data behind BanThickness and AdjustHeight.
        /// </summary>
        public WallDataModelNoHole(Element ele, WallFamilySymbolEnt viewModel) : base(ele as FamilyInstance, viewModel)
        {
            //剪力墙基本数据初始化
            DataIni();
            // Hoist count and type are copied once here. Later edits to the view data do not reach
            // _hoistCount and _hoistType, unlike the computed properties.
            _hoistCount = _wallNoHole.DDCount;
            _hoistType = _wallNoHole.Type_HangingPoint;
        }

        private void DataIni()
        {
            //墙4个角点和包围盒
            var ptMin = _basePt - XYZ.BasisZ * (WallHeight  + BanThickness + AdjustHeight) - _vecY * (WallWidth / 2);
            // The other corners go around the bottom rectangle: +X by WallLength, then +Y by
            // WallWidth, then back along X. The names follow this order, not minimum and maximum
            // coordinates.
            var maxPt = ptMin + _vecX * WallLength;
            var ptMax = maxPt + _vecY * WallWidth;
            var minPt = ptMax - _vecX * WallLength;

            // ModelBoundBox receives the four corners in traversal order plus WallHeight alone.
            // BanThickness and AdjustHeight move the footprint down but are not part of the height
            // passed.
            _boundBox = new ModelBoundBox(ptMin, maxPt, ptMax, minPt, WallHeight);


            // art is built from the box's BLUPt, BLDPt, BRUPt and BRDPt in that order, so
            // _boundBox must be set before this line.
            art = new Bound(_boundBox.BLUPt, _boundBox.BLDPt, _boundBox.BRUPt, _boundBox.BRDPt);

            // CenLine joins the box's BLDPt and BRUPt. Line.CreateBound throws if these points are
            // closer than Revit's short-curve tolerance.
            CenLine = Line.CreateBound(_boundBox.BLDPt, _boundBox.BRUPt);
        }

        /// <summary>
        /// 获取3DB2的值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3db2(FamilySymbol symbol)
        {
            // All the static Get helpers follow this pattern. GetParameters returns every
            // parameter with this name, and only the first is read. AsDouble gives Revit's
            // internal value, which is feet for lengths, not the millimetres the instance
            // properties convert. A missing parameter yields 0, which cannot be told from a real
            // 0.
            var para = symbol.GetParameters("3d-b2").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }


        /// <summary>
        /// 获取墙长的值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetIxvirioL(FamilySymbol symbol)
        {
            // Reads "墙长L" the same way; any later parameters with the same name are ignored.
            var para = symbol.GetParameters("墙长L").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取Y向分布间距
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetYXFbjj(FamilySymbol symbol)
        {
            // Reads "Y向分布间距" directly from the type and returns 0 if it is absent.
            var para = symbol.GetParameters("Y向分布间距").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取调节高度
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetTjgd(FamilySymbol symbol)
        {
            // Reads "调节高度△". The name includes the △ character, so it must match exactly or the
            // result is 0.
            var para = symbol.GetParameters("调节高度△").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取楼板厚值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetLBH(FamilySymbol symbol)
        {
            // Reads "楼板厚ha" from the type, not the millimetre value behind BanThickness.
            var para = symbol.GetParameters("楼板厚ha").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取3a伸出长度值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3Awz(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("3a位置").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取3a突出长度
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3Atcc(FamilySymbol symbol)
        {
            // Reads "3a突出长度"; returns 0 when the symbol lacks it.
            var para = symbol.GetParameters("3a突出长度").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取剩余值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetLessValue(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("剩余值").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }


        /// <summary>
        /// 获取加密区的值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetSeccretArea(FamilySymbol symbol)
        {
            // Reads "加密区高度" with the same first-match lookup.
            var para = symbol.GetParameters("加密区高度").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }


        /// <summary>
        /// 获取层高的值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetCgH(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("层高H").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 3D间距值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetDistance3d(FamilySymbol symbol)
        {
            // Reads "3d间距" from the type, separate from the view-data value behind RebarDis3d.
            var para = symbol.GetParameters("3d间距").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取a1的值
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get1A(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("a1").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取吊钉左(3C距左边的距离)
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetDDL(FamilySymbol symbol)
        {
            // Reads "吊钉位置左"; GetDDR below reads "吊钉位置右" the same way.
            var para = symbol.GetParameters("吊钉位置左").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取吊钉右(3C距左边的距离)
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetDDR(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("吊钉位置右").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取3La横向位置
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3LaH(FamilySymbol symbol)
        {
            // Reads "3La横向位置". The 3La, 3Lb and 3Lc helpers that follow each read one parameter
            // named by group and direction.
            var para = symbol.GetParameters("3La横向位置").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取3La竖向位置
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3LaV(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("3La竖向位置").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取3La竖向间距
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3LaVDis(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("3La竖向间距").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }


        /// <summary>
        /// 获取3lb横向位置
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3LbH(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("3Lb横向位置").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取3lb竖向位置
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3LbV(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("3Lb竖向位置").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }


        /// <summary>
        /// 获取3lc横向位置
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3LcH(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("3Lc横向位置").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取3lc竖向位置
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3LcV(FamilySymbol symbol)
        {
            var para = symbol.GetParameters("3Lc竖向位置").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }


        /// <summary>
        /// 获取3lc直径
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double Get3LcDr(FamilySymbol symbol)
        {
            // Reads "3Lc直径" as Revit's internal value, while RebarDia3Lc converts the view-data
            // millimetres instead.
            var para = symbol.GetParameters("3Lc直径").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }

        /// <summary>
        /// 获取套筒直径
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns></returns>
        public static double GetTTDr(FamilySymbol symbol)
        {
            // Reads "套筒直径"; returns 0 when the family has no such parameter.
            var para = symbol.GetParameters("套筒直径").FirstOrDefault();
            if (para != null)
            {
                return para.AsDouble();
            }

            return 0;
        }
    }
}

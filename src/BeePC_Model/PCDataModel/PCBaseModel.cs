/*
 * Wraps one placed Revit precast family instance and turns the component data it carries into
 * world-space models for the rest of the program. The constructor runs three steps in order. First
 * it reads the density and the volume mode through a project service loaded by reflection. Then it
 * captures placement (base point, rotation, mirroring, total transform), and last it takes the
 * outer sizes from the host cube. Derived classes fill the bounding box and may override the
 * volume, rebar-name and point-transform hooks. The protected helpers convert rebar, hoist, hoop
 * and key-slot data given in millimetres in family-local coordinates. They all go through
 * TransfromPt, which converts to feet, applies the instance transform and then the mirror
 * reflection. Volume, BoundBox and XYBound are computed on first read and cached.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_BaseModel.CommonModel;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.PCDataModel.BaseRaberData;
using BeePC_Model.PCDataModel.CommonTool;
using BeePC_Model.PCDataModel.GjDataModel;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace BeePC_Model.PCDataModel
{
    public class PCBaseModel : BaseModel
    {
        /// <summary>
        /// Density multiplied into Weight; it defaults to 2.5 when the project setting is empty,
        /// and becomes 0 if the setting is present but double.TryParse cannot parse it.
        /// </summary>
        protected double _bulkdesityP;
        /// <summary>
        /// Host that supplies the cube extents; when it is null, RectDataIni leaves Width, Length
        /// and Height at 0.
        /// </summary>
        private IBeePCHost _ibeepcHost;
        /// <summary>
        /// Width, length and height are stored in feet, taken from the Y, X and Z extents of the
        /// host cube respectively.
        /// </summary>
        protected double _dwidth;

        protected double _dlength;

        protected int index;

        protected double _dheight;

        protected FMode _fmode;

        /// <summary>
        /// Attached rebar models; created empty in BaseDataIni and appended to only by FSGJIni, and
        /// read by IsFJ, FjCount and FsGj.
        /// </summary>
        protected List<GJModel> _gjModel;
        /// <summary>
        /// Stays null until a derived BoundBoxDataIni sets it; BoundBox and XYBound trigger that,
        /// but Profile and the Get*Profile methods read the field directly, so one of those
        /// properties must be read first.
        /// </summary>
        protected ModelBoundBox _boundBox;
        protected ElementId _eleID;
        protected bool _isMirrored;
        protected XYZ _basePt;
        /// <summary>
        /// Set only when the instance is mirrored; TransfromPt and TransfromCurve apply it after
        /// the total transform.
        /// </summary>
        protected Transform _reflectionTrans;
        /// <summary>
        /// Rotation about Z from the LocationPoint, in radians as Revit reports it.
        /// </summary>
        protected double _angle;
        /// <summary>
        /// Local X and Y axes expressed in world coordinates, derived in BaseDataIni from the
        /// rotation and the mirror flag.
        /// </summary>
        protected XYZ _vecX;
        protected XYZ _vecY;
        private ElementId _typeId;
        /// <summary>
        /// Instance total transform captured at construction; used to map family-local points and
        /// curves into the model.
        /// </summary>
        private Transform _totalTrans;

        /// <summary>
        /// 族样式的底标高
        /// </summary>
        public ElementId LevelId { get; set; }

        public XYZ BasePt => _basePt;
        public XYZ VecX => _vecX;
        public XYZ VecY => _vecY;
        /// <summary>
        /// Value of the "XX" shared parameter, read once in BaseDataIni.
        /// </summary>
        public string XX { get; set; }

        public double Width => _dwidth;
        public double Height => _dheight;
        public double Length => _dlength;

        public ElementId Id
        {
            get { return _eleID; }
            set { _eleID = value; }
        }

        public bool IsEirrored => _isMirrored;
        public string FjType { get; set; }
        public ElementId TypeId => _typeId;
        public double Rotation => _angle;

        public string SerialName { get; set; }

        /// <summary>
        /// Cached volume where 0 means not yet computed, so a component whose computed volume is 0
        /// is recomputed on every read of Volume.
        /// </summary>
        protected double _Volume;
        /// <summary>
        /// True when the "叠合板工程量设置" project setting parses as "True"; selects which volume routine
        /// Volume uses.
        /// </summary>
        private bool _volumeMode;
        /// <summary>
        /// Instance kept from WeightSet so that Volume can be computed lazily after construction.
        /// </summary>
        private FamilyInstance _instance;

        /// <summary>
        /// When the mode is true it always calls RoutineMathod.GetPCComVolumn directly and bypasses
        /// any override; when false it calls the virtual VolumneFormula, which derived classes can
        /// replace.
        /// </summary>
        public double Volume
        {
            get
            {
                if (_Volume == 0)
                {
                    if (_volumeMode == true)
                    {
                        _Volume = RoutineMathod.GetPCComVolumn(Doc, _instance);
                    }
                    else
                    {
                        _Volume = VolumneFormula(_instance);
                    }
                }

                return _Volume;
            }
        }

        /// <summary>
        /// Volume times density, with no unit conversion; for example a volume of 0.4 with the
        /// default density 2.5 gives 1.0.
        /// </summary>
        public virtual double Weight => Volume * _bulkdesityP;

        /// <summary>
        /// Returns an empty string when LevelId does not resolve to an element in Doc.
        /// </summary>
        public string LevelName
        {
            get
            {
                var element = Doc.GetElement(LevelId);
                if (element != null)
                {
                    return element.Name;
                }

                return "";
            }
        }

        public ModelBoundBox BoundBox
        {
            get
            {
                if (_boundBox == null)
                {
                    BoundBoxDataIni();
                }

                return _boundBox;
            }
        }

        /// <summary>
        /// Doc is assigned before WeightSet because WeightSet passes Doc to the service
        /// constructor. WeightSet may throw and abort construction. BaseDataIni must run before any
        /// call to FSGJIni because it creates the rebar list.
        /// </summary>
        public PCBaseModel(FamilyInstance instance, FMode fmode, IBeePCHost ibeepcHost)
        {
            _fmode = fmode;
            _ibeepcHost = ibeepcHost;

            Doc = instance.Document;
            WeightSet(instance);
            BaseDataIni(instance);
            RectDataIni(); ;
        }

        /// <summary>
        /// Each size is the end minus the start of the cube extent on one axis, passed through
        /// MMToFeet; for example a cube from X 0 to 3000 gives Length = MMToFeet(3000).
        /// </summary>
        private void RectDataIni()
        {
            if (_ibeepcHost != null)
            {
                // _ibeepcHost.Cube 使用内参
                _dwidth = RoutineMathod.MMToFeet(_ibeepcHost.Cube.YLength_End - _ibeepcHost.Cube.YLength_Start);
                _dlength = RoutineMathod.MMToFeet(_ibeepcHost.Cube.XLength_End - _ibeepcHost.Cube.XLength_Start);
                _dheight = RoutineMathod.MMToFeet(_ibeepcHost.Cube.ZLength_End - _ibeepcHost.Cube.ZLength_Start);
            }
        }

        private void BaseDataIni(FamilyInstance instance)
        {
            // A fresh list each construction, so the component starts with no attached rebar and
            // IsFJ is false.
            _gjModel = new List<GJModel>();

            GJName = instance.Name;
            _eleID = instance.Id;
            _typeId = instance.Symbol.Id;
            _totalTrans = instance.GetTotalTransform();

            LevelId = instance.GetPCLevelId();
            // The instance must be point-based: if Location is not a LocationPoint, lp is null and
            // reading its Point throws NullReferenceException.
            LocationPoint lp = instance.Location as LocationPoint;
            _basePt = lp.Point;
            _angle = lp.Rotation;

            _isMirrored = instance.Mirrored;
            if (_isMirrored)
            {
                //镜像基点是叠合板边线的中点
                Plane p1 = RevitVersionCode.CreatePlane(XYZ.BasisY, _basePt);
                // The reflection plane is built from BasisY and the base point. Because it passes
                // through the base point, reflecting a world point keeps it on the same side of
                // the component.
                _reflectionTrans = Transform.CreateReflection(p1);
            }

            _vecX = XYZ.BasisX;
            _vecY = XYZ.BasisY;
            // Local Y is flipped before the rotation so that the axes follow the mirrored
            // geometry. For a rotation of π/2, VecX becomes (0,1,0) and VecY becomes (-1,0,0).
            // When the instance is mirrored, VecY becomes (1,0,0).
            if (_isMirrored)
            {
                _vecY = -_vecY;
            }

            Transform t = Transform.CreateRotation(XYZ.BasisZ, _angle);
            _vecX = t.OfVector(_vecX);
            _vecY = t.OfVector(_vecY);

            //读取共享参数值
            XX = instance.ReadShareParamValue("XX");
        }

        /// <summary>
        /// Loads BeePC_Service.dll from the plugin folder by reflection and reads two project
        /// settings. The density comes from "容重" and the volume mode from "叠合板工程量设置". A missing
        /// volume-mode setting throws ArgumentNullException, and a value that is not "True" or
        /// "False" makes Convert.ToBoolean throw FormatException. Either way the component cannot
        /// be constructed.
        /// </summary>
        private void WeightSet(FamilyInstance instance)
        {
            // 配置参数
            _instance = instance;

            // The service DLL is loaded from the folder in RelatePathManager.CurrentDllPath; if
            // the file or the "BeePC_Service.DBFactoryService" type with a document constructor is
            // missing, reflection throws here and construction fails.
            var myAssembly = Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
            var formType = myAssembly.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { (Doc as object) }, null, null);

            //获取数据库工厂的属性
            var dataBaseProperty = formType.GetType().GetProperty("IProjectSet").GetGetMethod();
            //获取数据库对象
            var dataBase = dataBaseProperty.Invoke(formType, null);
            //获取数据库方法对象
            var dataBaseFunc = dataBase.GetType().GetMethod("GetProjectInfo");
            //调用数据库方法
            var dataInfo = (dataBaseFunc.Invoke(dataBase, new object[] { "容重" })) as string;

            // 新增叠合板体积几算模式参数
            var volumeMode = dataBaseFunc.Invoke(dataBase, new object[] { "叠合板工程量设置" }) as string;
            if (volumeMode == null)
            {
                throw new ArgumentNullException("体积算模式为nulll");
            }
            _volumeMode = Convert.ToBoolean(volumeMode);

            // The default is assigned before parsing so that an empty or null density setting
            // keeps 2.5. A non-numeric value still overwrites it, because TryParse writes 0 to the
            // out field on failure.
            _bulkdesityP = 2.5;
            if (!string.IsNullOrEmpty(dataInfo))
            {
                double.TryParse(dataInfo, out _bulkdesityP);
            }
        }

        /// <summary>
        /// 体积你算公式
        /// </summary>
        /// <param name="instance"></param>
        /// <returns></returns>
        protected virtual double VolumneFormula(FamilyInstance instance)
        {
            return RoutineMathod.GetPCComVolumn(Doc, instance);
        }

        /// <summary>
        /// Builds a closed loop TLD→TLU→TRU→TRD→TLD from four corners of _boundBox; each line ends
        /// where the next begins, so the array is a valid closed profile in that order.
        /// </summary>
        public CurveArray Profile()
        {
            CurveArray cu = new CurveArray();

            Line p1 = Line.CreateBound(_boundBox.TLDPt, _boundBox.TLUPt);
            Line p2 = Line.CreateBound(_boundBox.TLUPt, _boundBox.TRUPt);
            Line p3 = Line.CreateBound(_boundBox.TRUPt, _boundBox.TRDPt);
            Line p4 = Line.CreateBound(_boundBox.TRDPt, _boundBox.TLDPt);
            cu.Append(p1);
            cu.Append(p2);
            cu.Append(p3);
            cu.Append(p4);

            return cu;
        }

        /// <summary>
        /// Line i runs from spLIst[i] to epLIst[i], and the end list is the start list shifted by
        /// one, giving the closed loop BLD→BRD→TRD→TLD→BLD.
        /// </summary>
        protected List<Curve> GetFrontProfile()
        {
            List<Curve> cus = new List<Curve>();

            // Corners are copied into new XYZ objects before being used as line ends.
            XYZ sp1 = new XYZ(_boundBox.BLDPt.X, _boundBox.BLDPt.Y, _boundBox.BLDPt.Z);
            XYZ sp2 = new XYZ(_boundBox.BRDPt.X, _boundBox.BRDPt.Y, _boundBox.BRDPt.Z);
            XYZ sp3 = new XYZ(_boundBox.TRDPt.X, _boundBox.TRDPt.Y, _boundBox.TRDPt.Z);
            XYZ sp4 = new XYZ(_boundBox.TLDPt.X, _boundBox.TLDPt.Y, _boundBox.TLDPt.Z);
            List<XYZ> spLIst = new List<XYZ>() { sp1, sp2, sp3, sp4 };

            XYZ ep1 = new XYZ(_boundBox.BRDPt.X, _boundBox.BRDPt.Y, _boundBox.BRDPt.Z);
            XYZ ep2 = new XYZ(_boundBox.TRDPt.X, _boundBox.TRDPt.Y, _boundBox.TRDPt.Z);
            XYZ ep3 = new XYZ(_boundBox.TLDPt.X, _boundBox.TLDPt.Y, _boundBox.TLDPt.Z);
            XYZ ep4 = new XYZ(_boundBox.BLDPt.X, _boundBox.BLDPt.Y, _boundBox.BLDPt.Z);
            List<XYZ> epLIst = new List<XYZ>() { ep1, ep2, ep3, ep4 };

            for (int i = 0; i < 4; i++)
            {
                XYZ xyz1 = spLIst[i];
                XYZ xyz2 = epLIst[i];

                Line p1 = Line.CreateBound(xyz1, xyz2);
                cus.Add(p1);
            }

            return cus;
        }

        /// <summary>
        /// Same start/end pairing as GetFrontProfile, giving the closed loop BLD→BRD→BRU→BLU→BLD.
        /// </summary>
        protected List<Curve> GetFSProfile()
        {
            List<Curve> cus = new List<Curve>();

            XYZ sp1 = new XYZ(_boundBox.BLDPt.X, _boundBox.BLDPt.Y, _boundBox.BLDPt.Z);
            XYZ sp2 = new XYZ(_boundBox.BRDPt.X, _boundBox.BRDPt.Y, _boundBox.BRDPt.Z);
            XYZ sp3 = new XYZ(_boundBox.BRUPt.X, _boundBox.BRUPt.Y, _boundBox.BRUPt.Z);
            XYZ sp4 = new XYZ(_boundBox.BLUPt.X, _boundBox.BLUPt.Y, _boundBox.BLUPt.Z);
            List<XYZ> spLIst = new List<XYZ>() { sp1, sp2, sp3, sp4 };

            XYZ ep1 = new XYZ(_boundBox.BRDPt.X, _boundBox.BRDPt.Y, _boundBox.BRDPt.Z);
            XYZ ep2 = new XYZ(_boundBox.BRUPt.X, _boundBox.BRUPt.Y, _boundBox.BRUPt.Z);
            XYZ ep3 = new XYZ(_boundBox.BLUPt.X, _boundBox.BLUPt.Y, _boundBox.BLUPt.Z);
            XYZ ep4 = new XYZ(_boundBox.BLDPt.X, _boundBox.BLDPt.Y, _boundBox.BLDPt.Z);
            List<XYZ> epLIst = new List<XYZ>() { ep1, ep2, ep3, ep4 };

            for (int i = 0; i < 4; i++)
            {
                XYZ xyz1 = spLIst[i];
                XYZ xyz2 = epLIst[i];

                Line p1 = Line.CreateBound(xyz1, xyz2);
                cus.Add(p1);
            }

            return cus;
        }

        /// <summary>
        /// Same pairing again, giving the closed loop BRD→BRU→TRU→TRD→BRD.
        /// </summary>
        protected List<Curve> GetLeftProfile()
        {
            List<Curve> cus = new List<Curve>();

            XYZ sp1 = new XYZ(_boundBox.BRDPt.X, _boundBox.BRDPt.Y, _boundBox.BRDPt.Z);
            XYZ sp2 = new XYZ(_boundBox.BRUPt.X, _boundBox.BRUPt.Y, _boundBox.BRUPt.Z);
            XYZ sp3 = new XYZ(_boundBox.TRUPt.X, _boundBox.TRUPt.Y, _boundBox.TRUPt.Z);
            XYZ sp4 = new XYZ(_boundBox.TRDPt.X, _boundBox.TRDPt.Y, _boundBox.TRDPt.Z);
            List<XYZ> spLIst = new List<XYZ>() { sp1, sp2, sp3, sp4 };

            XYZ ep1 = new XYZ(_boundBox.BRUPt.X, _boundBox.BRUPt.Y, _boundBox.BRUPt.Z);
            XYZ ep2 = new XYZ(_boundBox.TRUPt.X, _boundBox.TRUPt.Y, _boundBox.TRUPt.Z);
            XYZ ep3 = new XYZ(_boundBox.TRDPt.X, _boundBox.TRDPt.Y, _boundBox.TRDPt.Z);
            XYZ ep4 = new XYZ(_boundBox.BRDPt.X, _boundBox.BRDPt.Y, _boundBox.BRDPt.Z);
            List<XYZ> epLIst = new List<XYZ>() { ep1, ep2, ep3, ep4 };

            for (int i = 0; i < 4; i++)
            {
                XYZ xyz1 = spLIst[i];
                XYZ xyz2 = epLIst[i];

                Line p1 = Line.CreateBound(xyz1, xyz2);
                cus.Add(p1);
            }

            return cus;
        }

        /// <summary>
        /// A null product leaves sleeveinfo untouched. The product type is tested with "异径" plus
        /// "半灌浆" first, because the plain "半灌浆" test would also match those types. When no test
        /// matches, SleeveType is set to an empty string.
        /// </summary>
        protected void SetSleeveInfo(ref SleeveInfo sleeveinfo, SleeveProductEnt sleeveProEnt)
        {
            if (sleeveProEnt == null)
            {
                return;
            }
            string typeStr = "";
            if ((sleeveProEnt.SelProductInfo.ProductType.Contains("异径")) && (sleeveProEnt.SelProductInfo.ProductType.Contains("半灌浆")))
            {
                typeStr = "异径半灌浆套筒";
            }
            else if (sleeveProEnt.SelProductInfo.ProductType.Contains("半灌浆"))
            {
                typeStr = "半灌浆套筒";
            }
            else if (sleeveProEnt.SelProductInfo.ProductType.Contains("全灌浆"))
            {
                typeStr = "全灌浆套筒";
            }

            sleeveinfo.Company = sleeveProEnt.SelProductInfo.FactoryName;
            sleeveinfo.SleeveType = typeStr;
            sleeveinfo.Name = sleeveProEnt.ProductInfo.ColumnValue1;
            // The spec drops the first character of the size column; for example ColumnValue4
            // "C16" with ColumnValue5 "300" gives "Φ16*300". An empty ColumnValue4 makes Substring
            // throw.
            sleeveinfo.Spec = "Φ" + sleeveProEnt.ProductInfo.ColumnValue4.Substring(1, sleeveProEnt.ProductInfo.ColumnValue4.Length - 1) + "*" + sleeveProEnt.ProductInfo.ColumnValue5;

            // Full-grouting sleeves rebuild the spec from columns 3 and 4 instead of 4 and 5,
            // replacing the value set just above.
            if (typeStr == "全灌浆套筒")
            {
                sleeveinfo.Spec = "Φ" + sleeveProEnt.ProductInfo.ColumnValue3.Substring(1, sleeveProEnt.ProductInfo.ColumnValue3.Length - 1) + "*" + sleeveProEnt.ProductInfo.ColumnValue4;
            }
        }

        /// <summary>
        /// The order is fixed: millimetres to feet, local to model through the total transform, and
        /// then the mirror reflection last. The reflection plane is defined in model coordinates
        /// around the base point, so it must come after the transform.
        /// </summary>
        protected virtual XYZ TransfromPt(XYZ xyz)
        {
            XYZ pt = xyz.XYZMMToFeet();
            pt = _totalTrans.OfPoint(pt);
            if (_isMirrored)
            {
                pt = _reflectionTrans.OfPoint(pt);
            }

            return pt;
        }

        /// <summary>
        /// Same three steps and order as TransfromPt, applied to a whole curve.
        /// </summary>
        protected Curve TransfromCurve(Curve curve)
        {
            curve = curve.CurveMMToFeet();
            curve = curve.CreateTransformed(_totalTrans);
            if (_isMirrored)
            {
                curve = curve.CreateTransformed(_reflectionTrans);
            }

            return curve;
        }

        /// <summary>
        /// Width and length are taken through the caller's functions so that each component can
        /// choose which extent to use. Min and Max go through TransfromPt into model space.
        /// </summary>
        protected List<KeySlot> KeySlotDataChange(List<IBeePCChild_KeySlot> vkeyslots, Func<IBeePCChild_KeySlot, double> widthFunc, Func<IBeePCChild_KeySlot, double> lengthFunc)
        {
            List<KeySlot> keySlots = new List<KeySlot>();
            foreach (var vslot in vkeyslots)
            {
                KeySlot keyslot = new KeySlot();

                keyslot.MinXYZ = TransfromPt(vslot.Min);
                keyslot.MaxXYZ = TransfromPt(vslot.Max);
                keyslot.Depth = RoutineMathod.MMToFeet(vslot.Depth);
                // Horizontal offset of the sloped face, computed as depth divided by tan(Angle)
                // with Angle in radians; for example an angle of π/4 gives Distance equal to
                // Depth. An angle of 0 gives an infinite distance.
                keyslot.Distance = keyslot.Depth / Math.Tan(vslot.Angle);
                keyslot.Width = RoutineMathod.MMToFeet(widthFunc(vslot));
                keyslot.Length = RoutineMathod.MMToFeet(lengthFunc(vslot));

                if (vslot.KeySlotType == KeySlotTypeENUM.Through)
                {
                    keyslot.IsThrough = true;
                }
                else
                {
                    keyslot.IsThrough = false;
                }

                keySlots.Add(keyslot);
            }

            return keySlots;
        }

        /// <summary>
        /// Sets each model's parent and its offset from the base point, then appends it; repeated
        /// calls accumulate and duplicates are not filtered.
        /// </summary>
        public void FSGJIni(List<FSGjDataModel> fsEles)
        {
            foreach (var fsE in fsEles)
            {
                fsE.Parent = this;
                fsE.Vec = fsE.Location - _basePt;
                _gjModel.Add(fsE);
            }
        }

        //据上板顶高程
        private double distoSp;

        public double distancToSp
        {
            get { return distoSp; }
            set { distoSp = value; }
        }

        /// <summary>
        /// 返回反桁架面层钢筋
        /// </summary>
        public List<FSGjDataModel> FsGj
        {
            get
            {
                if (_gjModel != null)
                {
                    return _gjModel.FindAll(x => x is FSGjDataModel).Cast<FSGjDataModel>().ToList();
                }

                return new List<FSGjDataModel>();
            }
        }

        public int SymbolTypeID()
        {
            return TypeId.IntegerValue;
        }

        /// <summary>
        /// True as soon as FSGJIni has added at least one model.
        /// </summary>
        public bool IsFJ
        {
            get
            {
                if (_gjModel.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public int FjCount => _gjModel.Count;

        /// <summary>
        /// Cached XYBound built once from the four top corners; later changes to _boundBox are not
        /// reflected in it.
        /// </summary>
        protected Bound art;

        public Bound XYBound
        {
            get
            {
                if (_boundBox == null)
                {
                    BoundBoxDataIni();
                }

                if (art == null)
                {
                    art = new Bound(_boundBox.TLUPt, _boundBox.TLDPt, _boundBox.TRUPt, _boundBox.TRDPt);
                }

                return art;
            }
        }

        public double BulkdesityP
        {
            get { return _bulkdesityP; }
        }



        protected  Line aru;
        /// <summary>
        /// The base class has no diagonal and returns null; derived classes may override.
        /// </summary>
        public virtual Line DiagonalLine
        {
            get { return null; }
        }

        /// <summary>
        /// Not virtual and always 0 for every component.
        /// </summary>
        public int PCSubTypeId
        {
            get { return 0; }
        }

        /// <summary>
        /// Empty in the base class. If a derived class does not set _boundBox here, BoundBox
        /// returns null, and XYBound throws when it reads the null box's corners.
        /// </summary>
        protected virtual void BoundBoxDataIni()
        {

        }

        /// <summary>
        /// Base lookup returns an empty string, so converted rebars have empty names unless a
        /// derived class overrides it.
        /// </summary>
        protected virtual string FindRebarName(int id)
        {
            return "";
        }

        /// <summary>
        /// Each hoist is tagged with this component's element id and placed through TransfromPt.
        /// GJName starts as "埋件" and is replaced only for the LM, DD and DH types; other types keep
        /// "埋件".
        /// </summary>
        protected List<HoistModel> ChangeVHoistToDicHoist(IEnumerable<IBeePCChild_Hoist> vHoists,IBeePCChild_Hoist_RingSetting hoist_RingSetting=null)
        {
            List<HoistModel> hoists = new List<HoistModel>();
            foreach (var vHois in vHoists)
            {
                HoistModel hois = new HoistModel
                {
                    Doc = Doc,
                    EHoist = (HoistEnum)vHois.HoistType,
                    GJName = "埋件",
                    HostId = Id.IntegerValue,
                    GJType = GJTypeEume.HoistMaker,
                    Location = TransfromPt(vHois.Origin),
                };
                switch (hois.EHoist)
                {
                   case HoistEnum.LM:
                        hois.GJName = "LM";
                        break;



                    case HoistEnum.DD:
                        hois.GJName = "DD";
                        break;


                    case HoistEnum.DH:
                        hois.GJName = "DH";
                        break;
                }
                    
                hoists.Add(hois);
            }

            return hoists;
        }

        /// <summary>
        /// Height and width come from the caller's functions applied to (Max, Min). Opendir works
        /// as bit flags: bit 1 gives the min end the closure type, bit 2 gives it to the max end,
        /// and an end without its bit gets type 1. For example, Opendir 3 sets both ends to
        /// HoopType, and Opendir 2 sets only the max end.
        /// </summary>
        protected List<HoopRebar> ChangeViewDatatoAtlaData(List<IBeePCChild_Hooping_Wall> hoopRebarsp, Func<XYZ, XYZ, double> funcW, Func<XYZ, XYZ, double> funcL)
        {
            List<HoopRebar> hoopRebars = new List<HoopRebar>();
            if (hoopRebarsp != null)
            {
                foreach (var p in hoopRebarsp)
                {
                    HoopRebar hoopRebar = new HoopRebar();
                    hoopRebar.Dia = RoutineMathod.MMToFeet(p.Diameter);
                    hoopRebar.Height = RoutineMathod.MMToFeet(funcW(p.Max, p.Min));
                    hoopRebar.Width = RoutineMathod.MMToFeet(funcL(p.Max, p.Min));
                    hoopRebar.HoopType = p.CloseType;
                    hoopRebar.Opendir = p.OpeningType;
                    hoopRebar.MinHoopType = 1;
                    hoopRebar.MaxHoopType = 1;
                    if ((hoopRebar.Opendir & 1) == 1)
                    {
                        hoopRebar.MinHoopType = hoopRebar.HoopType;
                    }
                    if ((hoopRebar.Opendir & 2) == 2)
                    {
                        hoopRebar.MaxHoopType = hoopRebar.HoopType;
                    }
                    hoopRebar.MinPt = TransfromPt(p.Min);
                    hoopRebar.MaxPt = TransfromPt(p.Max);
                    hoopRebar.Name = FindRebarName(p.ID);
                    hoopRebar.WgLength = RoutineMathod.MMToFeet(p.EndLength);

                    // Closure type 3 is built with a zero turn radius; every other type uses the
                    // converted TurnRadius.
                    if (hoopRebar.HoopType == 3)
                    {
                        hoopRebar.Radtrun = 0;
                    }
                    else
                    {
                        hoopRebar.Radtrun = RoutineMathod.MMToFeet(p.TurnRadius);
                    }

                    hoopRebars.Add(hoopRebar);
                }
            }

            return hoopRebars;
        }

        /// <summary>
        /// 箍筋计算考虑矩左右两侧的开口方式
        /// </summary>
        /// <param name="hoopRebarsp"></param>
        /// <param name="isvertical">是否垂直于坐标轴，是取Z值</param>
        /// <returns></returns>
        protected List<HoopRebar> ChangeViewDatatoAtlaData(List<IBeePCChild_Hooping_Ex> hoopRebarsp, bool isvertical = false)
        {
            List<HoopRebar> hoopRebars = new List<HoopRebar>();
            if (hoopRebarsp != null)
            {
                foreach (var p in hoopRebarsp)
                {
                    HoopRebar hoopRebar = new HoopRebar();
                    hoopRebar.Dia = RoutineMathod.MMToFeet(p.Diameter);
                    if (isvertical)
                    {
                        hoopRebar.Height = RoutineMathod.MMToFeet(p.Max.Y - p.Min.Y);
                        hoopRebar.Width = RoutineMathod.MMToFeet((p.Max.Z - p.Min.Z));
                    }
                    else
                    {
                        hoopRebar.Height = RoutineMathod.MMToFeet(p.Max.Y - p.Min.Y);
                        hoopRebar.Width = RoutineMathod.MMToFeet((p.Max.X - p.Min.X));
                    }

                    hoopRebar.MinHoopType = p.MinType;
                    hoopRebar.MaxHoopType = p.MaxType;
                    hoopRebar.MinPt = TransfromPt(p.Min);
                    hoopRebar.MaxPt = TransfromPt(p.Max);
                    hoopRebar.Name = FindRebarName(p.ID);
                    hoopRebar.WgLength = RoutineMathod.MMToFeet(p.EndHookLength);
                    hoopRebar.Radtrun = RoutineMathod.MMToFeet(p.TurnRadius);

                    hoopRebars.Add(hoopRebar);
                }
            }

            return hoopRebars;
        }

        /// <summary>
        /// 箍筋计算考虑矩左右两侧的开口方式
        /// </summary>
        /// <param name="hoopRebarsp"></param>
        /// <param name="isvertical">是否垂直于坐标轴，是取Z值</param>
        /// <returns></returns>
        protected List<HoopRebar> ChangeViewDatatoAtlaData(List<IBeePCChild_Hooping_Wall> hoopRebarsp, bool isvertical = false)
        {
            List<HoopRebar> hoopRebars = new List<HoopRebar>();
            if (hoopRebarsp != null)
            {
                foreach (var p in hoopRebarsp)
                {
                    HoopRebar hoopRebar = new HoopRebar();
                    hoopRebar.Dia = RoutineMathod.MMToFeet(p.Diameter);

                    if (isvertical)
                    {
                        hoopRebar.Height = RoutineMathod.MMToFeet(p.Max.Y - p.Min.Y);
                        hoopRebar.Width = RoutineMathod.MMToFeet((p.Max.Z - p.Min.Z));
                    }
                    else
                    {
                        hoopRebar.Height = RoutineMathod.MMToFeet(p.Max.Y - p.Min.Y);
                        hoopRebar.Width = RoutineMathod.MMToFeet((p.Max.X - p.Min.X));
                    }
                    hoopRebar.HoopType = p.CloseType;
                    hoopRebar.Opendir = p.OpeningType;
                    hoopRebar.MinHoopType = 1;
                    hoopRebar.MaxHoopType = 1;
                    if ((hoopRebar.Opendir & 1) == 1)
                    {
                        hoopRebar.MinHoopType = hoopRebar.HoopType;
                    }
                    if ((hoopRebar.Opendir & 2) == 2)
                    {
                        hoopRebar.MaxHoopType = hoopRebar.HoopType;
                    }
                    hoopRebar.MinPt = TransfromPt(p.Min);
                    hoopRebar.MaxPt = TransfromPt(p.Max);
                    hoopRebar.Name = FindRebarName(p.ID);
                    hoopRebar.WgLength = RoutineMathod.MMToFeet(p.EndLength);

                    if (hoopRebar.HoopType == 3)
                    {
                        hoopRebar.Radtrun = 0;
                    }
                    else
                    {
                        hoopRebar.Radtrun = RoutineMathod.MMToFeet(p.TurnRadius);
                    }

                    hoopRebars.Add(hoopRebar);
                }
            }

            return hoopRebars;
        }


        /// <summary>
        /// 矩撑杆筋点转化
        /// </summary>
        /// <param name="viewRebars"></param>
        /// <returns></returns>
        protected List<BraceRebar> ChangeViewBraceToAtlaBrace(List<IBeePCChild_Lacing> viewRebars)
        {
            List<BraceRebar> braceRebars = new List<BraceRebar>();
            if (viewRebars != null)
            {
                var xs = viewRebars.Select(x => x.XYZ1.X).Distinct(new XYZComparer()).ToList();
                xs.Sort();
                var ys = viewRebars.Select(x => x.XYZ1.Z).Distinct(new XYZComparer()).ToList();
                ys.Sort();

                foreach (var p in viewRebars)
                {
                    BraceRebar br = new BraceRebar();
                    br.Dia = RoutineMathod.MMToFeet(p.Diameter);
                    br.Colindex = FindindexByXY(xs, p.XYZ1.X);
                    br.Rowindex = FindindexByXY(ys, p.XYZ1.Z);

                    br.RaberSp = TransfromPt(p.XYZ1);
                    br.RaberEp = TransfromPt(p.XYZ2);
                    br.Radturn = p.Angle;
                    br.EndLength = RoutineMathod.MMToFeet(p.EndLength);

                    br.Name = FindRebarName(p.ID);
                    braceRebars.Add(br);
                }
            }

            return braceRebars;
        }

        /// <summary>
        /// 所有的线筋都除支撑杆全部进行排序
        /// </summary>
        /// <param name="viewRebars"></param>
        /// <param name="dataChangeAssist"></param>
        /// <returns></returns>
        protected List<LineRaber> ChangeViewRebarToAtlaLineRaber(List<IBeePCChild_Rebar> viewRebars, DataChangeAssist.AssortmentRebar<LineRaber> dataChangeAssist = null)
        {
            List<LineRaber> lineRaber = new List<LineRaber>();
            if (viewRebars != null)
            {
                foreach (var p in viewRebars)
                {
                    LineRaber r1 = new LineRaber();
                    r1.RaberSp = TransfromPt(p.BeePCLine.XYZ1);
                    r1.RaberEp = TransfromPt(p.BeePCLine.XYZ2);
                    r1.Dia = RoutineMathod.MMToFeet(p.Diameter);
                    r1.Name = FindRebarName(p.ID);
                    lineRaber.Add(r1);
                }
            }

            lineRaber = lineRaber.OrderByDescending(x => (x.RaberEp - x.RaberSp).GetLength()).ToList();

            if (dataChangeAssist == null)
            {
                dataChangeAssist = DataChangeAssist.AssortmentRebars<LineRaber>;
            }

            lineRaber = dataChangeAssist(lineRaber, null);
            return lineRaber;
        }

        /// <summary>
        /// 梁的上下筋
        /// </summary>
        protected List<DiRebar> ChangeViewRebarToAtlaLineRaber(List<IBeePCChild_Rebar_Beam> viewRebars)
        {
            List<DiRebar> lineRaber = new List<DiRebar>();
            if (viewRebars != null)
            {
                lineRaber.AddRange(GetDiRebar(viewRebars).ToList());
            }

            return lineRaber;
        }

        /// <summary>
        /// 墙身水平筋重构
        /// </summary>
        /// <param name="viewRebars"></param>
        protected List<LineRaber> ChangeViewRebarToAtlaLineRaber(List<IBeePCChild_RebarV_Wall> viewRebars, bool isOrderTag = true)
        {
            List<WallSpecialLineRebar> lineRaber = new List<WallSpecialLineRebar>();
            if (viewRebars != null)
            {
                foreach (var p in viewRebars)
                {
                    WallSpecialLineRebar rebar = new WallSpecialLineRebar();
                    rebar.Dia = RoutineMathod.MMToFeet(p.Diameter);

                    rebar.RaberSp = TransfromPt(p.BeePCLine.XYZ1);
                    rebar.RaberEp = TransfromPt(p.BeePCLine.XYZ2);
                    
                    rebar.Name = FindRebarName(p.ID);
                   
                    rebar.SpAngle = 0;
                    rebar.SpLength = 0;

                    if (p.OutType == 0)
                    {
                        rebar.EpAngle = 0;
                        rebar.EpLength = 0;
                    }
                    else if (p.OutType == 1)
                    {
                        rebar.EpAngle = Math.PI/2;
                        rebar.EpLength = RoutineMathod.MMToFeet(p.HookLength);
                    }
                    else if (p.OutType == 2)
                    {
                        rebar.EpAngle = -Math.PI/2;
                        rebar.EpLength = RoutineMathod.MMToFeet(p.HookLength);
                    }

                    if (p.BothendsType == 1)
                    {
                        rebar.EpAngle = Math.PI / 2;
                        rebar.SpAngle = Math.PI / 2;
                        rebar.EpLength = RoutineMathod.MMToFeet(p.HookLength);
                        rebar.SpLength = RoutineMathod.MMToFeet(p.HookLength);
                    }

                    rebar.SExpendL = RoutineMathod.MMToFeet(p.OutLength);
                    rebar.EExpendL = RoutineMathod.MMToFeet(p.OutLength);
                    lineRaber.Add(rebar);
                }
                if (isOrderTag)
                {
                    lineRaber = DataChangeAssist.AssortmentRebars(lineRaber);
                }
            }

            return lineRaber.ToList<LineRaber>();
        }

        /// <summary>
        /// 墙身拉筋重构
        /// </summary>
        /// <param name="viewRebars"></param>
        protected List<LineRaber> ChangeViewRebarToAtlaLineRaber(List<IBeePCChild_RebarH_Wall> viewRebars)
        {
            List<WallSpecialLineRebar> lineRaber = new List<WallSpecialLineRebar>();
            if (viewRebars != null)
            {
                foreach (var p in viewRebars)
                {
                    WallSpecialLineRebar lineR = new WallSpecialLineRebar();
                    lineR.RaberSp = TransfromPt(p.BeePCLine.XYZ1);
                    lineR.RaberEp = TransfromPt(p.BeePCLine.XYZ2);
                    lineR.Dia = RoutineMathod.MMToFeet(p.Diameter);
                    lineR.Name = FindRebarName(p.ID);

                    if (p.LeftType == 0)
                    {
                        lineR.SpAngle = 0;
                        lineR.SpLength = 0;
                    }
                    else if (p.LeftType == 1)
                    {
                        lineR.SpAngle = Math.PI / 2;
                        lineR.SpLength = RoutineMathod.MMToFeet(p.HookLength_Left);
                    }
                    else if (p.LeftType == 2)
                    {
                        lineR.SpAngle = -Math.PI / 2;
                        lineR.SpLength = RoutineMathod.MMToFeet(p.HookLength_Left);
                    }

                    if (p.RightType == 0)
                    {
                        lineR.EpAngle = 0;
                        lineR.EpLength = 0;
                    }
                    else if (p.RightType == 1)
                    {
                        lineR.EpAngle = Math.PI/2;
                        lineR.EpLength = RoutineMathod.MMToFeet(p.HookLength_Right);
                    }
                    else if (p.RightType == 2)
                    {
                        lineR.EpAngle = -Math.PI/2;
                        lineR.EpLength = RoutineMathod.MMToFeet(p.HookLength_Right);
                    }
                    lineR.SExpendL = RoutineMathod.MMToFeet(p.Length_Left);
                    lineR.EExpendL = RoutineMathod.MMToFeet(p.Length_Right);
                    lineRaber.Add(lineR);
                }
                lineRaber = lineRaber.OrderByDescending(x => (x.RaberEp - x.RaberSp).GetLength()).ToList();
                lineRaber = DataChangeAssist.AssortmentRebars(lineRaber);
            }

            return lineRaber.ToList<LineRaber>();
        }

        /// <summary>
        /// 设置端部预埋板的数据
        /// </summary>
        /// <param name="Rebar_Bottom"></param>
        /// <returns></returns>
        protected List<AnchorPlate> SetAnchorPlateData(List<DiRebar> Rebar_Bottom)
        {
            List<AnchorPlate> anchorPlates = new List<AnchorPlate>();

            foreach (var diRebar in Rebar_Bottom)
            {
                if (diRebar.RebarSp.OutType == 3)
                {
                    anchorPlates.Add(new AnchorPlate()
                    {
                        xyz = diRebar.RebarSp.RebarOutPt,
                        Dia = diRebar.RebarSp.bottomRebarDia
                    });
                }

                if (diRebar.RebarEp.OutType == 3)
                {
                    anchorPlates.Add(new AnchorPlate()
                    {
                        xyz = diRebar.RebarEp.RebarOutPt,
                        Dia = diRebar.RebarEp.bottomRebarDia
                    });
                }
            }

            return anchorPlates;
        }



        /// <summary>
        /// Linear scan returning the first position within the tolerance, or -1 when none matches.
        /// In ChangeViewBraceToAtlaBrace every value finds a match, because each value dropped by
        /// Distinct was within tolerance of a kept one.
        /// </summary>
        private int FindindexByXY(List<double> doubles, double tagdouble)
        {
            int index = 0;
            foreach (var coor in doubles)
            {
                if (CommonExpand.IsAlmostEqualTo(tagdouble, coor,0.00328))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// 处理梁钢筋的计算点，加上数据族计算参数
        /// </summary>
        /// <param name="bottom0"></param>
        /// <returns></returns>
        protected IEnumerable<DiRebar> GetDiRebar(IEnumerable<IBeePCChild_Rebar_Beam> bottom0)
        {
            return bottom0.Select(ar => new DiRebar
            {
                RebarSp = new AnchorRebarXYZ
                {
                    AnchorPt = TransfromPt(ar.BeePCXYZ1.XYZ),
                    RebarPt = TransfromPt(ar.BeePCLine.XYZ1),
                    RebarOutPt = TransfromPt(ar.BeePCXYZ1_Out.XYZ),
                    bottomRebarDia = RoutineMathod.MMToFeet(ar.Diameter),
                    LastAngel = Math.PI / 180 * ar.LeftOut_Angle,
                    OutType = ar.LeftOutType,
                    EndLength = GetEndLength(ar, 0),
                    LastRaberLength = RoutineMathod.MMToFeet(ar.LeftOut_Length),
                },
                RebarEp = new AnchorRebarXYZ
                {
                    AnchorPt = TransfromPt(ar.BeePCXYZ2.XYZ),
                    RebarPt = TransfromPt(ar.BeePCLine.XYZ2),
                    RebarOutPt = TransfromPt(ar.BeePCXYZ2_Out.XYZ),
                    bottomRebarDia = RoutineMathod.MMToFeet(ar.Diameter),
                    LastAngel = Math.PI / 180 * ar.RightOut_Angle,
                    OutType = ar.RightOutType,
                    EndLength = GetEndLength(ar, 1),
                    LastRaberLength = RoutineMathod.MMToFeet(ar.RightOut_Length),
                },

                Name = FindRebarName(ar.ID)
            });
        }

        /// <summary>
        /// 根据左右开口的类型和开口方向进行计算，开口方向为结构内，反向为结构外侧，左右区分
        /// </summary>
        /// <param name="rebarBeam"></param>
        /// <returns></returns>
        protected double GetEndLength(IBeePCChild_Rebar_Beam rebarBeam, int startOrend)
        {
            if (startOrend == 0)
            {
                if (rebarBeam.LeftOutType == 0)
                {
                    return RoutineMathod.MMToFeet(rebarBeam.BeePCXYZ1.XYZ.X - rebarBeam.BeePCXYZ1_Out.XYZ.X);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (rebarBeam.RightOutType == 0 && startOrend == 1)
                {
                    return RoutineMathod.MMToFeet(rebarBeam.BeePCXYZ2_Out.XYZ.X - rebarBeam.BeePCXYZ2.XYZ.X);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Tolerance-based equality for raw doubles. GetHashCode is constant, so every value falls
        /// into the same hash bucket and Distinct must call Equals to merge near values. The merge
        /// keeps whichever value is seen first, and it is not transitive: 0, 0.003 and 0.006 keep 0
        /// and 0.006.
        /// </summary>
        private class XYZComparer : IEqualityComparer<double>
        {
            public bool Equals(double x, double y)
            {
                if (CommonExpand.IsAlmostEqualTo(x, y,0.00328))
                {
                    return true;
                }

                return false;
            }

            public int GetHashCode(double obj)
            {
                return 0;
            }
        }
    }
}

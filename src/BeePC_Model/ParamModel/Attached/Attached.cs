/*
 * Defines three abstract family-symbol classes that place a new instance of the symbol's family
 * type Fs relative to a host sub-component fi and report the instance parameters used for that
 * placement. The perforation class positions an instance along an axis picked from the "方向" value
 * and sets "厚", "直径" and "对穿孔间距" on it, reading thicknesses from the parent component's type;
 * exterior-wall hosts get a second instance on the parent's "保温层" sub-component. The two hoist
 * classes share one placement routine: on balcony-floor hosts they look for a planar face near the
 * point and place a face-based instance only when that face is sloped, otherwise they show a
 * message and return null.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using BeePC_ResourceLibrary.RevitLibrary;
using static BeePC_ResourceLibrary.CommonLibrary.CommonExpand;
using static BeePC_ResourceLibrary.RevitLibrary.RevitExpand;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 基础统计成员类型[LV3]-->附连件统计成员类型[LV4]-->成员类型级成员配置文件[LV5]→成员类型级成员数据类[LV6]
    /// 成员类型级成员配置文件[LV5]→组合成员类型级成员数据类[LV6]
    /// ========================================
    /// 该类型成员的基类[LV6]
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Perforation : BeePCComponentSymbolBase
    {
        /// <summary>
        /// 基础统计成员类型
        /// </summary>
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Attached;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="fs">获取传递而来的族类型</param>
        public BeePCComponentSymbolBase_Perforation(FamilySymbol fs) : base(fs) { }

        #region IBeePCComponentSymbol接口实现
        /// <summary>
        /// 初始化信息
        /// </summary>
        public override void Init()
        {
            // Only the orientation is set here; unlike the two hoist classes, no symbol parameters
            // are collected into SymbolParams.
            ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }
        /// <summary>
        /// 对[创建族实例]方法的重载
        /// 对[实例参数集合]方法的重载
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            var origin = ((fi.SuperComponent.Location as LocationPoint).Point);
            XYZ offsetxyz = XYZ.Zero;
            // Maps "方向" to an offset direction: 1 is +X, 3 is −X, 2 is −Y and 4 is +Y; any other
            // value leaves a zero vector. GetInstanceParams always supplies 2, so its output
            // yields −Y. The indexer throws if the key is absent.
            if (instanceParams["方向"].IsAlmostEqualTo(1))
                offsetxyz = XYZ.BasisX;
            else if (instanceParams["方向"].IsAlmostEqualTo(3))
                offsetxyz = -XYZ.BasisX;
            else if (instanceParams["方向"].IsAlmostEqualTo(2))
                offsetxyz = -XYZ.BasisY;
            else if (instanceParams["方向"].IsAlmostEqualTo(4))
                offsetxyz = XYZ.BasisY;

            // A negative spacing also moves the insertion point along X by that signed amount,
            // while the parameter later gets its absolute value. For example, −150 mm shifts xyz
            // 150 mm toward −X and sets "对穿孔间距" to 150 mm.
            if (instanceParams["对穿孔间距"].IsLessThan(0))
                xyz += new XYZ(instanceParams["对穿孔间距"].ConvertToInternalUnits_MilliMeters(), 0, 0);

            //wall Match
            FamilyInstance pris = null;
            // Whether the host family name appears in ExteriorWallSelectionFilter.SubNames decides
            // between the layered placement below and the single-thickness placement in the else
            // branch.
            if (ExteriorWallSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))//外墙
            {
                // The parent's type must define "墙厚", "保温层厚度" and "外叶板厚度"; if one is missing,
                // FirstOrDefault returns null and AsDouble throws.
                var wallTk = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("墙厚").FirstOrDefault().AsDouble());
                var thermalTk = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("保温层厚度").FirstOrDefault().AsDouble());
                var facadeTk = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("外叶板厚度").FirstOrDefault().AsDouble());

                // First tries one instance through the full sandwich, thickness wallTk + thermalTk
                // + facadeTk. Any exception, from creation or from a SetValue call, sends control
                // to the catch block.
                try
                {
                    pris = CreateFamilyInstance(Fs, fi, xyz, offsetxyz, XYZ.BasisX, 0, true);
                    SetValue(pris, "厚", wallTk + thermalTk + facadeTk);
                    SetValue(pris, "直径", instanceParams["直径"].ConvertToInternalUnits_MilliMeters());
                    SetValue(pris, "对穿孔间距", Math.Abs(instanceParams["对穿孔间距"]).ConvertToInternalUnits_MilliMeters());

                }
                catch
                {
                    // The partly set-up instance is deleted before retrying, so only one primary
                    // instance remains. The retry moves the point +Y by wallTk + thermalTk and
                    // uses only facadeTk. With 200, 50 and 60 mm, the first attempt uses 310 mm
                    // and the fallback shifts 250 mm and uses 60 mm.
                    if (pris != null && pris.IsValidObject) fi.Document.Delete(pris.Id);
                    pris = CreateFamilyInstance(Fs, fi, xyz + new XYZ(0, wallTk + thermalTk, 0), offsetxyz, XYZ.BasisX, 0, true);
                    SetValue(pris, "厚", facadeTk);
                    SetValue(pris, "直径", instanceParams["直径"].ConvertToInternalUnits_MilliMeters());
                    SetValue(pris, "对穿孔间距", Math.Abs(instanceParams["对穿孔间距"]).ConvertToInternalUnits_MilliMeters());
                }
                // Looks up the parent's first sub-component whose type name contains "保温层"; it
                // becomes the host of a second instance sized to the insulation thickness.
                var thermalLayerParam = (fi.SuperComponent as FamilyInstance).GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => p.Symbol.Name.Contains("保温层"));

                // This second instance is created whether or not the fallback ran, and it is not
                // returned; the caller receives only pris.
                var ththerm = CreateFamilyInstance(Fs, thermalLayerParam, xyz, offsetxyz, XYZ.BasisX, 0, false);
                SetValue(ththerm, "厚", thermalTk);
                SetValue(ththerm, "直径", instanceParams["直径"].ConvertToInternalUnits_MilliMeters());
                SetValue(ththerm, "对穿孔间距", Math.Abs(instanceParams["对穿孔间距"]).ConvertToInternalUnits_MilliMeters());
            }
            else
            {
                // Non-exterior hosts get a single instance whose "厚" is the parent type's "墙厚".
                pris = CreateFamilyInstance(Fs, fi, xyz, offsetxyz, XYZ.BasisX, 0, true);
                SetValue(pris, "厚", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("墙厚").FirstOrDefault().AsDouble()));
                SetValue(pris, "直径", instanceParams["直径"].ConvertToInternalUnits_MilliMeters());
                SetValue(pris, "对穿孔间距", Math.Abs(instanceParams["对穿孔间距"]).ConvertToInternalUnits_MilliMeters());
            }
            return pris;
        }
        /// <summary>
        /// 获取族实例的实例参数集
        /// </summary>
        /// <param name="fi">传入的族实例</param>
        /// <returns>字典【参数名,参数值】,长度产品级1000对应实例参数集长度1米</returns>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            // With a host instance, diameter and spacing are read back and converted to
            // millimetres. Without one, fixed defaults of 20 are returned. "方向" is 2 in both
            // cases.
            Dictionary<string, double> paramsdict = new Dictionary<string, double>();
            if (fi != null)
            {
                paramsdict.Add("方向", 2);
                paramsdict.Add("直径", GetValue(fi, "直径").ConvertFromInternalUnits_MilliMeters());
                paramsdict.Add("对穿孔间距", GetValue(fi, "对穿孔间距").ConvertFromInternalUnits_MilliMeters());
            }
            else
            {
                paramsdict.Add("方向", 2);
                paramsdict.Add("直径", 20);
                paramsdict.Add("对穿孔间距", 20);
            }
            return paramsdict;
        }
        #endregion
    }




    /// <summary>
    /// 成员类型级成员配置文件[LV5]→组合成员类型级成员数据类[LV6]
    /// ========================================
    ///  自上部整体吊出预埋吊件/螺母吊方式
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Nut_FromTop : BeePCComponentSymbolBase
    {
        /// <summary>
        /// 基础统计成员类型
        /// </summary>
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Hoist;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="fs">获取传递而来的族类型</param>
        public BeePCComponentSymbolBase_Nut_FromTop(FamilySymbol fs) : base(fs) { }

        #region IBeePCComponentSymbol接口实现
        /// <summary>
        /// 初始化信息
        /// </summary>
        public override void Init()
        {
            //初始化成员类型的族参数集合  
            SymbolParams.Add(((Fs.GetParameters("RD")).FirstOrDefault()));
            // Seven type parameters are looked up by name; a name the type lacks adds a null entry
            // rather than throwing here.
            SymbolParams.Add(((Fs.GetParameters("ΦD")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("Φf")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("h")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("锚固筋L")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("锚固筋dbr")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("锚固筋Φds")).FirstOrDefault()));

            // Vertical orientation is shared with the sling class below, in contrast to the
            // horizontal perforation.
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }
        /// <summary>
        /// 对[创建族实例]方法的重载
        /// 对[实例参数集合]方法的重载
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance pris = null;
            Face face = null;
            var origin = ((fi.SuperComponent.Location as LocationPoint).Point);
            // A face is searched for only when the host family name is in
            // BalconyFloorSelectionFilter.SubNames. For any other host, face stays null and the
            // "未找到平面" message is shown.
            if (BalconyFloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))//阳台板
            {
                // An exact match on normal and origin is tried first; the looser "almost" search
                // runs only when that finds nothing.
                face = RevitExpand.GetFace_ByFaceNormalAndOrigin(fi, XYZ.BasisZ, xyz, false);
                if (face == null) face = RevitExpand.GetFace_ByAlmostNormal_AndAlmostOrigin(fi, XYZ.BasisZ, xyz);
            }
            // A face counts as sloped when its normal is not almost +Z; the cast assumes a planar
            // face.
            if (face != null && !(face as PlanarFace).FaceNormal.IsAlmostEqualTo(XYZ.BasisZ))//斜面
            {
                // Rotates the offset about Z by the angle from world X to the host's
                // HandOrientation, converting it from the host's frame to world before adding it
                // to the parent origin. With HandOrientation = +Y the angle is 90°, so (100, 0, 0)
                // becomes (0, 100, 0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                pris = fi.Document.Create.NewFamilyInstance(face.Reference, origin + xyz, XYZ.BasisY, Fs);
                // The extra rotation applies only when the normal has a horizontal part; a normal
                // of −Z gets none.
                if ((face as PlanarFace) != null && (!(face as PlanarFace).FaceNormal.X.IsAlmostEqualTo(0) || !(face as PlanarFace).FaceNormal.Y.IsAlmostEqualTo(0))) //多点支座安装节点之间旋转
                {
                    // "角度" receives the tilt in radians; a normal of (0.5, 0, 0.866) gives about
                    // 0.524 (30°).
                    pris.SetParamValue("角度", (face as PlanarFace).FaceNormal.AngleTo(XYZ.BasisZ));
                    var baseXYZ = new XYZ((face as PlanarFace).FaceNormal.X, (face as PlanarFace).FaceNormal.Y, 0);
                    baseXYZ = baseXYZ.Normalize();
                    // Spins the instance about an axis through the placement point along the
                    // normal, by the plan angle from X to the normal's horizontal projection.
                    // Normal (0, 0.5, 0.866) projects to +Y, giving π/2; normal (0.5, 0, 0.866)
                    // gives 0.
                    ElementTransformUtils.RotateElement(fi.Document, pris.Id, Line.CreateBound(origin + xyz, origin + xyz + (face as PlanarFace).FaceNormal), (XYZ.BasisX).AngleOnPlaneTo(baseXYZ, XYZ.BasisZ));
                }
            }
            else if (face != null && (face as PlanarFace).FaceNormal.IsAlmostEqualTo(XYZ.BasisZ))
            {
                // A horizontal face is rejected with a message and null is returned; no instance
                // is created.
                BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("非斜面无法布置[" + this.Parent.Name + ":" + this.Name + "]");
            }
            else//无法定位跳过
            {
                BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("未找到平面，故[" + this.Parent.Name + ":" + this.Name + "]无法生成");
            }
            return pris;
        }
        /// <summary>
        /// 获取族实例的实例参数集
        /// </summary>
        /// <param name="fi">传入的族实例</param>
        /// <returns>字典【参数名,参数值】,长度产品级1000对应实例参数集长度1米</returns>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            // No instance parameters are reported for this hoist type, whatever fi is.
            Dictionary<string, double> paramsdict = new Dictionary<string, double>();
            return paramsdict;
        }
        #endregion
    }


    /// <summary>
    /// 成员类型级成员配置文件[LV5]→组合成员类型级成员数据类[LV6]
    /// ========================================
    ///  自上部整体吊出预埋吊件/吊钩吊方式
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Sling_FromTop : BeePCComponentSymbolBase
    {
        /// <summary>
        /// 基础统计成员类型
        /// </summary>
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Hoist;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="fs">获取传递而来的族类型</param>
        public BeePCComponentSymbolBase_Sling_FromTop(FamilySymbol fs) : base(fs) { }

        #region IBeePCComponentSymbol接口实现
        /// <summary>
        /// 初始化信息
        /// </summary>
        public override void Init()
        {
            //初始化成员类型的族参数集合 
            SymbolParams.Add(((Fs.GetParameters("D")).FirstOrDefault()));
            // Six type parameters are collected, with the same null behaviour as in the nut class.
            SymbolParams.Add(((Fs.GetParameters("D1")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("D2")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("Qr")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("s")).FirstOrDefault()));
            SymbolParams.Add(((Fs.GetParameters("L")).FirstOrDefault()));

            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }
        /// <summary>
        /// 对[创建族实例]方法的重载
        /// 对[实例参数集合]方法的重载
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance pris = null;
            Face face = null;
            var origin = ((fi.SuperComponent.Location as LocationPoint).Point);
            // The face search, slope test, rotation and messages from here on match the nut class
            // step for step.
            if (BalconyFloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))//阳台板
            {
                face = RevitExpand.GetFace_ByFaceNormalAndOrigin(fi, XYZ.BasisZ, xyz, false);
                if (face == null) face = RevitExpand.GetFace_ByAlmostNormal_AndAlmostOrigin(fi, XYZ.BasisZ, xyz);
            }
            if (face != null && !(face as PlanarFace).FaceNormal.IsAlmostEqualTo(XYZ.BasisZ))//斜面
            {
                // Host-frame offset to world, as in the nut class: HandOrientation = −X turns
                // (100, 0, 0) into (−100, 0, 0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                pris = fi.Document.Create.NewFamilyInstance(face.Reference, origin + xyz, XYZ.BasisY, Fs);
                if ((face as PlanarFace) != null && (!(face as PlanarFace).FaceNormal.X.IsAlmostEqualTo(0) || !(face as PlanarFace).FaceNormal.Y.IsAlmostEqualTo(0))) //多点支座安装节点之间旋转
                {
                    pris.SetParamValue("角度", (face as PlanarFace).FaceNormal.AngleTo(XYZ.BasisZ));
                    var baseXYZ = new XYZ((face as PlanarFace).FaceNormal.X, (face as PlanarFace).FaceNormal.Y, 0);
                    baseXYZ = baseXYZ.Normalize();
                    // Same spin about the face normal by the plan angle of its horizontal
                    // projection.
                    ElementTransformUtils.RotateElement(fi.Document, pris.Id, Line.CreateBound(origin + xyz, origin + xyz + (face as PlanarFace).FaceNormal), (XYZ.BasisX).AngleOnPlaneTo(baseXYZ, XYZ.BasisZ));
                }
            }
            else if (face != null && (face as PlanarFace).FaceNormal.IsAlmostEqualTo(XYZ.BasisZ))
            {
                BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("非斜面无法布置[" + this.Parent.Name + ":" + this.Name + "]");
            }
            else//无法定位跳过
            {
                // Non-balcony hosts and failed face searches both end here with a null result.
                BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("未找到平面，故[" + this.Parent.Name + ":" + this.Name + "]无法生成");
            }
            return pris;
        }
        /// <summary>
        /// 获取族实例的实例参数集
        /// </summary>
        /// <param name="fi">传入的族实例</param>
        /// <returns>字典【参数名,参数值】,长度产品级1000对应实例参数集长度1米</returns>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            // As with the nut class, the dictionary is always empty.
            Dictionary<string, double> paramsdict = new Dictionary<string, double>();

            return paramsdict;
        }
        #endregion
    }
}

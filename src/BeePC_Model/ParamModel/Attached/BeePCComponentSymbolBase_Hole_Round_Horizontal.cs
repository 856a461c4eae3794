/*
 * Places instances of Fs as horizontal round openings on a nested sub-element, sized by 直径, and
 * reports the millimetre values that drive them. OnCreateInstance turns the 方向 code into a hand
 * vector. It then either spans the host's 墙厚 with one instance or, for families in
 * ExteriorWallSelectionFilter.SubNames, builds the thickness from three host layers and adds a
 * matching instance on the 保温层 sibling. GetInstanceParams fills the dictionary that
 * OnCreateInstance reads.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// BeePC构件基础抽象类 圆洞 水平方向
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Hole_Round_Horizontal : BeePCComponentSymbolBase_Hole_Round
    {
        #region Private

        #endregion

        #region Public

        /// <summary>
        /// 构件类型 叶子节点类型
        /// <para>承载构件类型</para>
        /// <para>预埋构件类型</para>
        /// <para>附加构件类型</para>
        /// </summary>
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Attached;

        /// <summary>
        /// BeePC构件基础抽象类 附加 圆洞 水平方向 构造函数
        /// <para>通过族类型Revit元素获取其他全部必要属性</para>
        /// </summary>
        /// <param name="fs"></param>
        public BeePCComponentSymbolBase_Hole_Round_Horizontal(FamilySymbol fs) : base(fs) { }

        /// <summary>
        /// 初始化构件
        /// <para>获取构件类型所有的实例可修改属性的数值存储于SymbolParams</para>
        /// <para>每次创建后/编辑后直接重新生成</para>
        /// </summary>
        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }

        /// <summary>
        /// Reads 方向 and 直径 (millimetres) from instanceParams; thickness always comes from the
        /// symbol of fi.SuperComponent, so the 厚 entry is unused and fi must be nested.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {

            var origin = (fi.SuperComponent.Location as LocationPoint).Point;
            XYZ hand = new XYZ();
            // 1 gives +X, 3 gives -X, 2 gives -Y and 4 gives +Y, all compared with a tolerance;
            // other codes keep the zero vector.
            if (CommonExpand.IsAlmostEqualTo(instanceParams["方向"], 1))
            {
                hand = XYZ.BasisX;
            }
            else if (CommonExpand.IsAlmostEqualTo(instanceParams["方向"], 3))
            {
                hand = -XYZ.BasisX;
            }
            else if (CommonExpand.IsAlmostEqualTo(instanceParams["方向"], 2))
            {
                hand = -XYZ.BasisY;
            }
            else if (CommonExpand.IsAlmostEqualTo(instanceParams["方向"], 4))
            {
                hand = XYZ.BasisY;
            }
            FamilyInstance newFI = null;
            if (ExteriorWallSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
            {
                // All three host parameters must exist, or AsDouble is called on null.
                var thickness = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("墙厚").FirstOrDefault()).AsDouble();
                var hThickness = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("保温层厚度").FirstOrDefault()).AsDouble();
                var bThickness = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("外叶板厚度").FirstOrDefault()).AsDouble();

                try
                {
                    // The first try places one instance through every layer: for example, 180 + 70
                    // + 50 mm gives 厚 300 mm in internal units.
                    newFI = CreateFamilyInstance(Fs, fi, xyz, hand, -XYZ.BasisZ, 0, true);
                    //设置厚度       
                    SetValue(newFI, "厚", thickness + hThickness + bThickness);
                    SetValue(newFI, "直径", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["直径"]));
                }
                catch
                {
                    // A failed attempt may leave an instance behind; it is deleted before the
                    // fallback creates another.
                    if (newFI != null && newFI.IsValidObject) fi.Document.Delete(newFI.Id);
                    // The fallback starts past the first two layers (250 mm in the example) and
                    // spans only the last 50 mm; it has no catch of its own.
                    newFI = CreateFamilyInstance(Fs, fi, xyz + new XYZ(0, thickness + hThickness, 0), hand, -XYZ.BasisZ, 0, true);
                    //设置厚度       
                    SetValue(newFI, "厚", bThickness);
                    SetValue(newFI, "直径", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["直径"]));
                }

                var HCom = (fi.SuperComponent as FamilyInstance).GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => p.Symbol.Name.Contains("保温层"));
                // The 保温层 sibling gets its own instance at a 180 mm offset, 70 mm thick, with the
                // same 直径. The first sibling whose type name contains 保温层 is used, and this
                // instance is not returned.
                FamilyInstance HfamilyInstance = CreateFamilyInstance(Fs, HCom, xyz + new XYZ(0, thickness, 0), hand, -XYZ.BasisZ, 0, false);
                //设置厚度       
                SetValue(HfamilyInstance, "厚", hThickness);
                SetValue(HfamilyInstance, "直径", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["直径"]));

            }
            else
            {
                newFI = CreateFamilyInstance(Fs, fi, xyz, hand, -XYZ.BasisZ, 0, true);
                //设置厚度            
                SetValue(newFI, "厚", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("墙厚").FirstOrDefault()).AsDouble());
                SetValue(newFI, "直径", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["直径"]));
            }




            return newFI;
        }


        /// <summary>
        /// 方向 is fixed at 2 regardless of fi, and read values are converted to millimetres; without
        /// an instance, the defaults are 直径 80 mm and 厚 200 mm.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> instanceParams = new Dictionary<string, double>();
            if (fi != null)
            {
                instanceParams.Add("方向", 2);
                instanceParams.Add("直径", GetValue(fi, "直径").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("厚", GetValue(fi, "厚").ConvertFromInternalUnits_MilliMeters());
            }
            else
            {
                instanceParams.Add("方向", 2);
                instanceParams.Add("直径", 80);
                instanceParams.Add("厚", 200);
            }
            return instanceParams;
        }
        #endregion
    }
}

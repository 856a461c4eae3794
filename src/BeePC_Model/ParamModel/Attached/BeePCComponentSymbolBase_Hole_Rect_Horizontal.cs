/*
 * Places instances of the family symbol Fs as horizontal rectangular openings on a nested
 * sub-element and reports the millimetre values that drive them. OnCreateInstance turns the 方向
 * code into a hand vector. It then either spans the host's 墙厚 with one instance or, for families
 * in ExteriorWallSelectionFilter.SubNames, sizes the instance from three host layer thicknesses
 * and adds a second instance on the 保温层 sibling. GetInstanceParams fills the dictionary that
 * OnCreateInstance reads, with lengths in millimetres.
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
    /// BeePC构件基础抽象类 矩形洞 水平方向
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Hole_Rect_Horizontal : BeePCComponentSymbolBase_Hole_Rect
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
        /// 构造函数
        /// </summary>
        /// <param name="fs"></param>
        public BeePCComponentSymbolBase_Hole_Rect_Horizontal(FamilySymbol fs) : base(fs) { }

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
        /// Reads 方向, 宽 and 长 from instanceParams; the 厚 entry is not used, because thickness always
        /// comes from the symbol of fi.SuperComponent, so fi must be a nested sub-component.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {

            var origin = (fi.SuperComponent.Location as LocationPoint).Point;
            XYZ hand = new XYZ();
            // Approximate matching maps 1 to +X, 3 to -X, 2 to -Y and 4 to +Y; any other code
            // leaves hand as the zero vector.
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
                // The host symbol must carry 墙厚, 保温层厚度 and 外叶板厚度; a missing one makes
                // FirstOrDefault return null, and AsDouble then throws.
                var thickness = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("墙厚").FirstOrDefault()).AsDouble();
                var hThickness = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("保温层厚度").FirstOrDefault()).AsDouble();
                var bThickness = ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("外叶板厚度").FirstOrDefault()).AsDouble();

                try
                {
                    // The first attempt spans all three layers: with 200, 50 and 60 mm layers, 厚
                    // becomes 310 mm, kept in internal units.
                    newFI = CreateFamilyInstance(Fs, fi, xyz, hand, -XYZ.BasisZ, 0, true);
                    //设置厚度       
                    SetValue(newFI, "厚", thickness + hThickness + bThickness);
                    SetValue(newFI, "宽", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["宽"]));
                    SetValue(newFI, "长", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["长"]));
                }
                catch
                {
                    // Any failure while creating or sizing lands here; a partly made instance is
                    // deleted first, so the retry leaves a single main instance.
                    if (newFI != null && newFI.IsValidObject) fi.Document.Delete(newFI.Id);
                    // The retry moves along Y past the first two layers and sizes only the last
                    // one, so the example gives a 250 mm offset and 厚 60 mm; exceptions from this
                    // attempt propagate.
                    newFI = CreateFamilyInstance(Fs, fi, xyz + new XYZ(0, thickness + hThickness, 0), hand, -XYZ.BasisZ, 0, true);
                    //设置厚度       
                    SetValue(newFI, "厚", bThickness);
                    SetValue(newFI, "宽", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["宽"]));
                    SetValue(newFI, "长", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["长"]));
                }

                var HCom = (fi.SuperComponent as FamilyInstance).GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => p.Symbol.Name.Contains("保温层"));
                // The second instance goes on the first sibling whose type name contains 保温层,
                // offset 200 mm in the example and 50 mm thick; it is not returned to the caller.
                FamilyInstance HfamilyInstance = CreateFamilyInstance(Fs, HCom, xyz + new XYZ(0, thickness, 0), hand, -XYZ.BasisZ, 0, false);
                //设置厚度       
                SetValue(HfamilyInstance, "厚", hThickness);
                SetValue(HfamilyInstance, "宽", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["宽"]));
                SetValue(HfamilyInstance, "长", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["长"]));
            }
            else
            {
                newFI = CreateFamilyInstance(Fs, fi, xyz, hand, -XYZ.BasisZ, 0, true);
                //设置厚度            
                SetValue(newFI, "厚", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("墙厚").FirstOrDefault()).AsDouble());
                SetValue(newFI, "宽", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["宽"]));
                SetValue(newFI, "长", RevitExpand.ConvertToInternalUnits_MilliMeters(instanceParams["长"]));
            }


            return newFI;
        }
        /// <summary>
        /// 方向 is always reported as 2, whatever way fi faces; with no instance the defaults are 100
        /// × 100 mm and 厚 200 mm.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> instanceParams = new Dictionary<string, double>();
            if (fi != null)
            {
                instanceParams.Add("方向", 2);
                // Stored values are converted from internal units to millimetres, the inverse of
                // the conversion OnCreateInstance applies.
                instanceParams.Add("宽", GetValue(fi, "宽").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("长", GetValue(fi, "长").ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("厚", GetValue(fi, "厚").ConvertFromInternalUnits_MilliMeters());
            }
            else
            {
                instanceParams.Add("方向", 2);
                instanceParams.Add("宽", 100);
                instanceParams.Add("长", 100);
                instanceParams.Add("厚", 200);
            }
            return instanceParams;
        }


        #endregion
    }
}

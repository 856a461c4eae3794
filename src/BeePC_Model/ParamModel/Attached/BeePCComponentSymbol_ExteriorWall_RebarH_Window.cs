/*
 * Creates and sets up an adjustable window rebar instance on a face of a wall panel instance, and
 * reads such instances' settings back. GetInstanceParams yields a millimetre dictionary, using
 * defaults when no instance is given, and OnCreateInstance converts its values to internal units,
 * so both methods must use the same keys. Panel values such as thickness, grade and material come
 * from the parent symbol and are copied without conversion.
 */
using System;
using System.Linq;
using BeePC_BaseModel.Enum;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_ExteriorWall_RebarH_Window : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType { get { return GJTypeEume.GJType_ExteriorWall_RebarH_Window_71013; } }
        public override ComponentypeENUM ComponentType { get { return ComponentypeENUM.Adjust; } }
        public BeePCComponentSymbol_ExteriorWall_RebarH_Window(FamilySymbol fs) : base(fs) { }
        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }
        /// <summary>
        /// The parameters are read from fi's SuperComponent; like the origin, fi itself stands in
        /// when it has none.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance newInstance = null;
            //标记位置
            var origin = fi.SuperComponent == null ? (fi.Location as LocationPoint).Point : (fi.SuperComponent.Location as LocationPoint).Point;
            //获取面
            var face = fi.GetFace_ByFaceNormalAndOrigin(-XYZ.BasisY, xyz);
            if (face != null)
            {
                // This is the angle from +X to the hand direction, measured around Z. For example,
                // a hand along +Y gives π/2, which turns the offset (1,0,0) into (0,1,0) and the
                // instance's X direction into +Y.
                var zDir = XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ);
                var t = Transform.CreateRotationAtPoint(XYZ.BasisZ, zDir, XYZ.Zero);
                xyz = t.OfPoint(xyz);
                newInstance = fi.Document.Create.NewFamilyInstance(face.Reference, origin + xyz,t.OfVector( XYZ.BasisX), Fs);
                //初始化参数
                FamilyInstance parentFI = fi.SuperComponent as FamilyInstance ?? fi;
                // Each named parameter must exist on both the new instance and the parent symbol,
                // or FirstOrDefault yields null and Set throws.
                newInstance.GetParameters("内叶板厚度").FirstOrDefault().Set(parentFI.Symbol.GetParameters("墙厚").FirstOrDefault().AsDouble());
                // For family names containing "带", the grade comes from schema data, with "HRB400"
                // when it is empty, and the material comes from "(左)纵筋材质". Otherwise "3a钢筋等级" and
                // "3a材质" are read as plain parameters.
                if (parentFI.Symbol.FamilyName.Contains("带"))
                {
                    newInstance.GetParameters("钢筋等级").FirstOrDefault().Set(string.IsNullOrEmpty(parentFI.Symbol.ReadSchemaPFromElement("3a钢筋等级")) ? "HRB400" : parentFI.Symbol.ReadSchemaPFromElement("3a钢筋等级"));
                    newInstance.GetParameters("钢筋材质").FirstOrDefault().Set(parentFI.Symbol.GetParameters("(左)纵筋材质").FirstOrDefault().AsElementId());
                }
                else
                {
                    newInstance.GetParameters("钢筋等级").FirstOrDefault().Set(parentFI.Symbol.GetParameters("3a钢筋等级").FirstOrDefault().AsString());
                    newInstance.GetParameters("钢筋材质").FirstOrDefault().Set(parentFI.Symbol.GetParameters("3a材质").FirstOrDefault().AsElementId());
                }
                if (parentFI.Symbol.FamilyName.Contains("带"))
                {
                    var tempFS = parentFI.Symbol;
                    var d1 = tempFS.GetParameters("3d直径").FirstOrDefault().AsDouble();
                    var d2 = tempFS.GetParameters("3e直径").FirstOrDefault().AsDouble();
                    var m = tempFS.GetParameters("保护层厚度").FirstOrDefault().AsDouble();
                    // The offset is the 3d diameter plus half the 3e diameter plus cover, e.g. 10
                    // + 8/2 + 20 = 34 mm. Other families keep the family's own value.
                    newInstance.GetParameters("钢筋距墙边距离").FirstOrDefault().Set(d1 + d2 / 2 + m);
                }
                // These values arrive in millimetres; a missing key throws KeyNotFoundException.
                newInstance.GetParameters("洞口宽度").FirstOrDefault().Set(instanceParams["洞口宽度"].ConvertToInternalUnits());
                newInstance.GetParameters("窗下筋左边伸出距离").FirstOrDefault().Set(instanceParams["窗下筋左边伸出距离"].ConvertToInternalUnits());
                newInstance.GetParameters("窗下筋右边伸出距离").FirstOrDefault().Set(instanceParams["窗下筋右边伸出距离"].ConvertToInternalUnits());
                newInstance.GetParameters("窗下筋直径").FirstOrDefault().Set(instanceParams["窗下筋直径"].ConvertToInternalUnits());
            }
            else
            {
                // Without a face, nothing is created, the user sees this message and null is
                // returned.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return newInstance;
        }
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> dic = new Dictionary<string, double>();
            if (fi == null)
            {
                dic.Add("洞口宽度", 1500);
                dic.Add("窗下筋左边伸出距离", 400);
                dic.Add("窗下筋右边伸出距离", 400);
                dic.Add("窗下筋直径", 10);
            }
            else
            {
                // Lengths go back to millimetres, so a round trip through OnCreateInstance keeps
                // each value. First() throws if the instance lacks the parameter.
                dic.Add("洞口宽度", fi.GetParameters("洞口宽度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                dic.Add("窗下筋左边伸出距离", fi.GetParameters("窗下筋左边伸出距离").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                dic.Add("窗下筋右边伸出距离", fi.GetParameters("窗下筋右边伸出距离").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                dic.Add("窗下筋直径", fi.GetParameters("窗下筋直径").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
            }
            return dic;
        }
    }
}

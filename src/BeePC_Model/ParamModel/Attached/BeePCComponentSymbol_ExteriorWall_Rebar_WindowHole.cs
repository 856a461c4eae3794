/*
 * Places an adjustable window-hole rebar instance on a -Y-facing face of a wall panel through the
 * base CreateFamilyInstance. It then sets the instance's parameters from the panel's symbol and
 * from a parameter dictionary. GetInstanceParams builds that dictionary in millimetres, either
 * from defaults or from an existing instance, and OnCreateInstance converts lengths back to
 * internal units, so the keys of both methods must match.
 */
using System.Linq;
using BeePC_BaseModel.Enum;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_ExteriorWall_Rebar_WindowHole : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType { get { return GJTypeEume.GJType_ExteriorWall_Rebar_WindowHole_71014; } }
        public override ComponentypeENUM ComponentType { get { return ComponentypeENUM.Adjust; } }
        public BeePCComponentSymbol_ExteriorWall_Rebar_WindowHole(FamilySymbol fs) : base(fs) { }
        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        { var newInstance = CreateFamilyInstance(Fs, fi, xyz, -XYZ.BasisY, XYZ.BasisX);
            // CreateFamilyInstance may return null; then no parameters are set and null goes back
            // to the caller.
            if (newInstance != null)
            {
                // The symbol comes from the nested parent when there is one, else from fi itself.
                var tempFS = (fi.SuperComponent as FamilyInstance ?? fi).Symbol;
                var 内叶板厚度 = tempFS.GetParameters("外叶板厚度").FirstOrDefault().AsDouble();
                var 水平筋直径 = tempFS.GetParameters("外叶板水平筋直径").FirstOrDefault().AsDouble();
                var 竖向筋直径 = tempFS.GetParameters("外叶板竖向筋直径").FirstOrDefault().AsDouble();
                var 保护层厚度 = tempFS.GetParameters("外叶板钢筋保护层厚度").FirstOrDefault().AsDouble();
                // Thickness, diameters and cover are symbol values already in internal units. Only
                // the bar diameter comes in millimetres, and it is halved. E.g. 60 - 6 - 6 - 15 -
                // 8/2 = 29 mm.
                newInstance.GetParameters("距内叶板距离").FirstOrDefault().Set(内叶板厚度 - 水平筋直径 - 竖向筋直径 - 保护层厚度 - instanceParams["钢筋直径"].ConvertToInternalUnits()/2);
                newInstance.GetParameters("外叶板厚度").FirstOrDefault().Set(内叶板厚度);
                // An empty schema value falls back to "CRB550".
                newInstance.GetParameters("钢筋等级").FirstOrDefault().Set(string.IsNullOrEmpty(tempFS.ReadSchemaPFromElement("竖向筋钢筋等级")) ? "CRB550" : tempFS.ReadSchemaPFromElement("竖向筋钢筋等级"));
                newInstance.GetParameters("钢筋材质").FirstOrDefault().Set(tempFS.GetParameters("外叶板竖向筋材质").FirstOrDefault().AsElementId());
                // 角度 is stored and read back without unit conversion, unlike the lengths.
                newInstance.GetParameters("角度").FirstOrDefault().Set(instanceParams["角度"]);
                newInstance.GetParameters("钢筋左侧长度").FirstOrDefault().Set(instanceParams["钢筋左侧长度"].ConvertToInternalUnits());
                newInstance.GetParameters("钢筋右侧长度").FirstOrDefault().Set(instanceParams["钢筋右侧长度"].ConvertToInternalUnits());
                newInstance.GetParameters("钢筋直径").FirstOrDefault().Set(instanceParams["钢筋直径"].ConvertToInternalUnits());
                newInstance.GetParameters("两钢筋间距").FirstOrDefault().Set(instanceParams["两钢筋间距"].ConvertToInternalUnits());
                // The count is truncated to int; GetInstanceParams reads it back with AsInteger.
                newInstance.GetParameters("钢筋数量").FirstOrDefault().Set((int)instanceParams["钢筋数量"]);
            }
            return newInstance;
        }
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> dic = new Dictionary<string, double>();
            // Without an instance, fixed defaults are used: two 8 mm bars 25 mm apart, 400 mm on
            // each side, angle 0.
            if (fi == null)
            {
                dic.Add("角度", 0);
                dic.Add("钢筋直径", 8);
                dic.Add("钢筋左侧长度", 400);
                dic.Add("钢筋右侧长度", 400);
                dic.Add("两钢筋间距", 25);
                dic.Add("钢筋数量", 2);
            }
            else
            {
                dic.Add("角度", fi.GetParameters("角度").First().AsDouble());
                dic.Add("钢筋直径", fi.GetParameters("钢筋直径").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                dic.Add("钢筋左侧长度", fi.GetParameters("钢筋左侧长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                dic.Add("钢筋右侧长度", fi.GetParameters("钢筋右侧长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                dic.Add("两钢筋间距", fi.GetParameters("两钢筋间距").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                dic.Add("钢筋数量", fi.GetParameters("钢筋数量").First().AsInteger());
            }
            return dic;
        }
    }
}

/*
 * Places a hooked vertical rebar family instance on the horizontal face of a host wall component,
 * and passes its sizes back and forth as millimetre dictionaries. GetInstanceParams supplies
 * either fixed defaults or values read back from an existing instance, and it also sets
 * IsLocked_HookType. OnCreateInstance takes the same five keys, converts them to Revit internal
 * units, and copies thickness, grade and material from the parent component's type. Both methods
 * must agree on the keys, because a missing key throws when the instance is created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    public class BeePCComponentSymbol_ExteriorWall_RebarV_Hook : BeePCComponentSymbolBase
    {
        public override BeePC_BaseModel.Enum.GJTypeEume GJType => (BeePC_BaseModel.Enum.GJTypeEume)71012;
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Adjust;

        /// <summary>
        /// 弯钩类型是否为锁定，如果是，则表明满足标准的弯钩长度，无法修改弯钩类型和弯钩长度，如果不是，则需要人工介入修改
        /// </summary>
        public bool IsLocked_HookType { get; set; }

        public BeePCComponentSymbol_ExteriorWall_RebarV_Hook(FamilySymbol fs) : base(fs)
        {
        }

        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance newFI = null;
            // The placement origin is the enclosing component's location point when fi is nested,
            // and fi's own point otherwise; both cases expect a point-based Location.
            XYZ hostOrigin = fi.SuperComponent == null ? (fi.Location as LocationPoint).Point : (fi.SuperComponent.Location as LocationPoint).Point;
            // 查找板平面
            Face face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);
            if (face != null)
            {
                // Rotates about Z by the angle from BasisX to the host's hand orientation, so the
                // offset and the reference direction turn with the host; for example, a host
                // turned 90° maps the offset (1,0,0) to (0,1,0).
                Transform transform = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero);
                // The rotated offset is added to hostOrigin, and the reference direction is
                // rotated -BasisX, which is the opposite of the straight bar.
                xyz = transform.OfPoint(xyz);
                //创建构件
                newFI = fi.Document.Create.NewFamilyInstance(face.Reference, hostOrigin + xyz, transform.OfVector(-XYZ.BasisX), Fs);
                // Thickness and edge distance come from the parent's type; like the origin above,
                // the host itself stands in when SuperComponent is null.
                FamilyInstance parentFI = fi.SuperComponent as FamilyInstance ?? fi;
                newFI.GetParameters("内叶板厚度").FirstOrDefault().Set(parentFI.Symbol.GetParameters("墙厚").FirstOrDefault().AsDouble());
                // The edge distance is half the parent's 墙厚, so a 200 mm wall gives 100 mm.
                newFI.GetParameters("钢筋距墙边距离").FirstOrDefault().Set(parentFI.Symbol.GetParameters("墙厚").FirstOrDefault().AsDouble() / 2);
                // When the family name contains 带, the grade comes from schema data, with HRB400
                // used if that data is null or empty, and the material comes from (左)纵筋材质;
                // otherwise both come from the 3a type parameters.
                if (parentFI.Symbol.FamilyName.Contains("带"))
                {
                    newFI.GetParameters("钢筋等级").FirstOrDefault().Set(string.IsNullOrEmpty(parentFI.Symbol.ReadSchemaPFromElement("3a钢筋等级")) ? "HRB400" : parentFI.Symbol.ReadSchemaPFromElement("3a钢筋等级"));
                    newFI.GetParameters("钢筋材质").FirstOrDefault().Set(parentFI.Symbol.GetParameters("(左)纵筋材质").FirstOrDefault().AsElementId());
                }
                else
                {
                    newFI.GetParameters("钢筋等级").FirstOrDefault().Set(parentFI.Symbol.GetParameters("3a钢筋等级").FirstOrDefault().AsString());
                    newFI.GetParameters("钢筋材质").FirstOrDefault().Set(parentFI.Symbol.GetParameters("3a材质").FirstOrDefault().AsElementId());
                }
                // Dictionary values are in millimetres and are converted to internal units here.
                newFI.GetParameters("墙外钢筋长度").FirstOrDefault().Set((instanceParams["墙外钢筋长度"]).ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                newFI.GetParameters("墙内钢筋长度").FirstOrDefault().Set((instanceParams["墙内钢筋长度"]).ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                newFI.GetParameters("钢筋直径").FirstOrDefault().Set((instanceParams["钢筋直径"]).ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                newFI.GetParameters("钢筋平直段长度").FirstOrDefault().Set((instanceParams["钢筋平直段长度"]).ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                // 弯钩方向 is stored as an integer, so the cast truncates any fraction.
                newFI.GetParameters("弯钩方向").FirstOrDefault().Set((Int32)instanceParams["弯钩方向"]);
            }
            else
            {
                // When no face matches, nothing is created, the user is told, and null is
                // returned.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return newFI;
        }

        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var instanceParams = new Dictionary<string, double>();
            // A null instance yields fixed millimetre defaults; otherwise each parameter must
            // exist on fi, because First throws when there is none.
            if (fi == null)
            {
                instanceParams.Add("墙外钢筋长度", 289);
                instanceParams.Add("墙内钢筋长度", 125);
                instanceParams.Add("钢筋直径", 16);
                instanceParams.Add("钢筋平直段长度", 192);
                instanceParams.Add("弯钩方向", 1);
            }
            else
            {
                instanceParams.Add("墙外钢筋长度", fi.GetParameters("墙外钢筋长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("墙内钢筋长度", fi.GetParameters("墙内钢筋长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("钢筋直径", fi.GetParameters("钢筋直径").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("钢筋平直段长度", fi.GetParameters("钢筋平直段长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("弯钩方向", fi.GetParameters("弯钩方向").First().AsInteger());
            }
            // The hook is treated as locked when the flat length is within 0.00328 of twelve
            // diameters, both in millimetres; the defaults give 16 × 12 = 192, so they lock.
            IsLocked_HookType = BeePC_ResourceLibrary.CommonLibrary.CommonExpand.IsAlmostEqualTo((double)instanceParams["钢筋平直段长度"], (double)instanceParams["钢筋直径"] * 12, 0.00328);
            return instanceParams;
        }
    }
}

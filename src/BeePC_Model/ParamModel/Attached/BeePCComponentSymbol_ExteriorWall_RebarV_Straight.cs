/*
 * Places a straight vertical rebar family instance on the horizontal face of a host wall
 * component. It follows the same placement and parameter-copy path as the hooked bar, but with
 * three sizes and no hook-lock flag. GetInstanceParams produces millimetre values, either defaults
 * or values read from an existing instance, and OnCreateInstance converts them to internal units
 * when it creates the new instance, so the keys each method uses must match.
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
    public class BeePCComponentSymbol_ExteriorWall_RebarV_Straight : BeePCComponentSymbolBase
    {
        public override BeePC_BaseModel.Enum.GJTypeEume GJType => (BeePC_BaseModel.Enum.GJTypeEume)71011;
        public override ComponentypeENUM ComponentType => ComponentypeENUM.Adjust;

        public BeePCComponentSymbol_ExteriorWall_RebarV_Straight(FamilySymbol fs) : base(fs)
        {
        }

        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance newFI = null;
            // Type data comes from the enclosing component when fi is nested, and from fi itself
            // otherwise.
            FamilyInstance parentFI = fi.SuperComponent as FamilyInstance ?? fi;
            XYZ hostOrigin = fi.SuperComponent == null ? (fi.Location as LocationPoint).Point : (fi.SuperComponent.Location as LocationPoint).Point;
            // 查找板平面
            Face face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);
            if (face != null)
            {
                // The rotation aligns the offset and the reference direction with the host's hand
                // orientation; here the direction is rotated +BasisX, the opposite of the hooked
                // bar.
                Transform transform = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero);
                xyz = transform.OfPoint(xyz);
                //创建构件
                newFI = fi.Document.Create.NewFamilyInstance(face.Reference, hostOrigin + xyz, transform.OfVector(XYZ.BasisX), Fs);
                newFI.GetParameters("内叶板厚度").FirstOrDefault().Set(parentFI.Symbol.GetParameters("墙厚").FirstOrDefault().AsDouble());
                // Half the parent's 墙厚, so a 200 mm wall gives 100 mm.
                newFI.GetParameters("钢筋距墙边距离").FirstOrDefault().Set(parentFI.Symbol.GetParameters("墙厚").FirstOrDefault().AsDouble() / 2);
                // A family name containing 带 selects the schema grade, with an HRB400 fallback,
                // and the (左)纵筋材质 material; otherwise the 3a type parameters supply both.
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
                // Millimetre values are converted to internal units, and a missing key makes the
                // indexer throw.
                newFI.GetParameters("墙外钢筋长度").FirstOrDefault().Set((instanceParams["墙外钢筋长度"]).ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                newFI.GetParameters("墙内钢筋长度").FirstOrDefault().Set((instanceParams["墙内钢筋长度"]).ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                newFI.GetParameters("钢筋直径").FirstOrDefault().Set((instanceParams["钢筋直径"]).ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
            }
            else
            {
                // When no face matches, the user is warned and null is returned.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return newFI;
        }

        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var instanceParams = new Dictionary<string, double>();
            // A null instance yields millimetre defaults; otherwise values are read from fi and
            // converted to millimetres, and each parameter must exist, because First throws when
            // there is none.
            if (fi == null)
            {
                instanceParams.Add("墙外钢筋长度", 289);
                instanceParams.Add("墙内钢筋长度", 173);
                instanceParams.Add("钢筋直径", 16);
            }
            else
            {
                instanceParams.Add("墙外钢筋长度", fi.GetParameters("墙外钢筋长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("墙内钢筋长度", fi.GetParameters("墙内钢筋长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("钢筋直径", fi.GetParameters("钢筋直径").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
            }
            return instanceParams;
        }
    }
}

/*
 * Places a vertical truss instance on the top face of a host element and copies its sizing from
 * the host's parent family type. OnCreateInstance turns a local offset into model space using the
 * host's hand orientation, places the truss, copies the truss parameters, picks "桁架位置" from cover
 * and bar diameters, and then rotates the instance. GetInstanceParams does the reverse for an
 * existing truss: it reads back the length and the rotation relative to its host. Both methods
 * share the keys "桁架长度" (millimetres) and "旋转角度" (radians), so those keys must match.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    //调节类构件，桁架类
    public class BeePCAdjustSymbol_Truss : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType
        {
            get
            {
                return GJTypeEume.Focus_100;
            }
        }
        public override ComponentypeENUM ComponentType
        {
            get
            {
                return ComponentypeENUM.Adjust;
            }
        }
        /// <summary>
        /// Name is taken from the family name, so every type of one family gets the same Name.
        /// </summary>
        public BeePCAdjustSymbol_Truss(FamilySymbol fs) : base(fs)
        {
            Name = fs.FamilyName;
        }
        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        /// <summary>
        /// fi is the host that receives the truss and xyz is an offset in the host's unrotated
        /// frame; returns null when no face is found.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance instance = null;
            XYZ origin = (fi.Location as LocationPoint).Point;
            // The face is searched with the offset as given, before the rotation below is applied
            // to it.
            Face face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz);
            if (face != null)
            {
                // The rotation is about the world origin because xyz is an offset that is added to
                // origin afterwards; with the host turned 90°, an offset (1,0,0) becomes (0,1,0).
                var transform = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero);
                xyz = transform.OfPoint(xyz);
                // The reference direction -X is only a start; the final turn comes from
                // RotateElement at the end.
                instance = fi.Document.Create.NewFamilyInstance(face.Reference, origin + xyz, -XYZ.BasisX, Fs);
                SetValue(instance, "桁架长度", instanceParams["桁架长度"].ConvertToInternalUnits_MilliMeters());

                //桁架参数
                SetValue(instance, "板厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("预制板厚").First().AsDouble());
                // These values come from the type of fi.SuperComponent; a host with no super
                // component gives a NullReferenceException, and a missing parameter makes First
                // throw.
                SetValue(instance, "桁架材质", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架材质").First().AsElementId());
                SetValue(instance, "上弦钢筋直径", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架上弦钢筋直径").First().AsDouble());
                SetValue(instance, "下弦钢筋直径", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架下弦钢筋直径").First().AsDouble());
                SetValue(instance, "桁架腹杆直径", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架腹杆直径").First().AsDouble());
                SetValue(instance, "桁架宽度", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架宽度").First().AsDouble());
                SetValue(instance, "桁架高度", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架高度").First().AsDouble());
                // The target "桁架弦长b" is filled from the differently named source "桁架弦间距b".
                SetValue(instance, "桁架弦长b", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架弦间距b").First().AsDouble());
                // A rotation within 0.00328 of zero counts as unrotated. Unrotated gives cover
                // plus 1# diameter when "桁架是否下移" is 0, and cover alone otherwise; rotated gives
                // cover alone when the flag is 0, and cover plus 2# diameter otherwise. For
                // example, with cover 15 and 1# diameter 8, an unrotated truss with the flag at 0
                // sits at 23.
                if (instanceParams["旋转角度"].IsAlmostEqualTo(0, 0.00328))
                {
                    if ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架是否下移").First().AsInteger() == 0)
                    {
                        SetValue(instance, "桁架位置", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋保护层c").First().AsDouble() +
                                    (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋直径").First().AsDouble());
                    }
                    else
                    {
                        SetValue(instance, "桁架位置", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋保护层c").First().AsDouble());
                    }
                }
                else
                {
                    if ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架是否下移").First().AsInteger() == 0)
                    {
                        SetValue(instance, "桁架位置", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋保护层c").First().AsDouble());
                    }
                    else
                    {
                        SetValue(instance, "桁架位置", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋保护层c").First().AsDouble() +
                                    (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("2#钢筋直径").First().AsDouble());
                    }
                }

                // The truss turns about a vertical axis through its placement point by the
                // requested angle plus the host's own angle, so "旋转角度" is stored relative to the
                // host.
                ElementTransformUtils.RotateElement(fi.Document, instance.Id, Line.CreateBound(origin + xyz, origin + xyz + XYZ.BasisZ), instanceParams["旋转角度"] + XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
            }
            else
            {
                BeePCMessageBox.Show($"未找到平面，故[{Parent.Name}:{Name}]无法生成");
            }
            return instance;
        }

        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> paramDic = new Dictionary<string, double>();
            if (fi != null)
            {
                paramDic.Add("桁架长度", GetValue(fi, "桁架长度").ConvertFromInternalUnits_MilliMeters());
                // -X is used here because the instance was placed with reference direction -X, so
                // a freshly placed truss reads as zero.
                var temp1 = (-XYZ.BasisX).AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ);
                var temp2 = XYZ.BasisX.AngleOnPlaneTo((fi.Host as FamilyInstance).HandOrientation, XYZ.BasisZ);
                double rotateZangle = temp1 - temp2;
                // Both angles lie in [0, 2π), so their difference is folded into (-π, π]; for
                // example, 350° minus 10° gives 340°, which becomes -20°.
                if (rotateZangle > Math.PI) rotateZangle -= 2 * Math.PI;
                else if (rotateZangle <= -Math.PI) rotateZangle += 2 * Math.PI;
                paramDic.Add("旋转角度", rotateZangle);
            }
            else
            {
                // With no instance, the defaults are a 1000 mm length and no rotation.
                paramDic.Add("桁架长度", 1000);
                paramDic.Add("旋转角度", 0);
            }
            return paramDic;
        }
    }
}

/*
 * Creates a double-bar adjustment rebar family instance on the upward face of a host instance, and
 * reads its settings back from an existing one. OnCreateInstance takes a dictionary in millimetres
 * and degrees. It converts lengths to internal units and angles to radians, takes plate thickness,
 * material and bar position from the host's parent symbol, stores three schema strings and then
 * rotates the new instance. GetInstanceParams rebuilds the same dictionary from an instance, or
 * returns defaults for null. Its output holds every key OnCreateInstance reads, and
 * OnCreateInstance throws KeyNotFoundException if any of those keys is missing.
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
    /// <summary>
    /// Adjustment component whose instances carry two bars. Unlike BeePCAdjustSymbol_Rebar_Single,
    /// it also sets and reads 钢筋中心距.
    /// </summary>
    public class BeePCAdjustSymbol_Rebar_Double : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType
        {
            get
            {
                return GJTypeEume.BeePCAdjustSymbol_Rebar_Double;
            }
        }

        public override ComponentypeENUM ComponentType
        {
            get
            {
                return ComponentypeENUM.Adjust;
            }
        }

        public BeePCAdjustSymbol_Rebar_Double(FamilySymbol fs) : base(fs)
        {

        }
        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fin = null;
            // The host must be point-based, since its location is cast to LocationPoint.
            XYZ hostPoint = (fi.Location as LocationPoint).Point;

            // Only a face of the host whose normal is +Z is used. Without one, the else branch
            // shows a message and null is returned.
            Face face = fi.GetFace_ByFaceNormal(XYZ.BasisZ);
            if (face != null)
            {
                // The offset is given in the host's own frame, and rotating it about Z by the
                // host's hand angle turns it into model coordinates. For example, a hand direction
                // along +Y gives π/2, so an offset of (1,0,0) becomes (0,1,0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                // The instance is placed on the top face with -X as its reference direction.
                // GetInstanceParams measures the rotation from -X for this reason.
                fin = fi.Document.Create.NewFamilyInstance(face.Reference, hostPoint + xyz, -XYZ.BasisX, Fs);
                SetValue(fin, "钢筋直径", instanceParams["钢筋直径"].ConvertToInternalUnits_MilliMeters());
                SetValue(fin, "钢筋长度", instanceParams["钢筋长度"].ConvertToInternalUnits_MilliMeters());
                SetValue(fin, "钢筋中心距", instanceParams["钢筋中心距"].ConvertToInternalUnits_MilliMeters());
                SetValue(fin, "钢筋类型", Math.Round(instanceParams["钢筋类型"]));
                SetValue(fin, "上钢筋平直段长度", instanceParams["上钢筋平直段长度"].ConvertToInternalUnits_MilliMeters());
                SetValue(fin, "下钢筋平直段长度", instanceParams["下钢筋平直段长度"].ConvertToInternalUnits_MilliMeters());
                // Hook angles are converted from degrees to radians, so the default 135 becomes
                // 135/180·π ≈ 2.356.
                SetValue(fin, "上钢筋弯勾角度", instanceParams["上钢筋弯勾角度"] / 180 * Math.PI);
                SetValue(fin, "下钢筋弯勾角度", instanceParams["下钢筋弯勾角度"] / 180 * Math.PI);
                // The bend radius is not an input. It is always 2.5 times the diameter, so the
                // default 12 mm gives 30 mm before conversion, and GetInstanceParams does not read
                // it back.
                SetValue(fin, "钢筋转弯半径", instanceParams["钢筋直径"].ConvertToInternalUnits_MilliMeters() * 2.5);

                // Plate thickness comes from the parent symbol's 预制板厚 as a raw double in internal
                // units, so no conversion is applied.
                SetValue(fin, "板厚", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("预制板厚").First().AsDouble()));
                // A rotation within 0.00328 of zero selects the 1# material and the first position
                // rule. Any other rotation selects the 2# material.
                if (instanceParams["旋转角度"].IsAlmostEqualTo(0, 0.00328))
                {
                    SetValue(fin, "钢筋材质", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋材质").First().AsElementId()));

                    // When 桁架是否下移 is 0, the bar sits at the 1# cover alone; otherwise the 2#
                    // diameter is added. For example, a cover of 15 and a 2# diameter of 8 give 23
                    // in the same units.
                    if ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架是否下移").First().AsInteger() == 0)
                    {

                        SetValue(fin, "钢筋位置", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋保护层c").First().AsDouble()));
                    }
                    else
                    {
                        SetValue(fin, "钢筋位置", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋保护层c").First().AsDouble()
                            + (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("2#钢筋直径").First().AsDouble()));
                    }

                }
                else
                {
                    SetValue(fin, "钢筋材质", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("2#钢筋材质").First().AsElementId()));


                    // For rotated bars the rule is reversed. A 桁架是否下移 of 0 adds the 1# diameter to
                    // the cover, and any other value leaves the cover alone.
                    if ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("桁架是否下移").First().AsInteger() == 0)
                    {

                        SetValue(fin, "钢筋位置", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋保护层c").First().AsDouble()
                            + (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋直径").First().AsDouble()));
                    }
                    else
                    {
                        SetValue(fin, "钢筋位置", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋保护层c").First().AsDouble()));
                    }
                }
                // These three values go into element schema data as strings, not into family
                // parameters. GetInstanceParams parses them back.
                RevitExpand.WriteSchemaPToElment(fin, "父级", instanceParams["父级"].ToString(), false);
                RevitExpand.WriteSchemaPToElment(fin, "IsSameToFloor_Top", instanceParams["IsSameToFloor_Top"].ToString(), false);
                RevitExpand.WriteSchemaPToElment(fin, "IsSameToFloor_Bottom", instanceParams["IsSameToFloor_Bottom"].ToString(), false);
                // Rotating after all values are set keeps the placement offset fixed as the axis;
                // the host's hand angle is added to the requested rotation.
                ElementTransformUtils.RotateElement(fi.Document, fin.Id, Line.CreateBound((hostPoint + xyz), (hostPoint + xyz + XYZ.BasisZ)), instanceParams["旋转角度"] + XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
            }
            else
            {
                // No upward face was found, so nothing is created and null is returned to the
                // caller.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return fin;
        }
        /// <summary>
        /// Lengths come back in millimetres, hook angles in degrees, and 旋转角度 in radians within
        /// (-π, π]. These are the units OnCreateInstance expects. A null instance yields fixed
        /// defaults instead.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> result = new Dictionary<string, double>();


            if (fi != null)
            {
                result.Add("钢筋直径", GetValue(fi, "钢筋直径").ConvertFromInternalUnits_MilliMeters());
                result.Add("钢筋长度", GetValue(fi, "钢筋长度").ConvertFromInternalUnits_MilliMeters());
                result.Add("钢筋中心距", GetValue(fi, "钢筋中心距").ConvertFromInternalUnits_MilliMeters());
                result.Add("上钢筋平直段长度", GetValue(fi, "上钢筋平直段长度").ConvertFromInternalUnits_MilliMeters());
                result.Add("下钢筋平直段长度", GetValue(fi, "下钢筋平直段长度").ConvertFromInternalUnits_MilliMeters());
                result.Add("上钢筋弯勾角度", (GetValue(fi, "上钢筋弯勾角度") / Math.PI * 180));
                result.Add("下钢筋弯勾角度", (GetValue(fi, "下钢筋弯勾角度") / Math.PI * 180));
                // 钢筋类型 is read as the stored integer, which matches the rounding applied when it
                // is written.
                result.Add("钢筋类型", fi.GetParameters("钢筋类型").FirstOrDefault().AsInteger());

                // This reverses the creation rotation. The instance's hand angle is measured from
                // -X, its creation reference direction, and the host's hand angle from +X is
                // subtracted, leaving the extra rotation applied on top of the host.
                var VerToHor = (-XYZ.BasisX).AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ)
                    - XYZ.BasisX.AngleOnPlaneTo((fi.Host as FamilyInstance).HandOrientation, XYZ.BasisZ);

                // AngleOnPlaneTo returns values in [0, 2π), so the difference lies in (-2π, 2π),
                // and wrapping brings it into (-π, π]. For example, 3π/2 − 0 becomes −π/2.
                if (VerToHor > Math.PI) VerToHor -= 2 * Math.PI;
                else if (VerToHor <= -Math.PI) VerToHor += 2 * Math.PI;
                result.Add("旋转角度", VerToHor);


                // Schema text that is missing or not numeric falls back to 0, and the same holds
                // for the two flags below.
                if (double.TryParse(fi.ReadSchemaPFromElement("父级"), out double tempParam))
                {
                    result.Add("父级", tempParam);
                }
                else
                {
                    result.Add("父级", 0);
                }
                if (double.TryParse(fi.ReadSchemaPFromElement("IsSameToFloor_Top"), out tempParam))
                {
                    result.Add("IsSameToFloor_Top", tempParam);
                }
                else
                {
                    result.Add("IsSameToFloor_Top", 0);
                }
                if (double.TryParse(fi.ReadSchemaPFromElement("IsSameToFloor_Bottom"), out tempParam))
                {
                    result.Add("IsSameToFloor_Bottom", tempParam);
                }
                else
                {
                    result.Add("IsSameToFloor_Bottom", 0);
                }
             
            }
            else
            {
                // Defaults for a new instance, in millimetres and degrees. A 旋转角度 of 0 sends
                // creation through the 1# material branch.
                result.Add("钢筋直径", 12);
                result.Add("钢筋长度", 500);
                result.Add("钢筋中心距", 50);
                result.Add("旋转角度", 0);
                result.Add("钢筋类型", 0);
                result.Add("上钢筋平直段长度", 50);
                result.Add("下钢筋平直段长度", 50);
                result.Add("上钢筋弯勾角度", 135);
                result.Add("下钢筋弯勾角度", 135);
                result.Add("父级", 0);
                result.Add("IsSameToFloor_Top", 0);
                result.Add("IsSameToFloor_Bottom", 0);
            }
            return result;
        }
    }
}

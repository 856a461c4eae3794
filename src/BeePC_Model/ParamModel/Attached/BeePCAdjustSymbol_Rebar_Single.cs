/*
 * Creates a single-bar adjustment rebar family instance on the upward face of a host instance, and
 * recovers its settings from an existing one. OnCreateInstance converts a millimetre and degree
 * dictionary into internal-unit parameters. It then derives plate thickness, material and bar
 * position from the parent symbol of the host, writes three schema strings and rotates the
 * instance last. GetInstanceParams produces the same keys from an instance, or defaults when the
 * instance is null, so a read-back dictionary can be passed to OnCreateInstance again. Every key
 * read by the indexer must be present.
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
    /// Adjustment component with one bar. It has the same flow as the double variant but never sets
    /// or reads 钢筋中心距.
    /// </summary>
    public class BeePCAdjustSymbol_Rebar_Single : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType
        {
            get
            {
                return GJTypeEume.BeePCAdjustSymbol_Rebar_Single;
            }
        }

        public override ComponentypeENUM ComponentType
        {
            get
            {
                return ComponentypeENUM.Adjust;
            }
        }

        public BeePCAdjustSymbol_Rebar_Single(FamilySymbol fs) : base(fs)
        {

        }
        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fin = null;
            // The host is expected to have a point location, because the cast to LocationPoint is
            // dereferenced straight away.
            XYZ hostPoint = (fi.Location as LocationPoint).Point;
            // The placement face must face +Z. A null face leads to the message branch and a null
            // return.
            Face face = fi.GetFace_ByFaceNormal(XYZ.BasisZ);
            if (face != null)
            {
                // This maps the host-relative offset into model space by turning it about the
                // origin through the host's hand angle. With the hand along -X the angle is π, so
                // (1,0,0) becomes (-1,0,0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);

                // The reference direction -X is the zero from which GetInstanceParams later
                // measures the instance's rotation.
                fin = fi.Document.Create.NewFamilyInstance(face.Reference, hostPoint + xyz, -XYZ.BasisX, Fs);
                SetValue(fin, "钢筋直径", instanceParams["钢筋直径"].ConvertToInternalUnits_MilliMeters());
                SetValue(fin, "钢筋长度", instanceParams["钢筋长度"].ConvertToInternalUnits_MilliMeters());
                SetValue(fin, "钢筋类型", Math.Round(instanceParams["钢筋类型"]));
                SetValue(fin, "上钢筋平直段长度", instanceParams["上钢筋平直段长度"].ConvertToInternalUnits_MilliMeters());
                SetValue(fin, "下钢筋平直段长度", instanceParams["下钢筋平直段长度"].ConvertToInternalUnits_MilliMeters());
                // Degrees are converted to radians here, so an input of 90 becomes π/2 ≈ 1.571.
                SetValue(fin, "上钢筋弯勾角度", instanceParams["上钢筋弯勾角度"] / 180 * Math.PI);
                SetValue(fin, "下钢筋弯勾角度", instanceParams["下钢筋弯勾角度"] / 180 * Math.PI);
                // The radius is derived as diameter × 2.5; for example, 16 mm becomes 40 mm before
                // unit conversion. It has no dictionary key.
                SetValue(fin, "钢筋转弯半径", instanceParams["钢筋直径"].ConvertToInternalUnits_MilliMeters() * 2.5);
                // 预制板厚 is copied as stored on the parent symbol, already in internal units.
                SetValue(fin, "板厚", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("预制板厚").First().AsDouble()));
                // Only a rotation near zero, within 0.00328, uses the 1# material and adds the 2#
                // diameter when the truss flag is set.
                if (instanceParams["旋转角度"].IsAlmostEqualTo(0, 0.00328))
                {
                    SetValue(fin, "钢筋材质", ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("1#钢筋材质").First().AsElementId()));

                    // A flag of 0 keeps the bar at the 1# cover. Any other value raises it by the
                    // 2# diameter.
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


                    // Rotated bars invert the rule: a flag of 0 adds the 1# diameter, for example
                    // a cover of 20 plus 10 gives 30, while any other value uses the cover alone.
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
                // The values are written through ToString into schema data, so 0 is stored as "0".
                // The read-back path parses them with double.TryParse.
                RevitExpand.WriteSchemaPToElment(fin, "父级", instanceParams["父级"].ToString(), false);
                RevitExpand.WriteSchemaPToElment(fin, "IsSameToFloor_Top", instanceParams["IsSameToFloor_Top"].ToString(), false);
                RevitExpand.WriteSchemaPToElment(fin, "IsSameToFloor_Bottom", instanceParams["IsSameToFloor_Bottom"].ToString(), false);
                // Rotation runs last, about a vertical axis through the insertion point; the angle
                // adds the host's hand direction to the requested rotation.
                ElementTransformUtils.RotateElement(fi.Document, fin.Id, Line.CreateBound((hostPoint + xyz), (hostPoint + xyz + XYZ.BasisZ)), instanceParams["旋转角度"] + XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
            }
            else
            {
                // The message names the parent and this symbol. The method still returns the null
                // instance.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return fin;
        }
        /// <summary>
        /// Returns lengths in millimetres, hook angles in degrees and 旋转角度 in radians. These match
        /// the inputs of OnCreateInstance, so a read-back can recreate the instance.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> result = new Dictionary<string, double>();


            if (fi != null)
            {
                result.Add("钢筋直径", GetValue(fi, "钢筋直径").ConvertFromInternalUnits_MilliMeters());
                result.Add("钢筋长度", GetValue(fi, "钢筋长度").ConvertFromInternalUnits_MilliMeters());
                result.Add("上钢筋平直段长度", GetValue(fi, "上钢筋平直段长度").ConvertFromInternalUnits_MilliMeters());
                result.Add("下钢筋平直段长度", GetValue(fi, "下钢筋平直段长度").ConvertFromInternalUnits_MilliMeters());
                result.Add("上钢筋弯勾角度", (GetValue(fi, "上钢筋弯勾角度") / Math.PI * 180));
                result.Add("下钢筋弯勾角度", (GetValue(fi, "下钢筋弯勾角度") / Math.PI * 180));


                // The type comes back as an integer, which matches Math.Round on creation.
                result.Add("钢筋类型", fi.GetParameters("钢筋类型").FirstOrDefault().AsInteger());

                // Measuring the instance's hand angle from -X, the creation reference direction,
                // and subtracting the host's hand angle from +X isolates the rotation added beyond
                // the host's own.
                var VerToHor = (-XYZ.BasisX).AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ)
                    - XYZ.BasisX.AngleOnPlaneTo((fi.Host as FamilyInstance).HandOrientation, XYZ.BasisZ);

                // The raw difference can span (-2π, 2π), and this folds it into (-π, π]. For
                // example, −3π/2 becomes π/2.
                if (VerToHor > Math.PI) VerToHor -= 2 * Math.PI;
                else if (VerToHor <= -Math.PI) VerToHor += 2 * Math.PI;
                result.Add("旋转角度", VerToHor);
                // Each schema value defaults to 0 when its text does not parse as a double.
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
                // Defaults used when no instance exists, in millimetres and degrees. A rotation of
                // 0 selects the 1# material on creation.
                result.Add("钢筋直径", 12);
                result.Add("钢筋长度", 500);
                result.Add("钢筋类型", 0);
                result.Add("旋转角度", 0);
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

/*
 * Wraps a Revit family symbol for an attached, box-type component. Init registers the symbol's own
 * parameters. Created numbers the symbol after its siblings under Parent. OnCreateInstance places
 * an instance on an upward-facing face of a host family instance and copies settings onto it.
 * GetInstanceParams reads those settings back into a dictionary, in millimetres. The dictionary it
 * returns uses the same keys and units that OnCreateInstance expects, so the settings read from
 * one placed box can be used to create another.
 */
using BeePC_Model.ParamModel.Interface;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// Base for attached box components. The component type, the need for symbol editing and the
    /// vertical orientation are fixed here for every subclass.
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Box : BeePCComponentSymbolBase
    {
        #region Properties
        /// <summary>
        /// Always reports Attached, whatever family the symbol comes from.
        /// </summary>
        public override ComponentypeENUM ComponentType
        {
            get
            {
                return ComponentypeENUM.Attached;
            }
        }

        /// <summary>
        /// Always true, so the symbol is always treated as needing family-symbol editing.
        /// </summary>
        public override bool IsNeedFamilySymbolEdit
        {
            get
            {
                return true;
            }
        }


        #endregion

        #region Constructors
        public BeePCComponentSymbolBase_Box(FamilySymbol fs) : base(fs)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Collects the first symbol parameter found under each listed name, in this order.
        /// FirstOrDefault adds null for a name the family lacks rather than skipping it, so the
        /// list keeps one slot per name. Created later reads and writes "部件编号" through
        /// SymbolParams, so Init must run first.
        /// </summary>
        public override void Init()
        {
            SymbolParams.Add(Fs.GetParameters("部件编号").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("备注").FirstOrDefault());

            SymbolParams.Add(Fs.GetParameters("宽").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("长").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("JGJ").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("金").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("PVC").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("塑").FirstOrDefault());
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        /// <summary>
        /// Gives this symbol the next free "XH" number among its siblings and writes it both to
        /// SymbolParams and onto the family symbol, so the cached value and the model agree.
        /// </summary>
        public override void Created()
        {
            int num = 0;
            foreach (IBeePCChildCreator i in Parent.ChildCreators)
            {
                // Strips every "XH" and keeps the highest number that parses. Example: siblings
                // "XH1", "XH3" and "XH2" give num = 3, so this symbol becomes "XH4". If no sibling
                // parses, for example with an empty list or only non-numeric numbers, num stays 0
                // and the result is "XH1". Every child creator must cast to
                // BeePCComponentSymbolBase, or the cast throws.
                if (int.TryParse(((BeePCComponentSymbolBase)i).SymbolParams.GetValue<string>("部件编号").Replace("XH", ""), out int t1) && t1 > num)
                    num = t1;
            }
            SymbolParams.SetValue("部件编号", "XH" + (num + 1));

            SetValue(Fs, "部件编号", "XH" + (num + 1));
        }

        /// <summary>
        /// Creates the box on a face of the host instance fi. The xyz argument is an offset
        /// expressed in the host's own frame, not a world point. Returns null when no suitable face
        /// is found.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance instance = null;

            // Uses the host's location point as the base, so the host must be point-based.
            XYZ origin = (fi.Location as LocationPoint).Point;

            // Looks for a host face whose normal is +Z, using xyz as the search point.
            Face face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);

            if (face != null)
            {
                // Turns the local offset into world directions by rotating it about Z by the angle
                // from +X to the host's HandOrientation. Example: a hand orientation along +Y
                // gives π/2, so an offset of (1,0,0) becomes (0,1,0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);

                // Places on the face reference with -X as the reference direction. The next line
                // then turns the instance about a vertical axis through its own insertion point by
                // the same angle, so it follows the host's rotation.
                instance = fi.Document.Create.NewFamilyInstance(face.Reference, origin + xyz, -XYZ.BasisX, this.Fs);
                ElementTransformUtils.RotateElement(fi.Document, instance.Id, Line.CreateBound(origin + xyz, origin + xyz + XYZ.BasisZ), XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));

                // Thickness comes from the symbol of the host's super component. Which parameter
                // is read depends on the name list that contains the host's family name. The host
                // must therefore be nested, and First() throws if that parameter is missing. If
                // the name is in neither list, "厚" is left unchanged.
                if (FloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
                {
                    SetValue(instance, "厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("预制板厚").First().AsDouble());
                }
                else if (BalconyFloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
                {
                    SetValue(instance, "厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("阳台板厚BH").First().AsDouble());
                }

                // Each conduit diameter and the length arrive in millimetres and are converted to
                // internal units. A missing key leaves the family's value unchanged.
                if (instanceParams.ContainsKey("线管直径上1"))
                {
                    SetValue(instance, "线管直径上1", instanceParams["线管直径上1"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }
                if (instanceParams.ContainsKey("线管直径上2"))
                {
                    SetValue(instance, "线管直径上2", instanceParams["线管直径上2"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }
                if (instanceParams.ContainsKey("线管直径下1"))
                {
                    SetValue(instance, "线管直径下1", instanceParams["线管直径下1"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }
                if (instanceParams.ContainsKey("线管直径下2"))
                {
                    SetValue(instance, "线管直径下2", instanceParams["线管直径下2"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }
                if (instanceParams.ContainsKey("线管直径左1"))
                {
                    SetValue(instance, "线管直径左1", instanceParams["线管直径左1"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }
                if (instanceParams.ContainsKey("线管直径左2"))
                {
                    SetValue(instance, "线管直径左2", instanceParams["线管直径左2"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }
                if (instanceParams.ContainsKey("线管直径右1"))
                {
                    SetValue(instance, "线管直径右1", instanceParams["线管直径右1"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }
                if (instanceParams.ContainsKey("线管直径右2"))
                {
                    SetValue(instance, "线管直径右2", instanceParams["线管直径右2"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                // Visibility values are written as given, without unit conversion;
                // GetInstanceParams reads them back with AsInteger.
                if (instanceParams.ContainsKey("线管可见性上1"))
                {
                    SetValue(instance, "线管可见性上1", instanceParams["线管可见性上1"]);
                }
                if (instanceParams.ContainsKey("线管可见性上2"))
                {
                    SetValue(instance, "线管可见性上2", instanceParams["线管可见性上2"]);
                }
                if (instanceParams.ContainsKey("线管可见性下1"))
                {
                    SetValue(instance, "线管可见性下1", instanceParams["线管可见性下1"]);
                }
                if (instanceParams.ContainsKey("线管可见性下2"))
                {
                    SetValue(instance, "线管可见性下2", instanceParams["线管可见性下2"]);
                }
                if (instanceParams.ContainsKey("线管可见性右1"))
                {
                    SetValue(instance, "线管可见性右1", instanceParams["线管可见性右1"]);
                }
                if (instanceParams.ContainsKey("线管可见性右2"))
                {
                    SetValue(instance, "线管可见性右2", instanceParams["线管可见性右2"]);
                }
                if (instanceParams.ContainsKey("线管可见性左1"))
                {
                    SetValue(instance, "线管可见性左1", instanceParams["线管可见性左1"]);
                }
                if (instanceParams.ContainsKey("线管可见性左2"))
                {
                    SetValue(instance, "线管可见性左2", instanceParams["线管可见性左2"]);
                }
                if (instanceParams.ContainsKey("线管长度"))
                {
                    SetValue(instance, "线管长度", instanceParams["线管长度"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }
                // These four settings are stored through WriteSchemaPToElment as strings, not as
                // family parameters. The double's ToString is what GetInstanceParams later parses
                // back with double.TryParse.
                if (instanceParams.ContainsKey("锁母材质"))
                {
                    instance.WriteSchemaPToElment("锁母材质", instanceParams["锁母材质"].ToString(), false);
                }
                if (instanceParams.ContainsKey("锁母规格统设"))
                {
                    instance.WriteSchemaPToElment("锁母规格统设", instanceParams["锁母规格统设"].ToString(), false);
                }
                if (instanceParams.ContainsKey("出图时不标注"))
                {
                    instance.WriteSchemaPToElment("出图时不标注", instanceParams["出图时不标注"].ToString(), false);
                }
                if (instanceParams.ContainsKey("不标注尺寸"))
                {
                    instance.WriteSchemaPToElment("不标注尺寸", instanceParams["不标注尺寸"].ToString(), false);
                }
            }
            else
            {
                // The message is skipped only when the key is present and its value lies within
                // 0.00328 of 0. Example: a value of 0 stays silent, while a value of 1 or a
                // missing key shows the message.
                if (!instanceParams.ContainsKey("是否显示未找到面提示") || !instanceParams["是否显示未找到面提示"].IsAlmostEqualTo(0, 0.00328))
                {
                    BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
                }
            }


            // Still null here if no face was found, so callers must check the result.
            return instance;
        }

        /// <summary>
        /// Builds the settings dictionary that OnCreateInstance consumes. With a host instance,
        /// each listed parameter present on fi is read and reported in millimetres. With null, a
        /// fixed set of defaults is returned.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            Dictionary<string, double> instanceParams = new Dictionary<string, double>();
            if (fi != null)
            {
                // Each key is added only if fi has that parameter, so the result may hold fewer
                // keys than the defaults branch. OnCreateInstance skips absent keys.
                if (fi.GetParameters("线管直径上1").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管直径上1", fi.GetParameters("线管直径上1").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                if (fi.GetParameters("线管直径上2").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管直径上2", fi.GetParameters("线管直径上2").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                if (fi.GetParameters("线管直径下1").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管直径下1", fi.GetParameters("线管直径下1").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                if (fi.GetParameters("线管直径下2").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管直径下2", fi.GetParameters("线管直径下2").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                if (fi.GetParameters("线管直径左1").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管直径左1", fi.GetParameters("线管直径左1").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                if (fi.GetParameters("线管直径左2").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管直径左2", fi.GetParameters("线管直径左2").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                if (fi.GetParameters("线管直径右1").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管直径右1", fi.GetParameters("线管直径右1").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                if (fi.GetParameters("线管直径右2").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管直径右2", fi.GetParameters("线管直径右2").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                // Integer visibility values are stored as doubles, because the dictionary holds
                // only doubles.
                if (fi.GetParameters("线管可见性上1").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管可见性上1", fi.GetParameters("线管可见性上1").First().AsInteger());
                }
                if (fi.GetParameters("线管可见性上2").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管可见性上2", fi.GetParameters("线管可见性上2").First().AsInteger());
                }
                if (fi.GetParameters("线管可见性下1").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管可见性下1", fi.GetParameters("线管可见性下1").First().AsInteger());
                }
                if (fi.GetParameters("线管可见性下2").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管可见性下2", fi.GetParameters("线管可见性下2").First().AsInteger());
                }
                if (fi.GetParameters("线管可见性左1").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管可见性左1", fi.GetParameters("线管可见性左1").First().AsInteger());
                }
                if (fi.GetParameters("线管可见性左2").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管可见性左2", fi.GetParameters("线管可见性左2").First().AsInteger());
                }
                if (fi.GetParameters("线管可见性右1").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管可见性右1", fi.GetParameters("线管可见性右1").First().AsInteger());
                }
                if (fi.GetParameters("线管可见性右2").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管可见性右2", fi.GetParameters("线管可见性右2").First().AsInteger());
                }
                if (fi.GetParameters("线管长度").FirstOrDefault() != null)
                {
                    instanceParams.Add("线管长度", fi.GetParameters("线管长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                }
                // Each of the four schema-stored settings is always added, even when fi does not
                // carry it. Text that does not parse falls back to a fixed default.
                string item1 = fi.ReadSchemaPFromElement("锁母材质");
                if (double.TryParse(item1, out double item2))
                {
                    instanceParams.Add("锁母材质", item2);
                }
                else
                {
                    instanceParams.Add("锁母材质", 0);
                }
                string item3 = fi.ReadSchemaPFromElement("锁母规格统设");
                if (double.TryParse(item3, out double item4))
                {
                    instanceParams.Add("锁母规格统设", item4);
                }
                else
                {
                    instanceParams.Add("锁母规格统设", 0);
                }
                string item9 = fi.ReadSchemaPFromElement("出图时不标注");
                if (double.TryParse(item9, out double item10))
                {
                    instanceParams.Add("出图时不标注", item10);
                }
                else
                {
                    instanceParams.Add("出图时不标注", 0);
                }
                string item11 = fi.ReadSchemaPFromElement("不标注尺寸");
                if (double.TryParse(item11, out double item12))
                {
                    instanceParams.Add("不标注尺寸", item12);
                }
                else
                {
                    // This fallback is 20 rather than 0, matching the value given in the
                    // null-instance defaults below.
                    instanceParams.Add("不标注尺寸", 20);
                }
            }
            else
            {
                // Defaults for a new box: every conduit diameter 20 mm, conduit length 80 mm, all
                // visibility flags 0. The schema settings are 0, except "不标注尺寸", which is 20.
                instanceParams.Add("线管直径上1", 20);
                instanceParams.Add("线管直径上2", 20);
                instanceParams.Add("线管直径下1", 20);
                instanceParams.Add("线管直径下2", 20);
                instanceParams.Add("线管直径左1", 20);
                instanceParams.Add("线管直径左2", 20);
                instanceParams.Add("线管直径右1", 20);
                instanceParams.Add("线管直径右2", 20);
                instanceParams.Add("线管长度", 80);
                instanceParams.Add("线管可见性上1", 0);
                instanceParams.Add("线管可见性上2", 0);
                instanceParams.Add("线管可见性下1", 0);
                instanceParams.Add("线管可见性下2", 0);
                instanceParams.Add("线管可见性左1", 0);
                instanceParams.Add("线管可见性左2", 0);
                instanceParams.Add("线管可见性右1", 0);
                instanceParams.Add("线管可见性右2", 0);
                instanceParams.Add("锁母材质", 0);
                instanceParams.Add("锁母规格统设", 0);
                instanceParams.Add("出图时不标注", 0);
                instanceParams.Add("不标注尺寸", 20);
            }
            return instanceParams;
        }
        #endregion
    }
}

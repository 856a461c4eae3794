/*
 * Defines an abstract attached box component that sits on a face of a host family instance. Init
 * registers six symbol parameters on the cached SymbolParams and marks the component vertical.
 * Created numbers it as "XH" plus one more than the highest number among its siblings.
 * GetInstanceParams turns an existing instance's conduit diameters, visibilities, length and four
 * schema-stored settings into a millimetre-based dictionary, or returns fixed defaults when there
 * is no instance. OnCreateInstance reads the same keys to place a new instance on the host's
 * upward face and write those values back in internal units.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 线盒基族类
    /// </summary>
    public abstract class BeePCComponentSymbolBase_Box8 : BeePCComponentSymbolBase
    {
        /// <summary>
        /// 部件类型
        /// </summary>
        public override ComponentypeENUM ComponentType { get => ComponentypeENUM.Attached; }
        /// <summary>
        /// 是否需要选择族类型
        /// </summary>
        public override bool IsNeedFamilySymbolEdit => true;
        /// <summary>
        /// 构建函数
        /// </summary>
        /// <param name="fs"></param>
        protected BeePCComponentSymbolBase_Box8(FamilySymbol fs) : base(fs)
        {
        }
        /// <summary>
        /// 元件创建后
        /// </summary>
        public override void Created()
        {
            // id ends up as the highest numeric suffix found among the siblings; starting at 0
            // makes the first box "XH1".
            int id = 0;

            // For each sibling, "XH" is stripped from its "部件编号" and the rest is parsed. Null,
            // non-numeric or lower values are skipped. Example: siblings XH1, XH3 and "A2" give id
            // 3, so this component becomes "XH4".
            foreach (IBeePCChildCreator item in Parent.ChildCreators)
            {
                int tid;

                if (int.TryParse(((BeePCComponentSymbolBase)item).SymbolParams.GetValue<string>("部件编号")?.Replace("XH", ""), out tid) && tid > id)
                {
                    id = tid;
                }
            }

            // The number is written both to the cached SymbolParams and to the Revit family symbol
            // Fs, so the two stay in step.
            SymbolParams.SetValue("部件编号", "XH" + (id + 1));
            SetValue(Fs, "部件编号", "XH" + (id + 1));
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            // Each parameter is looked up by name on the family symbol with FirstOrDefault, so a
            // name the family lacks passes null to Add instead of throwing.
            SymbolParams.Add(Fs.GetParameters("说明").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("部件编号").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("JGJ").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("金").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("PVC").FirstOrDefault());
            SymbolParams.Add(Fs.GetParameters("塑").FirstOrDefault());

            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }
        /// <summary>
        /// 创建元件事件
        /// </summary>
        /// <param name="fi"></param>
        /// <param name="xyz"></param>
        /// <param name="instanceParams"></param>
        /// <returns></returns>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            // fam stays null and is returned as null when no suitable face is found.
            FamilyInstance fam = null;

            // The host's insertion point is the origin; xyz is an offset from it.
            XYZ fatherXYZ = (fi.Location as LocationPoint).Point;

            // The new box is hosted on a face of fi chosen by its +Z normal and the offset xyz.
            var pLinte_f = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);
            if (pLinte_f != null)
            {
                // The offset is rotated about Z by the angle from world X to the host's hand
                // orientation, which turns a host-local offset into world coordinates. Example:
                // with the hand pointing along +Y the angle is π/2, so an offset of (1,0,0)
                // becomes (0,1,0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                // The instance is placed with reference direction -X and then rotated in the next
                // step.
                fam = fi.Document.Create.NewFamilyInstance(pLinte_f.Reference, fatherXYZ + xyz, -XYZ.BasisX, Fs);

                // The box is turned about a vertical line through its insertion point by the same
                // angle, so it lines up with the host.
                ElementTransformUtils.RotateElement(fi.Document, fam.Id, Line.CreateBound(fatherXYZ + xyz, fatherXYZ + xyz + XYZ.BasisZ), XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));

                // "厚" is taken from the super component's symbol: "预制板厚" for floor families and
                // "阳台板厚BH" for balcony families. Any other family leaves "厚" unchanged. First
                // throws if the symbol lacks the parameter.
                if (FloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
                {
                    SetValue(fam, "厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("预制板厚").First().AsDouble());
                }
                else if (BalconyFloorSelectionFilter.SubNames.Contains(fi.Symbol.FamilyName))
                {
                    SetValue(fam, "厚", (fi.SuperComponent as FamilyInstance).Symbol.GetParameters("阳台板厚BH").First().AsDouble());
                }


                // Visibility values are copied as given, without unit conversion. Any key missing
                // from instanceParams leaves the family's own value in place.
                if (instanceParams.ContainsKey("线管可见性下"))
                {
                    SetValue(fam, "线管可见性下", instanceParams["线管可见性下"]);
                }

                if (instanceParams.ContainsKey("线管可见性左下"))
                {
                    SetValue(fam, "线管可见性左下", instanceParams["线管可见性左下"]);
                }

                if (instanceParams.ContainsKey("线管可见性上"))
                {
                    SetValue(fam, "线管可见性上", instanceParams["线管可见性上"]);
                }

                if (instanceParams.ContainsKey("线管可见性右"))
                {
                    SetValue(fam, "线管可见性右", instanceParams["线管可见性右"]);
                }

                if (instanceParams.ContainsKey("线管可见性左"))
                {
                    SetValue(fam, "线管可见性左", instanceParams["线管可见性左"]);
                }

                if (instanceParams.ContainsKey("线管可见性左上"))
                {
                    SetValue(fam, "线管可见性左上", instanceParams["线管可见性左上"]);
                }

                if (instanceParams.ContainsKey("线管可见性左下"))
                {
                    SetValue(fam, "线管可见性左下", instanceParams["线管可见性左下"]);
                }

                if (instanceParams.ContainsKey("线管可见性右上"))
                {
                    SetValue(fam, "线管可见性右上", instanceParams["线管可见性右上"]);
                }

                if (instanceParams.ContainsKey("线管可见性右下"))
                {
                    SetValue(fam, "线管可见性右下", instanceParams["线管可见性右下"]);
                }

                // Length and diameters arrive in millimetres and are converted to Revit internal
                // units (feet). For example, 20 mm becomes about 0.0656.
                if (instanceParams.ContainsKey("线管长度"))
                {
                    SetValue(fam, "线管长度", instanceParams["线管长度"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                if (instanceParams.ContainsKey("线管直径上"))
                {
                    SetValue(fam, "线管直径上", instanceParams["线管直径上"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                if (instanceParams.ContainsKey("线管直径下"))
                {
                    SetValue(fam, "线管直径下", instanceParams["线管直径下"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                if (instanceParams.ContainsKey("线管直径右"))
                {
                    SetValue(fam, "线管直径右", instanceParams["线管直径右"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                if (instanceParams.ContainsKey("线管直径右上"))
                {
                    SetValue(fam, "线管直径右上", instanceParams["线管直径右上"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                if (instanceParams.ContainsKey("线管直径右下"))
                {
                    SetValue(fam, "线管直径右下", instanceParams["线管直径右下"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                if (instanceParams.ContainsKey("线管直径左"))
                {
                    SetValue(fam, "线管直径左", instanceParams["线管直径左"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                if (instanceParams.ContainsKey("线管直径左上"))
                {
                    SetValue(fam, "线管直径左上", instanceParams["线管直径左上"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                if (instanceParams.ContainsKey("线管直径左下"))
                {
                    SetValue(fam, "线管直径左下", instanceParams["线管直径左下"].ConvertToInternalUnits(DisplayUnitType.DUT_MILLIMETERS));
                }

                // The four lock and annotation settings are not written as family parameters. They
                // are stored on the element as strings through WriteSchemaPToElment, so a value of
                // 1 is stored as "1".
                if (instanceParams.ContainsKey("锁母材质"))
                {
                    fam.WriteSchemaPToElment("锁母材质", instanceParams["锁母材质"].ToString(), false);
                }

                if (instanceParams.ContainsKey("锁母规格统设"))
                {
                    fam.WriteSchemaPToElment("锁母规格统设", instanceParams["锁母规格统设"].ToString(), false);
                }

                if (instanceParams.ContainsKey("出图时不标注"))
                {
                    fam.WriteSchemaPToElment("出图时不标注", instanceParams["出图时不标注"].ToString(), false);
                }

                if (instanceParams.ContainsKey("不标注尺寸"))
                {
                    fam.WriteSchemaPToElment("不标注尺寸", instanceParams["不标注尺寸"].ToString(), false);
                }
            }
            else
            {
                // When no face is found, the user is shown a message naming the parent and this
                // component.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return fam;
        }
        /// <summary>
        /// 获取实例属性集合
        /// </summary>
        /// <param name="fi"></param>
        /// <returns></returns>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            // The keys built here match those OnCreateInstance reads, with lengths in millimetres.
            var plist = new Dictionary<string, double>();

            if (fi!=null)
            {

                // Every parameter is read with First, so an instance missing any of them throws.
                // Diameters and length are converted from internal units to millimetres, and
                // visibilities are read as integers.
                plist.Add("线管直径上", fi.GetParameters("线管直径上").First().AsDouble().ConvertFromInternalUnits_MilliMeters());

                plist.Add("线管可见性上", fi.GetParameters("线管可见性上").First().AsInteger());

                plist.Add("线管直径下", fi.GetParameters("线管直径下").First().AsDouble().ConvertFromInternalUnits_MilliMeters());

                plist.Add("线管可见性下", fi.GetParameters("线管可见性下").First().AsInteger());

                plist.Add("线管直径右", fi.GetParameters("线管直径右").First().AsDouble().ConvertFromInternalUnits_MilliMeters());

                plist.Add("线管可见性右", fi.GetParameters("线管可见性右").First().AsInteger());

                plist.Add("线管直径右上", fi.GetParameters("线管直径右上").First().AsDouble().ConvertFromInternalUnits_MilliMeters());

                plist.Add("线管可见性右上", fi.GetParameters("线管可见性右上").First().AsInteger());

                plist.Add("线管直径右下", fi.GetParameters("线管直径右下").First().AsDouble().ConvertFromInternalUnits_MilliMeters());

                plist.Add("线管可见性右下", fi.GetParameters("线管可见性右下").First().AsInteger());

                plist.Add("线管直径左", fi.GetParameters("线管直径左").First().AsDouble().ConvertFromInternalUnits_MilliMeters());

                plist.Add("线管可见性左", fi.GetParameters("线管可见性左").First().AsInteger());

                plist.Add("线管直径左上", fi.GetParameters("线管直径左上").First().AsDouble().ConvertFromInternalUnits_MilliMeters());

                plist.Add("线管可见性左上", fi.GetParameters("线管可见性左上").First().AsInteger());

                plist.Add("线管直径左下", fi.GetParameters("线管直径左下").First().AsDouble().ConvertFromInternalUnits_MilliMeters());

                plist.Add("线管可见性左下", fi.GetParameters("线管可见性左下").First().AsInteger());

                plist.Add("线管长度", fi.GetParameters("线管长度").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                
                // Schema strings are parsed back into doubles, and a value that is missing or not
                // numeric falls back to 0.
                string lockTemp = RevitExpand.ReadSchemaPFromElement(fi, "锁母材质");

                double locktempValue = 0;

                if (double.TryParse(lockTemp, out locktempValue))
                {
                    plist.Add("锁母材质", locktempValue);
                }
                else
                {
                    plist.Add("锁母材质", 0);
                }

                string lockSize = RevitExpand.ReadSchemaPFromElement(fi, "锁母规格统设");

                double lockSizeValue = 0;

                if (double.TryParse(lockSize, out lockSizeValue))
                {
                    plist.Add("锁母规格统设", lockSizeValue);
                }
                else
                {
                    plist.Add("锁母规格统设", 0);
                }


                string isNeedMark = RevitExpand.ReadSchemaPFromElement(fi, "出图时不标注");

                double isNeedMarkValue = 0;

                if (double.TryParse(isNeedMark, out isNeedMarkValue))
                {
                    plist.Add("出图时不标注", isNeedMarkValue);
                }
                else
                {
                    plist.Add("出图时不标注", 0);
                }

                // Unlike the other three schema settings, "不标注尺寸" falls back to 20 when its value
                // cannot be parsed.
                string distanceMark = RevitExpand.ReadSchemaPFromElement(fi, "不标注尺寸");

                double distanceMarkValue = 20;

                if (double.TryParse(distanceMark, out distanceMarkValue))
                {
                    plist.Add("不标注尺寸", distanceMarkValue);
                }
                else
                {
                    plist.Add("不标注尺寸", 20);
                }
            }
            else
            {
                // With no instance, the defaults are: all conduits hidden, length 80 mm, every
                // diameter 20 mm, and the schema settings 0 except "不标注尺寸", which is 20.
                plist.Add("线管可见性上", 0);

                plist.Add("线管可见性下", 0);

                plist.Add("线管可见性右", 0);

                plist.Add("线管可见性右上", 0);

                plist.Add("线管可见性右下", 0);

                plist.Add("线管可见性左", 0);

                plist.Add("线管可见性左上", 0);

                plist.Add("线管可见性左下", 0);

                plist.Add("线管长度", 80);

                plist.Add("线管直径上", 20);

                plist.Add("线管直径下", 20);

                plist.Add("线管直径右", 20);

                plist.Add("线管直径右上", 20);

                plist.Add("线管直径右下", 20);

                plist.Add("线管直径左", 20);

                plist.Add("线管直径左上", 20);

                plist.Add("线管直径左下", 20);

                plist.Add("锁母材质", 0);

                plist.Add("锁母规格统设", 0);

                plist.Add("出图时不标注", 0);

                plist.Add("不标注尺寸", 20);
            }
            return plist;
        }
    }
}

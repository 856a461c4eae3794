/*
 * Builds a two-level tree of creators for floor attachments and defines the symbol types placed in
 * it. LoadCreators makes four fixed folders, loads every recognised family under the attachment
 * folder and its subfolders, and adds each family as a child of its folder. That child holds one
 * creator per symbol, each with Parent set back to it. The box and hole symbol classes only fix
 * their GJType. The bushing and water-stop classes set vertical orientation, supply default or
 * read-back parameters, and place an instance on an upward face of a host element, turned to
 * follow the host's hand direction.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.IO;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Linq;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    public class FloorAttachedCreator : BeePCComponentCreator
    {
        public FloorAttachedCreator(Document doc) : base(doc)
        { }

        /// <summary>
        /// With no document, returns an empty collection, without even the four folders.
        /// </summary>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            ObservableCollection<IBeePCChildCreator> creators = new ObservableCollection<IBeePCChildCreator>();

            if (Doc == null)
                return creators;

            // These folder names are the keys that the First lookups below search by Name, so
            // renaming a folder here means changing the matching lookup too.
            creators.Add(new BeePCChildFolder("套管"));
            creators.Add(new BeePCChildFolder("止水节"));
            creators.Add(new BeePCChildFolder("洞口"));
            creators.Add(new BeePCChildFolder("线盒"));

            TransactionUtils.InvokeTransactionGroup(Doc, "载入附加钢筋", () =>
            {
                // Searches subfolders as well, so each matching file found anywhere below the
                // folder becomes its own family child.
                foreach (string str in Directory.GetFiles(FamilyLoadUtils.FamilyPath + "\\板附属构件", "*.rfa", SearchOption.AllDirectories))
                {
                    // Only the six names in AttachedNames pass; each has its own branch below
                    // choosing the folder and symbol class.
                    if (AttachedNames.Contains(Path.GetFileNameWithoutExtension(str)))
                    {
                        // Loads from the same relative path under FamilyPath_RevitVersion, not
                        // from the folder that was scanned. The family is loaded before the branch
                        // is chosen.
                        var family = FamilyLoadUtils.LoadFamily(Doc, str.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        if (Path.GetFileNameWithoutExtension(str) == "预埋套管")
                        {
                            // The child is named after the loaded family's Name, not the file
                            // name, and the symbol creators use that Name in their messages
                            // through Parent.
                            var child = new BeePCChildFamily(family.Name);
                            creators.First(p => p.Name == "套管").ChildCreators.Add(child);
                            // Every symbol of the family gets a creator. Parent is set so
                            // OnCreateInstance can name the family in its error message.
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                             {
                                 child.ChildCreators.Add(new BeePCAttachedSymbol_Floor_Bushing(p) { Parent = child });
                             });
                        }
                        else if (Path.GetFileNameWithoutExtension(str) == "86线盒")
                        {
                            var child = new BeePCChildFamily(family.Name);
                            // Both box families go under the same 线盒 folder as separate family
                            // children, each with its own symbol class.
                            creators.First(p => p.Name == "线盒").ChildCreators.Add(child);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                            {
                                child.ChildCreators.Add(new BeePCAttachedSymbol_Floor_Box(p) { Parent = child });
                            });
                        }
                        else if (Path.GetFileNameWithoutExtension(str) == "八角线盒")
                        {
                            var child = new BeePCChildFamily(family.Name);
                            creators.First(p => p.Name == "线盒").ChildCreators.Add(child);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                            {
                                child.ChildCreators.Add(new BeePCAttachedSymbol_Floor_Box8(p) { Parent = child });
                            });
                        }
                        else if (Path.GetFileNameWithoutExtension(str) == "止水节")
                        {
                            var child = new BeePCChildFamily(family.Name);
                            creators.First(p => p.Name == "止水节").ChildCreators.Add(child);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                            {
                                child.ChildCreators.Add(new BeePCAttachedSymbol_Floor_WaterStop(p) { Parent = child });
                            });
                        }
                        else if (Path.GetFileNameWithoutExtension(str) == "洞口-矩形-板")
                        {
                            var child = new BeePCChildFamily(family.Name);
                            // Both hole families share the 洞口 folder; rectangular and round holes
                            // differ only in the symbol class and GJType.
                            creators.First(p => p.Name == "洞口").ChildCreators.Add(child);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                            {
                                child.ChildCreators.Add(new BeePCAttachedSymbol_Floor_Hole_Rect(p) { Parent = child });
                            });
                        }
                        else if (Path.GetFileNameWithoutExtension(str) == "洞口-圆形-板")
                        {
                            var child = new BeePCChildFamily(family.Name);
                            creators.First(p => p.Name == "洞口").ChildCreators.Add(child);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                            {
                                child.ChildCreators.Add(new BeePCAttachedSymbol_Floor_Hole_Round(p) { Parent = child });
                            });
                        }
                    }
                }
            });

            return creators;
        }

        /// <summary>
        /// Gates which files get loaded. A name added here without a matching branch would load its
        /// family but add nothing to the tree.
        /// </summary>
        public static List<string> AttachedNames { get; } = new List<string>()
        {
            "预埋套管", "止水节", "洞口-圆形-板", "洞口-矩形-板","86线盒","八角线盒"
        };
    }

    /// <summary>
    /// Reports PAN_Attached_Hole, the same GJType as BeePCAttachedSymbol_Floor_Box8.
    /// </summary>
    public class BeePCAttachedSymbol_Floor_Box : BeePCComponentSymbolBase_Box
    {
        public override GJTypeEume GJType { get { return GJTypeEume.PAN_Attached_Hole; } }
        public BeePCAttachedSymbol_Floor_Box(FamilySymbol fs) : base(fs)
        {
        }
    }
    public class BeePCAttachedSymbol_Floor_Box8 : BeePCComponentSymbolBase_Box8
    {
        public override GJTypeEume GJType { get { return GJTypeEume.PAN_Attached_Hole; } }
        public BeePCAttachedSymbol_Floor_Box8(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// Overrides only GJType; everything else comes from the rectangular-hole base.
    /// </summary>
    public class BeePCAttachedSymbol_Floor_Hole_Rect : BeePCComponentSymbolBase_Hole_Rect
    {
        public override GJTypeEume GJType { get { return GJTypeEume.PAN_Attached_Hole_Rect; } }
        public BeePCAttachedSymbol_Floor_Hole_Rect(FamilySymbol fs) : base(fs)
        {
        }
    }
    public class BeePCAttachedSymbol_Floor_Hole_Round : BeePCComponentSymbolBase_Hole_Round
    {
        public override GJTypeEume GJType { get { return GJTypeEume.PAN_Attached_Hole_Round; } }
        public BeePCAttachedSymbol_Floor_Hole_Round(FamilySymbol fs) : base(fs)
        {
        }
    }

    /// <summary>
    /// Places an embedded sleeve on a host instance's upward face, with a diameter that can be set.
    /// </summary>
    public class BeePCAttachedSymbol_Floor_Bushing : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType { get { return GJTypeEume.PAN_Attached_Bushing; } }
        public BeePCAttachedSymbol_Floor_Bushing(FamilySymbol fs) : base(fs)
        {
        }

        public override void Init()
        {
            // Marks the sleeve as vertically oriented.
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        /// <summary>
        /// fi is the host and xyz is an offset from its location point in the host's own axes. The
        /// result is null when no upward face is found.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance resultFi = null;

            var pointLocation = (fi.Location as LocationPoint).Point;
            // Looks for a host face whose normal is +Z, using xyz as given, before it is rotated.
            var face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);
            if (face != null)
            {
                // Turns the offset into world axes by the angle from X to the host's hand
                // direction about Z. For example, a hand direction of +Y gives π/2, so (1,0,0)
                // becomes (0,1,0).
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                // Hosts the instance on the found face at the rotated offset, with -X as its
                // reference direction.
                resultFi = fi.Document.Create.NewFamilyInstance(face.Reference, pointLocation + xyz, -XYZ.BasisX, Fs);
                // The diameter is entered in millimetres and converted to internal units. It is
                // set only when the key is present.
                if (instanceParams.ContainsKey("直径"))
                {
                    SetValue(resultFi, "直径", instanceParams["直径"].ConvertToInternalUnits_MilliMeters());
                }
                // Rotates about a vertical line through the placement point by the same hand
                // angle, so the sleeve keeps the host's orientation.
                ElementTransformUtils.RotateElement(fi.Document, resultFi.Id,
                  Line.CreateBound(pointLocation + xyz, pointLocation + xyz + XYZ.BasisZ),
                  XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
            }
            else
            {
                // No instance is created; the message names the family and symbol through Parent
                // and Name.
                BeePCMessageBox.Show($"未找到平面，故[{Parent.Name}:{Name}]无法生成");
            }



            return resultFi;
        }

        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            // Values are in millimetres: defaults for a new sleeve, or values read back from an
            // existing instance.
            var instanceParams = new Dictionary<string, double>();

            if (fi == null)
            {
                // Defaults with no instance: 厚 60 and 直径 50.
                instanceParams.Add("厚", 60);
                instanceParams.Add("直径", 50);
            }
            else
            {
                // Takes the first 厚 and 直径 parameters on the instance and converts them from
                // internal units to millimetres.
                instanceParams.Add("厚", fi.GetParameters("厚").First().AsDouble().ConvertFromInternalUnits_MilliMeters());
                instanceParams.Add("直径", fi.GetParameters("直径").FirstOrDefault().AsDouble().ConvertFromInternalUnits_MilliMeters());
            }
            return instanceParams;
        }
    }
    /// <summary>
    /// Places a water stop the same way as the sleeve, but its parameters carry only a diameter.
    /// </summary>
    public class BeePCAttachedSymbol_Floor_WaterStop : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType { get { return GJTypeEume.PAN_Attached_WaterStop; } }
        public BeePCAttachedSymbol_Floor_WaterStop(FamilySymbol fs) : base(fs)
        {
        }

        public override void Init()
        {
            // Marks the water stop as vertically oriented.
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance resultFi = null;

            var pointLocation = (fi.Location as LocationPoint).Point;
            var face = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz, false);
            if (face != null)
            {
                // Same rotation as the sleeve: the offset from the host's location point is turned
                // by the host's hand angle about Z.
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                resultFi = fi.Document.Create.NewFamilyInstance(face.Reference, pointLocation + xyz, -XYZ.BasisX, Fs);
                if (instanceParams.ContainsKey("直径"))
                {
                    SetValue(resultFi, "直径", instanceParams["直径"].ConvertToInternalUnits_MilliMeters());
                }

                // Turns the new instance about a vertical axis through its placement point to
                // match the host's hand direction.
                ElementTransformUtils.RotateElement(fi.Document, resultFi.Id,
                  Line.CreateBound(pointLocation + xyz, pointLocation + xyz + XYZ.BasisZ),
                  XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ));
            }
            else
            {
                // When no upward face is found, shows the message and returns null.
                BeePCMessageBox.Show($"未找到平面，故[{Parent.Name}:{Name}]无法生成");
            }

            return resultFi;
        }

        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var instanceParams = new Dictionary<string, double>();
            if (fi != null)
            {
                instanceParams.Add("直径", fi.GetParameters("直径").FirstOrDefault().AsDouble().ConvertFromInternalUnits_MilliMeters());
            }
            else
            {
                // A new water stop defaults to a diameter of 150 millimetres.
                instanceParams.Add("直径", 150);
            }
            return instanceParams;
        }
    }
}

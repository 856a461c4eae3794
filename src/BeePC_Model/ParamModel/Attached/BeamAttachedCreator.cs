/*
 * Builds the generator tree for beam sleeves and places sleeve instances on a beam. The beam
 * creator scans the beam-accessory family folder, loads the two sleeve families it recognises, and
 * hangs one node per family under a "套管" folder. Each family type becomes a horizontal or vertical
 * symbol generator. When an instance is created, the generator finds a face on the host, rotates
 * the requested offset into the beam's orientation, hosts the sleeve at the parent's location plus
 * that offset, and sizes it from the parent's type parameters.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// 梁的附加生成器
    /// </summary>
    public class BeamAttachedCreator : BeePCComponentCreator
    {
        /// <summary>
        /// Only .rfa files whose name without extension is in this list are loaded, and the two
        /// names also decide which symbol class wraps each family type.
        /// </summary>
        public static List<string> AttachedNames { get; } = new List<string> { "预埋管道套管", "预埋线管套管" };

        public BeamAttachedCreator(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// 载入子项生成器
        /// </summary>
        /// <returns></returns>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            //添加一个文件夹目录
            var re = new ObservableCollection<IBeePCChildCreator>();
            // With no document, the result is an empty collection, without even the sleeve folder.
            if (Doc == null)
                return re;
            // The folder must be added before loading, because each loaded family is attached by
            // looking it up by the name "套管"; First would throw if it were missing.
            re.Add(new BeePCChildFolder("套管"));

            TransactionUtils.InvokeTransactionGroup(Doc, "载入附加钢筋", () =>
            {
                // The search is recursive over the base family path, so matching files in
                // subfolders are picked up too.
                var families = Directory.GetFiles(FamilyLoadUtils.FamilyPath + "\\梁附属构件", "*.rfa", SearchOption.AllDirectories);
                foreach (var family in families)
                {
                    var fileName = Path.GetFileNameWithoutExtension(family);
                    if (AttachedNames.Contains(fileName))
                    {
                        // The file found under the base path is swapped for the same relative path
                        // under the version-specific path before loading, so the version-specific
                        // copy is what gets loaded.
                        var f = FamilyLoadUtils.LoadFamily(Doc, family.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        if (Path.GetFileNameWithoutExtension(family) == "预埋管道套管")
                        {
                            var childFamily = new BeePCChildFamily(f.Name);
                            re.First(p => p.Name == "套管").ChildCreators.Add(childFamily);
                            // Each type id in the family is resolved to a FamilySymbol and wrapped
                            // as a child generator whose Parent is the family node, which is the
                            // name used in the failure message.
                            f.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                            {
                                childFamily.ChildCreators.Add(new BeePCAttachedSymbol_Beam_BushingH(p) { Parent = childFamily });
                            });
                        }
                        else if (Path.GetFileNameWithoutExtension(family) == "预埋线管套管")
                        {
                            var childFamily = new BeePCChildFamily(f.Name);
                            re.First(p => p.Name == "套管").ChildCreators.Add(childFamily);
                            f.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                            {
                                childFamily.ChildCreators.Add(new BeePCAttachedSymbol_Beam_BushingV(p) { Parent = childFamily });
                            });
                        }
                    }
                }
            });

            return re;
        }
    }

    /// <summary>
    /// 梁的水方向附加生成器
    /// </summary>
    public class BeePCAttachedSymbol_Beam_BushingH : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType => GJTypeEume.梁附属;

        public BeePCAttachedSymbol_Beam_BushingH(FamilySymbol fs) : base(fs)
        {
            //添加参数
            SymbolParams.Add(Fs.GetParameters("直径").FirstOrDefault());
        }

        public override void Init()
        {
            //排布方向
            ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }

        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fi_new = null;
            XYZ xyz_parentCenter = (fi.SuperComponent.Location as LocationPoint).Point;
            // The target face normal is -Y rotated about Z by the beam's hand angle. For example,
            // a hand orientation along +Y gives 90°, turning -Y into +X.
            var tran_y = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfVector(-XYZ.BasisY);
            // Here xyz is still the unrotated local offset used to match the face origin.
            var f = fi.GetFace_ByFaceNormalAndOrigin(tran_y, xyz);
            if (f != null)
            {
                // The offset is rotated into the beam's axes, so the caller's offset is relative
                // to the parent's location point in beam-local coordinates.
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                //创建套管
                fi_new = fi.Document.Create.NewFamilyInstance(f.Reference, xyz_parentCenter + xyz, -XYZ.BasisZ, Fs);
                var symbol_superComponent = ((fi.SuperComponent as FamilyInstance).Symbol);
                // The sleeve takes the parent type's beam width, so it spans the beam. The ?.
                // skips this when the sleeve has no such parameter.
                fi_new.GetParameters("梁宽").FirstOrDefault()?.Set(symbol_superComponent.GetParameters("梁宽").FirstOrDefault().AsDouble());
            }
            else
            {
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return fi_new;
        }

        /// <summary>
        /// No instance parameters are reported, so the dictionary is always empty.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var re = new Dictionary<string, double>();
            return re;
        }
    }

    /// <summary>
    /// 梁的垂直方向附加生成器
    /// </summary>
    public class BeePCAttachedSymbol_Beam_BushingV : BeePCComponentSymbolBase
    {
        public override GJTypeEume GJType => GJTypeEume.梁附属;

        public BeePCAttachedSymbol_Beam_BushingV(FamilySymbol fs) : base(fs)
        {
            //添加参数
            SymbolParams.Add(Fs.GetParameters("直径").FirstOrDefault());
        }

        public override void Init()
        {
            //排布方向
            ComponentOrientation = ComponentOrientationENUM.Vertical;
        }

        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fi_new = null;
            XYZ xyz_parentCenter = (fi.SuperComponent.Location as LocationPoint).Point;
            // Vertical sleeves are hosted on a face whose normal is +Z, the upward-facing face
            // matching this offset.
            var f = fi.GetFace_ByFaceNormalAndOrigin(XYZ.BasisZ, xyz);
            if (f != null)
            {
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                //创建套管
                fi_new = fi.Document.Create.NewFamilyInstance(f.Reference, xyz_parentCenter + xyz, -XYZ.BasisX, Fs);
                var symbol_superComponent = ((fi.SuperComponent as FamilyInstance).Symbol);
                // The sleeve length is the beam height minus the adjustment height and slab
                // thickness. For example, 600 − 50 − 130 gives 420 in the parameters' units.
                fi_new.GetParameters("梁高").FirstOrDefault()
                    ?.Set(symbol_superComponent.GetParameters("梁高").FirstOrDefault().AsDouble()
                    - symbol_superComponent.GetParameters("调节高度△").FirstOrDefault().AsDouble()
                    - symbol_superComponent.GetParameters("板厚").FirstOrDefault().AsDouble());
            }
            else
            {
                // When no matching face exists, no instance is created, the user is told which
                // family and type failed, and null is returned.
                BeePCMessageBox.Show("未找到平面，故[" + Parent.Name + ":" + Name + "]无法生成");
            }
            return fi_new;
        }

        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var re = new Dictionary<string, double>();
            return re;
        }
    }
}

/*
 * Builds the tree of attachable column parts (box and embedded-nut families) for a Revit document,
 * and places or reads back those parts on a column face. LoadCreators loads every .rfa in the
 * column attachment folder inside one transaction group. It files box symbols under one fixed
 * folder and nut symbols under another. Nut symbols are kept only when SetHoistProductData has
 * produced a matching nut entry from a service assembly loaded by reflection. Each symbol class
 * turns a stored 方向 code into a face normal when creating an instance, and GetInstanceParams turns
 * an existing instance's normal back into that code, so both sides must keep the same 1–4 mapping.
 */
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.RevitLibrary;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel.Attached
{
    /// <summary>
    /// Overrides only LoadCreators from the base creator. HoistProductEnts is state that
    /// SetHoistProductData fills and that the two filtered views below read.
    /// </summary>
    public class ColumnAttachedCreator : BeePCComponentCreator
    {
        /// <summary>
        /// Hides the base AttachedNames with this creator's family names. The first entry equals
        /// the exact name LoadCreators tests for, and the other two both contain the nut substring
        /// it matches on.
        /// </summary>
        public static new List<string> AttachedNames { get; } = new List<string>
        {
            "86线盒_柱",
            "杭州嗡嗡科技WWC型内埋式螺母_柱",
            "杭州嗡嗡科技WWE型内埋式螺母_柱"
        };

        /// <summary>
        /// SetHoistProductData replaces this whole collection rather than editing it, so code still
        /// holding an earlier instance keeps the old entries.
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts { get; set; } = new ObservableCollection<HoistProductEnt>();

        public ColumnAttachedCreator(Document doc) : base(doc)
        {

        }

        /// <summary>
        /// Returns an empty collection when Doc is null. Otherwise it always returns the two fixed
        /// folders, even if no family loads.
        /// </summary>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            var beePCChildFolders = new ObservableCollection<IBeePCChildCreator>();
            if (Doc == null)
                return beePCChildFolders;

            // Both folders are added before loading, so the First lookups below always find them
            // whatever files exist.
            beePCChildFolders.Add(new BeePCChildFolder("线盒"));
            beePCChildFolders.Add(new BeePCChildFolder("脱模及斜撑内埋式螺母"));
            // All LoadFamily calls run inside this one named transaction group.
            Doc.InvokeTransactionGroup("载入附属构件", () =>
            {
                // The listing comes from the base family root, while each load below uses the same
                // relative path under the Revit-version root.
                var files = Directory.GetFiles($"{FamilyLoadUtils.FamilyPath}\\柱附属构件", "*.rfa", SearchOption.TopDirectoryOnly);
                foreach (var item in files)
                {
                    var family = Doc.LoadFamily(item.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                    // Exact name match, so a box family under any other name is loaded but not
                    // listed.
                    if (family.Name == "86线盒_柱")
                    {
                        var parentFolder = new BeePCChildFamily(family.Name);
                        beePCChildFolders.First(p => p.Name == "线盒").ChildCreators.Add(parentFolder);
                        foreach (ElementId id in family.GetFamilySymbolIds())
                        {
                            if (Doc.GetElement(id) is FamilySymbol fs)
                            {
                                parentFolder.ChildCreators.Add(new BeePCAttachedSymbol_Column_Box(fs) { Parent = parentFolder });
                            }
                        }
                    }
                    // Substring match, so any family whose name contains the nut marker lands in
                    // the nut folder.
                    if (family.Name.Contains("内埋式螺母"))
                    {
                        // Refreshes HoistProductEnts once per matching nut family, before its
                        // symbols are filtered. With an unsaved document it returns early and the
                        // collection keeps what it held; if that is empty, this folder gets no
                        // symbols.
                        SetHoistProductData(false);
                        var parentFolder = new BeePCChildFamily(family.Name);
                        beePCChildFolders.First(p => p.Name == "脱模及斜撑内埋式螺母").ChildCreators.Add(parentFolder);
                        foreach (ElementId id in family.GetFamilySymbolIds())
                        {
                            if (Doc.GetElement(id) is FamilySymbol fs)
                            {
                                // A symbol is offered only if some nut-type hoist entry points at
                                // this same symbol Id.
                                if (HoistProductEnts_Nut.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                                    parentFolder.ChildCreators.Add(new BeePCAttachedSymbol_Column_Nut(fs) { Parent = parentFolder });
                            }
                        }
                    }
                }
            });
            return beePCChildFolders;
        }

        /// <summary>
        /// Builds a fresh collection on each read, keeping entries whose product type name contains
        /// the nut marker and whose Fs is set. Changes to the returned collection do not touch
        /// HoistProductEnts.
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Nut
        {
            get
            {
                var span = new ObservableCollection<HoistProductEnt>();
                foreach (var item in HoistProductEnts.Where(p => p.SelProductInfo.TypeName.Contains("螺母") && p.Fs != null))
                {
                    span.Add(item);
                }
                return span;
            }
        }
        /// <summary>
        /// Same pattern as HoistProductEnts_Nut, but matching the sling-pin marker in the type
        /// name.
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Sling
        {
            get
            {
                var span = new ObservableCollection<HoistProductEnt>();
                foreach (var item in HoistProductEnts.Where(p => p.SelProductInfo.TypeName.Contains("吊钉") && p.Fs != null))
                {
                    span.Add(item);
                }
                return span;
            }
        }


        /// <summary>
        /// Any exception from loading or querying the service is caught and reported in a message
        /// box, and HoistProductEnts is then left unchanged.
        /// </summary>
        public void SetHoistProductData(bool isToCheckFactoryProduct)
        {
            try
            {
                // An unsaved document has an empty PathName, and in that case the service is not
                // queried.
                if (string.IsNullOrEmpty(Doc.PathName))
                    return;

                HoistProductEnts = GetHoistProductEnts();
            }
            catch
            {
                BeePCMessageBox.Show("预埋件选型数据初始化失败");
            }
        }

        /// <summary>
        /// Loads BeePC_Service.dll from the current assembly folder, constructs its
        /// DBFactoryService with this Doc, and calls its members by reflection. If the fitting list
        /// comes back null or as another type, the result is empty.
        /// </summary>
        public ObservableCollection<HoistProductEnt> GetHoistProductEnts()
        {
            var hoistProductEnts = new ObservableCollection<HoistProductEnt>();
            var dllPath = Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll");
            var obj = Assembly.LoadFrom(dllPath).CreateInstance("BeePC_Service.DBFactoryService", false,
            BindingFlags.CreateInstance, null, new object[] { Doc }, null, null);
            // Reads the IFactoryProduct property, then looks methods up on the runtime type of its
            // value.
            var dBFactoryService = obj.GetType().GetProperty("IFactoryProduct").GetGetMethod().Invoke(obj, null);
            // Asks only for fittings selected for the demolding mode.
            var selBuildInFittings = dBFactoryService.GetType().GetMethod("GetSelBuiltInFitting").Invoke(dBFactoryService, new object[] { BeePC_BaseModel.Enum.FMode.脱模 }) as List<IxvirioUIModel.SelBuiltInFitting>;
            if (selBuildInFittings != null)
                foreach (var item in selBuildInFittings)
                {
                    // One product-info lookup per fitting, keyed by its ProductId; each fitting
                    // and its info become one HoistProductEnt.
                    var productInfo = dBFactoryService.GetType().GetMethod("GetProductInfoOfProductId").Invoke(dBFactoryService, new object[] { item.ProductId }) as IxvirioUIModel.ProductInfo;
                    hoistProductEnts.Add(new HoistProductEnt(item, productInfo, Doc, true));
                }

            return hoistProductEnts;
        }
    }


    /// <summary>
    /// 柱子预留洞
    /// </summary>
    public class BeePCAttachedSymbol_Column_Box : BeePCComponentSymbolBase
    {
        public override BeePC_BaseModel.Enum.GJTypeEume GJType => BeePC_BaseModel.Enum.GJTypeEume.预留洞;

        /// <summary>
        /// The symbol's width and length parameters become the type's editable parameters.
        /// </summary>
        public BeePCAttachedSymbol_Column_Box(FamilySymbol fs) : base(fs)
        {
            SymbolParams.Add(fs.GetParameters("宽").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("长").FirstOrDefault());
        }

        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }

        /// <summary>
        /// Maps the stored 方向 code to a direction in the host column's local frame (1 → +X, 2 → −Y,
        /// 3 → −X, 4 → +Y), the inverse of GetInstanceParams. A missing key leaves dir at 0, so no
        /// branch matches and the normal stays zero.
        /// </summary>
        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fi1 = null;
            var transOrigin = (fi.SuperComponent.Location as LocationPoint).Point;
            var norm_Face = XYZ.Zero;
            double dir;
            instanceParams.TryGetValue("方向", out dir);
            if (dir.IsAlmostEqualTo(1))
            {
                norm_Face = XYZ.BasisX;
            }
            else if (dir.IsAlmostEqualTo(3))
            {
                norm_Face = -XYZ.BasisX;
            }
            else if (dir.IsAlmostEqualTo(2))
            {
                norm_Face = -XYZ.BasisY;
            }
            else if (dir.IsAlmostEqualTo(4))
            {
                norm_Face = XYZ.BasisY;
            }
            // Rotates the local direction about Z by the angle from world X to fi.HandOrientation.
            // For example, with HandOrientation = +Y the angle is 90°, and code 1 (+X) becomes +Y.
            norm_Face = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfVector(norm_Face);
            // Shifts the point by half the column's 柱宽B in X and half its 柱高H in Y, for the face
            // lookup only. For example, with B = 0.5 and H = 0.6 feet, (0.1, 0, 1) is looked up as
            // (0.35, 0.3, 1).
            xyz += new XYZ(((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("柱宽B").First().AsDouble() / 2), ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("柱高H").First().AsDouble() / 2), 0);
            var face = fi.GetFace_ByFaceNormalAndOrigin_Column(norm_Face, xyz);
            if (face != null)
            {
                // Removes the same offset again, so placement uses the caller's original local
                // point.
                xyz -= new XYZ(((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("柱宽B").First().AsDouble() / 2), ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("柱高H").First().AsDouble() / 2), 0);
                // Applies the same Z rotation to the point, then adds the super-component's
                // location to get the world point. For example, (0.1, 0, 1) with a 90° hand
                // orientation becomes (0, 0.1, 1) before the origin is added.
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                // Hosts the new instance on the found face, with −Z as its reference direction.
                fi1 = fi.Document.Create.NewFamilyInstance(face.Reference, transOrigin + xyz, -XYZ.BasisZ, Fs);
            }
            else
            {
                // No face means no instance, and the caller receives null.
                BeePCMessageBox.Show($"未找到平面，故[{Parent.Name}:{Name}]无法生成");
            }

            return fi1;
        }


        /// <summary>
        /// Compares the instance normal with each host axis, transformed by the host's total
        /// transform, and stores the matching 1–4 code. A normal on none of the four, such as a top
        /// face, adds no 方向 entry.
        /// </summary>
        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var span = new Dictionary<string, double>();

            var tran = (fi.Host as FamilyInstance).GetTotalTransform();
            var normal = fi.GetFamilyInstanceNormal();

            if (normal.IsAlmostEqualTo(tran.OfVector(XYZ.BasisX)))
            {
                span.Add("方向", 1);
            }
            else if (normal.IsAlmostEqualTo(tran.OfVector(-XYZ.BasisY)))
            {
                span.Add("方向", 2);
            }
            else if (normal.IsAlmostEqualTo(tran.OfVector(-XYZ.BasisX)))
            {
                span.Add("方向", 3);
            }
            else if (normal.IsAlmostEqualTo(tran.OfVector(XYZ.BasisY)))
            {
                span.Add("方向", 4);
            }

            return span;
        }
    }


    /// <summary>
    /// 柱子斜撑吊钉/螺母
    /// </summary>
    public class BeePCAttachedSymbol_Column_Nut : BeePCComponentSymbolBase
    {
        public override BeePC_BaseModel.Enum.GJTypeEume GJType => BeePC_BaseModel.Enum.GJTypeEume.脱模及斜撑内埋式螺母;

        public BeePCAttachedSymbol_Column_Nut(FamilySymbol fs) : base(fs)
        {
            // These symbol parameters become the nut type's editable parameters.
            SymbolParams.Add(fs.GetParameters("ΦD").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("RD").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("锚固筋dbr").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("锚固筋Φds").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("斜拉筋L").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("斜拉筋Φdbr").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("斜拉筋Φds").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("斜拉筋角度").FirstOrDefault());
            SymbolParams.Add(fs.GetParameters("是否需要斜拉筋").FirstOrDefault());
        }

        public override void Init()
        {
            ComponentOrientation = ComponentOrientationENUM.Horizontal;
        }

        protected override FamilyInstance OnCreateInstance(FamilyInstance fi, XYZ xyz, Dictionary<string, double> instanceParams)
        {
            FamilyInstance fi1 = null;
            var transOrigin = (fi.SuperComponent.Location as LocationPoint).Point;
            var norm_Face = XYZ.Zero;
            double dir;
            // Direction handling mirrors the box class: the code picks a local axis, which is then
            // rotated to world by the hand orientation.
            instanceParams.TryGetValue("方向", out dir);
            if (dir.IsAlmostEqualTo(1))
            {
                norm_Face = XYZ.BasisX;
            }
            else if (dir.IsAlmostEqualTo(3))
            {
                norm_Face = -XYZ.BasisX;
            }
            else if (dir.IsAlmostEqualTo(2))
            {
                norm_Face = -XYZ.BasisY;
            }
            else if (dir.IsAlmostEqualTo(4))
            {
                norm_Face = XYZ.BasisY;
            }
            norm_Face = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfVector(norm_Face);
            // Same half-width and half-height shift as the box class, used only for the face
            // lookup and removed before placement.
            xyz += new XYZ(((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("柱宽B").First().AsDouble() / 2), ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("柱高H").First().AsDouble() / 2), 0);
            var face = fi.GetFace_ByFaceNormalAndOrigin_Column(norm_Face, xyz);
            if (face != null)
            {
                xyz -= new XYZ(((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("柱宽B").First().AsDouble() / 2), ((fi.SuperComponent as FamilyInstance).Symbol.GetParameters("柱高H").First().AsDouble() / 2), 0);
                xyz = Transform.CreateRotationAtPoint(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(fi.HandOrientation, XYZ.BasisZ), XYZ.Zero).OfPoint(xyz);
                fi1 = fi.Document.Create.NewFamilyInstance(face.Reference, transOrigin + xyz, -XYZ.BasisZ, Fs);
                // These two keys are read with the indexer, so instanceParams must hold both
                // 斜拉筋平面角度 and 旋转角度, as GetInstanceParams provides; a missing key throws
                // KeyNotFoundException.
                fi1.SetParamValue("斜拉筋平面角度", instanceParams["斜拉筋平面角度"]);
                // Spins the new instance by the stored angle about an axis through its insertion
                // point along the face normal, reproducing the spin read from the source instance.
                ElementTransformUtils.RotateElement(fi.Document, fi1.Id, Line.CreateBound(transOrigin + xyz, transOrigin + xyz + norm_Face), instanceParams["旋转角度"]);
            }
            else
            {
                BeePCMessageBox.Show($"未找到平面，故[{Parent.Name}:{Name}]无法生成");
            }

            return fi1;
        }


        public override Dictionary<string, double> GetInstanceParams(FamilyInstance fi)
        {
            var span = new Dictionary<string, double>();

            var tran = (fi.Host as FamilyInstance).GetTotalTransform();
            var norm_Fi = fi.GetFamilyInstanceNormal();
            if (norm_Fi.IsAlmostEqualTo(tran.OfVector(XYZ.BasisX)))
            {
                span.Add("方向", 1);
            }
            else if (norm_Fi.IsAlmostEqualTo(tran.OfVector(-XYZ.BasisY)))
            {
                span.Add("方向", 2);
            }
            else if (norm_Fi.IsAlmostEqualTo(tran.OfVector(-XYZ.BasisX)))
            {
                span.Add("方向", 3);
            }
            else if (norm_Fi.IsAlmostEqualTo(tran.OfVector(XYZ.BasisY)))
            {
                span.Add("方向", 4);
            }

            // Records the angle from −Z to the hand orientation, measured in the plane normal to
            // the face; OnCreateInstance replays it as a rotation about that normal. For example,
            // a hand orientation pointing straight down gives 0.
            span.Add("旋转角度", (-XYZ.BasisZ).AngleOnPlaneTo(fi.HandOrientation, norm_Fi));
            // Stored under the same key that OnCreateInstance writes back to the new instance.
            span.Add("斜拉筋平面角度", GetValue(fi, "斜拉筋平面角度"));
            return span;
        }
    }
}

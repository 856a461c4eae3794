/*
 * Builds the tree of embedded parts offered for exterior walls and loads the matching Revit
 * families into the document. LoadCreators first refreshes HoistProductEnts through
 * SetHoistProductData, then creates fixed folder nodes. Inside one transaction group it scans the
 * wall-attachment family directory, loads each whitelisted .rfa file and hangs a family node with
 * one typed symbol node per FamilySymbol under the matching folder. GetHoistProductEnts reads the
 * product selections from a service assembly loaded at runtime. The nut folder only receives
 * symbols that appear among those selections, so the refresh has to happen before the nodes are
 * built.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.IxvirioUIModel;
using BeePC_ResourceLibrary.RevitLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BeePC_Model.ParamModel.Attached
{
    public class ExteriorWallAttachedCreator : BeePCComponentCreator
    {
        /// <summary>
        /// Starts empty and is replaced as a whole, not edited in place, by SetHoistProductData;
        /// HoistProductEnts_Nut and HoistProductEnts_Sling filter it.
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts { get; set; } = new ObservableCollection<HoistProductEnt>();

        public ExteriorWallAttachedCreator(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// Returns the folder tree for the base creator; the family-loading side effects happen
        /// inside a transaction group on Doc.
        /// </summary>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            ObservableCollection<IBeePCChildCreator> childCreators = new ObservableCollection<IBeePCChildCreator>();
            // Without a document nothing can be loaded, so the caller gets an empty collection,
            // not a null one.
            if (Doc == null)
            {
                return childCreators;
            }
            // Has to run before the nut branch below, because that branch filters symbols through
            // HoistProductEnts_Nut; for an unsaved document this leaves HoistProductEnts empty,
            // and no nut symbols are listed.
            SetHoistProductData(false);

            // These folder names are looked up later with First, which throws if a name here and
            // the lookup string differ by even one character.
            childCreators.Add(new BeePCChildFolder("线盒"));
            childCreators.Add(new BeePCChildFolder("洞口"));
            childCreators.Add(new BeePCChildFolder("脱模及斜撑内埋式螺母"));
            childCreators.Add(new BeePCChildFolder("对穿孔"));
            childCreators.Add(new BeePCChildFolder("拉结件"));
            childCreators.Add(new BeePCChildFolder("轻质填充材料"));
            childCreators.Add(new BeePCChildFolder("防腐木砖"));
            childCreators.Add(new BeePCChildFolder("灌浆出浆口"));
            childCreators.Add(new BeePCChildFolder("限位盲孔"));

            TransactionUtils.InvokeTransactionGroup(Doc, "载入附加钢筋", () =>
            {
                // Scans subfolders too; if two subfolders hold files with the same listed name,
                // each one is loaded and gets its own family node.
                foreach (var item in Directory.GetFiles(FamilyLoadUtils.FamilyPath + "\\墙附属构件", "*.rfa", SearchOption.AllDirectories))
                {
                    // Exact match against the whitelist, so any other .rfa file in the directory
                    // is ignored.
                    if (AttachedNames.Contains(Path.GetFileNameWithoutExtension(item)))
                    {
                        // Files are found under FamilyPath but loaded from the same relative path
                        // under FamilyPath_RevitVersion; for example FamilyPath + "\\<sub>\\a.rfa"
                        // is loaded as FamilyPath_RevitVersion + "\\<sub>\\a.rfa". String.Replace
                        // changes every occurrence of FamilyPath in the path.
                        Family family = FamilyLoadUtils.LoadFamily(Doc, item.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        // Both filler files land in the same folder, each as its own family node
                        // named after the loaded family.
                        if (Path.GetFileNameWithoutExtension(item) == "轻质填充材料_模塑聚苯板B-5_外墙" || Path.GetFileNameWithoutExtension(item) == "轻质填充材料_模塑聚苯板B-30-45-50_外墙")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "轻质填充材料").ChildCreators.Add(childFamily);
                            // Every type of the family becomes one symbol node. Parent links the
                            // node back to its family node, and the node class fixes which kind of
                            // exterior-wall part it is.
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Filler(p) { Parent = childFamily }));
                        }
                        if (Path.GetFileNameWithoutExtension(item) == "保温拉结件_外墙")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "拉结件").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_PullingPiece(p) { Parent = childFamily }));
                        }
                        if (Path.GetFileNameWithoutExtension(item) == "防腐木砖_外墙")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "防腐木砖").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Antiseptic(p) { Parent = childFamily }));
                        }
                        // The round and rectangular hole families share one folder but use
                        // different symbol node classes.
                        if (Path.GetFileNameWithoutExtension(item) == "洞口-圆形_墙")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "洞口").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Hole_Round(p) { Parent = childFamily }));
                        }
                        if (Path.GetFileNameWithoutExtension(item) == "洞口-矩形_墙")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "洞口").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Hole_Rect(p) { Parent = childFamily }));
                        }
                        if (Path.GetFileNameWithoutExtension(item) == "支模用对穿孔(一对)_墙")
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "对穿孔").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Perforation(p) { Parent = childFamily }));
                        }
                        // A substring test, so both whitelisted nut family files take this branch
                        // and each gets its own family node.
                        if (Path.GetFileNameWithoutExtension(item).Contains("内埋式螺母"))
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "脱模及斜撑内埋式螺母").ChildCreators.Add(childFamily);
                            foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                            {
                                // Keeps only types whose element id matches a selected product's
                                // Fs. The filtered view is rebuilt for every symbol, and the
                                // family node is added even when no type passes.
                                if (HoistProductEnts_Nut.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                                {
                                    childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Nut(fs) { Parent = childFamily });
                                }
                            }
                        }
                        if (Path.GetFileNameWithoutExtension(item).Contains("灌浆出浆口_外墙"))
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "灌浆出浆口").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Slurry(p) { Parent = childFamily }));
                        }
                        if (Path.GetFileNameWithoutExtension(item).Contains("限位盲孔_外墙"))
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "限位盲孔").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_XWMK(p) { Parent = childFamily }));
                        }
                        // The box, piping and hand-hole families all go into the same folder, each
                        // with its own symbol node class.
                        if (Path.GetFileNameWithoutExtension(item).Contains("线盒_墙"))
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "线盒").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Box_Horizontal(p) { Parent = childFamily }));
                        }
                        if (Path.GetFileNameWithoutExtension(item).Contains("配管_墙"))
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "线盒").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_Piping(p) { Parent = childFamily }));
                        }
                        if (Path.GetFileNameWithoutExtension(item).Contains("手孔_墙"))
                        {
                            BeePCChildFamily childFamily = new BeePCChildFamily(family.Name);
                            childCreators.First(p => p.Name == "线盒").ChildCreators.Add(childFamily);
                            family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p => childFamily.ChildCreators.Add(new BeePCComponentSymbol_ExteriorWall_HandHole(p) { Parent = childFamily }));
                        }
                    }
                }
            });

            return childCreators;
        }

        /// <summary>
        /// The whitelist of file names, without extension, that LoadCreators will load; it is a
        /// public, static and mutable list shared by all instances.
        /// </summary>
        public static List<string> AttachedNames { get; } = new List<string> {
            "轻质填充材料_模塑聚苯板B-5_外墙", "轻质填充材料_模塑聚苯板B-30-45-50_外墙", "保温拉结件_外墙", "防腐木砖_外墙", "洞口-圆形_墙", "洞口-矩形_墙", "支模用对穿孔(一对)_墙",
            "杭州嗡嗡科技WWE型内埋式螺母_外墙", "杭州嗡嗡科技WWC型内埋式螺母_外墙", "灌浆出浆口_外墙", "限位盲孔_外墙", "线盒_墙","配管_墙","手孔_墙" };

        /// <summary>
        /// Each read builds a new snapshot of the entries whose product type name contains the
        /// given text and whose Fs is set, so adding to the result does not change
        /// HoistProductEnts.
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Nut => new ObservableCollection<HoistProductEnt>(HoistProductEnts.Where(p => p.SelProductInfo.TypeName.Contains("螺母") && p.Fs != null));
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Sling => new ObservableCollection<HoistProductEnt>(HoistProductEnts.Where(p => p.SelProductInfo.TypeName.Contains("吊钉") && p.Fs != null));

        /// <summary>
        /// Refreshes HoistProductEnts from the service; on an early return or a failure the
        /// previous collection stays in place.
        /// </summary>
        public void SetHoistProductData(bool isToCheckFactoryProduct)
        {
            try
            {
                // An empty PathName means the document has never been saved, and the query is
                // skipped.
                if (string.IsNullOrEmpty(Doc.PathName))
                {
                    return;
                }

                // Assigns a new collection instance, so anything still holding the old instance
                // does not see the new entries.
                HoistProductEnts = GetHoistProductEnts();
            }
            catch
            {
                // Any exception from the runtime-bound service calls ends up here as a message
                // box, not as an error passed to LoadCreators.
                BeePC_ResourceLibrary.CommonLibrary.BeePCMessageBox.Show("预埋件选型数据初始化失败");
            }
        }

        /// <summary>
        /// Loads BeePC_Service.dll from the current DLL folder and binds to the service type,
        /// property and method names as strings, so a renamed member fails only at run time,
        /// usually as a NullReferenceException.
        /// </summary>
        public ObservableCollection<HoistProductEnt> GetHoistProductEnts()
        {
            ObservableCollection<HoistProductEnt> ents = new ObservableCollection<HoistProductEnt>();

            var dbService_Assembly = Assembly.LoadFrom(Path.Combine(BeePC_ResourceLibrary.CommonLibrary.RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
            // The service is constructed with Doc as its only constructor argument, so the
            // selections it returns belong to this document.
            var dBFactoryService = dbService_Assembly.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { Doc }, null, null);
            var factoryProductBll = dBFactoryService.GetType().GetProperty("IFactoryProduct").GetGetMethod().Invoke(dBFactoryService, null);
            //获取已选择型号
            List<SelBuiltInFitting> hoistEnts = factoryProductBll.GetType().GetMethod("GetSelBuiltInFitting").Invoke(factoryProductBll, new object[] { FMode.脱模内埋式螺母 }) as List<SelBuiltInFitting>;
            // A null result, or a return value of another type that the "as" cast turns into null,
            // gives an empty collection.
            if (hoistEnts != null)
            {
                foreach (var builtInFitting in hoistEnts)
                {
                    // The product lookup may also yield null through the "as" cast; that value is
                    // passed to HoistProductEnt unchanged.
                    ProductInfo productInfo = factoryProductBll.GetType().GetMethod("GetProductInfoOfProductId").Invoke(factoryProductBll, new object[] { builtInFitting.ProductId }) as ProductInfo;
                    ents.Add(new HoistProductEnt(builtInFitting, productInfo, Doc, true));
                }
            }

            return ents;
        }
    }
}

/*
 * Builds a tree of lifting-insert options for balcony slabs by loading the listed .rfa files from
 * the balcony embedded-part folder into the Revit document. Each family gets its own child node
 * under one of three folders, named 吊钉, 吊环 and 内埋式螺母, and each of its types gets its own symbol
 * node. Nut and sling types get a node only when the product list read from the service assembly
 * has an entry with the same symbol id, while every ring type gets one. SetHoistProductData fills
 * the ring table and HoistProductEnts, which the filtered nut and sling views read. LoadCreators
 * builds the tree, and ReLoadCreator later adds types that are missing from it.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.IxvirioUIModel;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace BeePC_Model.ParamModel.Attached
{
    public class BalconyFloorHoistCreator : BeePCComponentCreator_Hoist
    {
        /// <summary>
        /// Only .rfa files whose name without extension exactly matches one of these six entries
        /// are loaded or revisited, and the match is case-sensitive.
        /// </summary>
        public static List<string> HoistNames { get; } = new List<string>() { "杭州嗡嗡科技WWC型内埋式螺母_阳台板", "杭州嗡嗡科技WWE型内埋式螺母_阳台板", "杭州嗡嗡科技吊钉_阳台板", "吊环1-阳台板（封边）", "吊环2-阳台板（封边）", "吊环3-阳台板（板面）" }; // family name

        /// <summary>
        /// SetHoistProductData replaces this with a new collection each time it succeeds; the nut
        /// and sling views below filter whatever it holds at read time.
        /// </summary>
        public override ObservableCollection<HoistProductEnt> HoistProductEnts { get; set; } = new ObservableCollection<HoistProductEnt>();

        /// <summary>
        /// Getter-only, so SetHoistProductData clears and refills this same instance instead of
        /// replacing it.
        /// </summary>
        public override ObservableCollection<RingEnt> HoistProductEnts_Ring { get; } = new ObservableCollection<RingEnt>();

        public BalconyFloorHoistCreator(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// Returns the folder tree, loading each listed family into the document and adding one
        /// symbol node per accepted type.
        /// </summary>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            ObservableCollection<IBeePCChildCreator> result = new ObservableCollection<IBeePCChildCreator>();

            // Without a document nothing can be loaded, so an empty list comes back with no
            // folders in it.
            if (Doc == null)
            {
                return result;
            }
            // The three folders must exist before the loop, because each branch looks up its
            // folder with First, which throws when no name matches.
            result.Add(new BeePCChildFolder("吊钉"));
            result.Add(new BeePCChildFolder("吊环"));
            result.Add(new BeePCChildFolder("内埋式螺母"));

            // All family loads in the loop run inside one transaction group named 载入预埋件.
            TransactionUtils.InvokeTransactionGroup(doc: Doc, name: "载入预埋件", action: () =>
            {
                // Only the top level of the folder is searched, so .rfa files in subfolders are
                // ignored.
                foreach (string file in Directory.GetFiles(path: FamilyLoadUtils.FamilyPath + "\\阳台板组件\\阳台板预埋件", searchPattern: "*.rfa", searchOption: SearchOption.TopDirectoryOnly))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    if (HoistNames.Contains(name))
                    {
                        // The file is loaded from FamilyPath_RevitVersion by swapping the
                        // FamilyPath prefix, so FamilyPath + \x.rfa becomes
                        // FamilyPath_RevitVersion + \x.rfa; the false argument is passed straight
                        // to LoadFamily.
                        Family family = FamilyLoadUtils.LoadFamily(Doc, file.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                        // Product data is rebuilt after each family enters the document and before
                        // that family's types are matched against it below.
                        SetHoistProductData(false);
                        if (Path.GetFileNameWithoutExtension(file) == "杭州嗡嗡科技WWC型内埋式螺母_阳台板")
                        {
                            BeePCChildFamily child = new BeePCChildFamily(family.Name);
                            result.First(p => p.Name == "内埋式螺母").ChildCreators.Add(child);
                            foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                            {
                                // A nut type gets a node only if some product entry with a
                                // non-null Fs has the same element id; other types of the family
                                // stay out of the tree.
                                if (HoistProductEnts_Nut.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                                {
                                    child.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Nut(fs) { Parent = child });
                                }
                            }
                        }
                        else if (Path.GetFileNameWithoutExtension(file) == "杭州嗡嗡科技WWE型内埋式螺母_阳台板")
                        {
                            BeePCChildFamily child = new BeePCChildFamily(family.Name);
                            result.First(p => p.Name == "内埋式螺母").ChildCreators.Add(child);
                            foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                            {
                                if (HoistProductEnts_Nut.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                                {
                                    child.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Nut(fs) { Parent = child });
                                }
                            }
                        }
                        else if (Path.GetFileNameWithoutExtension(file) == "杭州嗡嗡科技吊钉_阳台板")
                        {
                            BeePCChildFamily child = new BeePCChildFamily(family.Name);
                            result.First(p => p.Name == "吊钉").ChildCreators.Add(child);
                            foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                            {
                                // Sling types follow the same rule as nuts, checked against the
                                // sling view of the products.
                                if (HoistProductEnts_Sling.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                                {
                                    child.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Sling(fs) { Parent = child });
                                }
                            }
                        }
                        else if (Path.GetFileNameWithoutExtension(file) == "吊环1-阳台板（封边）" || Path.GetFileNameWithoutExtension(file) == "吊环2-阳台板（封边）" || Path.GetFileNameWithoutExtension(file) == "吊环3-阳台板（板面）")
                        {
                            BeePCChildFamily child = new BeePCChildFamily(family.Name);
                            result.First(p => p.Name == "吊环").ChildCreators.Add(child);
                            // Ring types are not matched against products: every type of each ring
                            // family gets a node.
                            foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                            {
                                child.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Ring(fs) { Parent = child });
                            }
                        }
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Rebuilds product data once, then adds nodes for nut and sling types that exist in the
        /// document but are not yet in the tree, and finally runs the base reload.
        /// </summary>
        public override void ReLoadCreator()
        {
            SetHoistProductData(false);
            foreach (string file in Directory.GetFiles(path: FamilyLoadUtils.FamilyPath + "\\阳台板组件\\阳台板预埋件", searchPattern: "*.rfa", searchOption: SearchOption.TopDirectoryOnly))
            {
                string familyName = Path.GetFileNameWithoutExtension(file);
                if (HoistNames.Contains(familyName))
                {
                    // FirstOrDefault gives null if the family is not in the model, and that file
                    // is then skipped.
                    Family family = new FilteredElementCollector(Doc).OfClass(typeof(Family)).FirstOrDefault(p => p.Name == Path.GetFileNameWithoutExtension(file)) as Family;
                    if (family == null) continue;
                    IBeePCChildCreator child;
                    if (Path.GetFileNameWithoutExtension(file) == "杭州嗡嗡科技WWC型内埋式螺母_阳台板")
                    {
                        // First throws unless the tree already has a 内埋式螺母 folder with a child
                        // named after this family.
                        child = ComponentCreators.First(p => p.Name == "内埋式螺母").ChildCreators.First(p => p.Name == Path.GetFileNameWithoutExtension(file));
                        foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                        {
                            if (HoistProductEnts_Nut.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                            {
                                // Matching against existing nodes is by type name, so a type that
                                // is already listed is not added twice.
                                if (child.ChildCreators.FirstOrDefault(p => p.Name == fs.Name) == null)
                                {
                                    child.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Nut(fs) { Parent = child });
                                }
                            }
                        }
                    }
                    else if (Path.GetFileNameWithoutExtension(file) == "杭州嗡嗡科技WWE型内埋式螺母_阳台板")
                    {
                        child = ComponentCreators.First(p => p.Name == "内埋式螺母").ChildCreators.First(p => p.Name == Path.GetFileNameWithoutExtension(file));
                        foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                        {
                            if (HoistProductEnts_Nut.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                            {
                                if (child.ChildCreators.FirstOrDefault(p => p.Name == fs.Name) == null)
                                {
                                    child.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Nut(fs) { Parent = child });
                                }
                            }
                        }
                    }
                    else if (Path.GetFileNameWithoutExtension(file) == "杭州嗡嗡科技吊钉_阳台板")
                    {
                        child = ComponentCreators.First(p => p.Name == "吊钉").ChildCreators.First(p => p.Name == Path.GetFileNameWithoutExtension(file));
                        foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                        {
                            if (HoistProductEnts_Sling.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                            {
                                if (child.ChildCreators.FirstOrDefault(p => p.Name == fs.Name) == null)
                                {
                                    child.ChildCreators.Add(new BeePCComponentSymbol_BalconyFloor_Sling(fs) { Parent = child });
                                }
                            }
                        }
                    }
                }
            }
            // Ring families match none of the branches above, so their nodes stay as LoadCreators
            // built them before the base reload runs.
            base.ReLoadCreator();
        }


        /// <summary>
        /// Builds a new collection on every read from the entries whose selected product type name
        /// contains 螺母 and whose Fs is set. Adding to the result leaves HoistProductEnts unchanged.
        /// </summary>
        public override ObservableCollection<HoistProductEnt> HoistProductEnts_Nut
        {
            get
            {
                ObservableCollection<HoistProductEnt> result = new ObservableCollection<HoistProductEnt>();
                foreach (var t in HoistProductEnts.Where(p => (p.SelProductInfo.TypeName.Contains("螺母")) && p.Fs != null))
                {
                    result.Add(t);
                }
                return result;
            }
        }

        /// <summary>
        /// Same filter as HoistProductEnts_Nut, with 吊钉 as the type-name text; it is also a new
        /// copy on each read.
        /// </summary>
        public override ObservableCollection<HoistProductEnt> HoistProductEnts_Sling
        {
            get
            {
                ObservableCollection<HoistProductEnt> result = new ObservableCollection<HoistProductEnt>();
                foreach (var t in HoistProductEnts.Where(p => (p.SelProductInfo.TypeName.Contains("吊钉")) && p.Fs != null))
                {
                    result.Add(t);
                }
                return result;
            }
        }

        public List<string> Gets(List<string> all, string value)
        {
            return null;
        }

        public void Draw(string rebar, string value)
        {
        }

        #region 附属构建-自定义逻辑-吊装件选型方法
        /// <summary>
        /// Any exception is caught and shown in a message box. HoistProductEnts is only replaced
        /// when GetHoistProductEnts succeeds, but by then the ring table may already be refilled.
        /// </summary>
        public void SetHoistProductData(bool isToCheckFactoryProduct)
        {

            try
            {
                // When Doc.PathName is empty, both the ring table and HoistProductEnts keep their
                // previous contents.
                if (String.IsNullOrEmpty(Doc.PathName) == true) return;

                HoistProductEnts_Ring.Clear();

                // Each value in the table is divided by 10, so 6.54 becomes 0.654 and 20.11
                // becomes 2.011.
                double factor = 10;

                // The first four entries, 8 through 14, take 0 as their third value; from 16 on,
                // all three values are set.
                HoistProductEnts_Ring.Add(new RingEnt(8, (6.54 / factor), 0));
                HoistProductEnts_Ring.Add(new RingEnt(10, (10.21 / factor), 0));
                HoistProductEnts_Ring.Add(new RingEnt(12, (14.71 / factor), 0));
                HoistProductEnts_Ring.Add(new RingEnt(14, (20.02 / factor), 0));
                HoistProductEnts_Ring.Add(new RingEnt(16, (26.15 / factor), (20.11 / factor)));
                HoistProductEnts_Ring.Add(new RingEnt(18, (33.09 / factor), (25.45 / factor)));
                HoistProductEnts_Ring.Add(new RingEnt(20, (40.85 / factor), (31.43 / factor)));
                HoistProductEnts_Ring.Add(new RingEnt(22, (49.43 / factor), (38.03 / factor)));
                HoistProductEnts_Ring.Add(new RingEnt(25, (63.83 / factor), (49.1 / factor)));

                HoistProductEnts = GetHoistProductEnts();
            }
            catch
            {
                BeePCMessageBox.Show("预埋件选型数据初始化失败");
            }
        }

        /// <summary>
        /// 获取预置件产品数据
        /// </summary>
        public ObservableCollection<HoistProductEnt> GetHoistProductEnts()
        {
            // Returns an empty collection when the fitting list is null or is not a
            // List<SelBuiltInFitting>.
            ObservableCollection<HoistProductEnt> gets = new ObservableCollection<HoistProductEnt>();
            // The service assembly is loaded from RelatePathManager.CurrentDllPath, and
            // DBFactoryService is created by reflection with Doc as its only constructor argument;
            // any failure here propagates to the caller.
            object o = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll")).CreateInstance("BeePC_Service.DBFactoryService", false, System.Reflection.BindingFlags.CreateInstance, null, new object[] { Doc }, null, null);
            // IFactoryProduct and its methods are reached by name through reflection, so a changed
            // name fails only at run time.
            object dbData = o.GetType().GetProperty("IFactoryProduct").GetGetMethod().Invoke(o, null);
            var DBFactoryInfos_BuiltIns = dbData.GetType().GetMethod("GetSelBuiltInFitting").Invoke(dbData, new object[] { BeePC_BaseModel.Enum.FMode.Prefabricated }) as List<SelBuiltInFitting>;
            if (DBFactoryInfos_BuiltIns != null)
            {
                foreach (var f in DBFactoryInfos_BuiltIns)
                {
                    // Products are looked up one fitting at a time by ProductId; a result that is
                    // not a ProductInfo becomes null and is passed on as is.
                    var p = dbData.GetType().GetMethod("GetProductInfoOfProductId").Invoke(dbData, new object[] { f.ProductId }) as ProductInfo;
                    gets.Add(new HoistProductEnt(f, p, Doc, true));
                }
            }
            return gets;
        }
        #endregion
    }
}

/*
 * Builds the catalogue of components that can be attached to walls. WallComponentManager installs
 * a WallAttachedCreator as its only creator. The creator's LoadCreators first loads the
 * embedded-part selection data through reflection into a service assembly, and then builds four
 * folders. It then loads every .rfa in the wall family folder inside one transaction group and
 * files each family into a folder by name. Nut types are only listed when they match that
 * selection data, so the data has to be loaded before the family loop runs.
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

namespace BeePC_Model.ParamModel.Attached
{
    public class WallComponentManager : BeePCComponentManager
    {
        /// <summary>
        /// A new list is built on each call, so a caller that changes the result leaves the static
        /// AttachedNames unchanged.
        /// </summary>
        public override List<string> ComponentNames
        {
            get
            {
                List<string> builtinNames = new List<string>();
                builtinNames.AddRange(WallAttachedCreator.AttachedNames);
                return builtinNames;
            }
        }

        public WallComponentManager(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// The adjust and hoist creators are left null; walls get only the attached creator.
        /// </summary>
        public override void Init(Document doc)
        {
            BeePCAttachedCreator = new WallAttachedCreator(doc);
            BeePCAdjustCreator = null;
            BeePCHoistCreator = null;
        }
    }
    /// <summary>
    /// 墙附属构造的逻辑实现类
    /// </summary>
    public class WallAttachedCreator : BeePCComponentCreator
    {
        /// <summary>
        /// There is a name here for each family kind that LoadCreators files into a folder,
        /// including both nut variants.
        /// </summary>
        public static List<string> AttachedNames { get; } = new List<string>()
        {
            "洞口-圆形_墙",
            "洞口-矩形_墙",
            "支模用对穿孔(一对)_墙",
            "杭州嗡嗡科技WWE型内埋式螺母_墙",
            "杭州嗡嗡科技WWC型内埋式螺母_墙",
            "线盒_墙",
            "配管_墙",
            "手孔_墙",
        };

        /// <summary>
        /// SetHoistProductData replaces this collection as a whole; until that happens it stays
        /// empty, and then no nut type passes the filter in LoadCreators.
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts { get; set; } = new ObservableCollection<HoistProductEnt>();

        public WallAttachedCreator(Document doc) : base(doc)
        {
        }

        /// <summary>
        /// With no document, an empty tree is returned and no families are loaded.
        /// </summary>
        protected override ObservableCollection<IBeePCChildCreator> LoadCreators()
        {
            ObservableCollection<IBeePCChildCreator> creators = new ObservableCollection<IBeePCChildCreator>();
            if (Doc == null)
                return creators;

            SetHoistProductData(false);

            // The folder names must match the strings passed to First in the loop below; if one is
            // renamed here only, First throws InvalidOperationException.
            creators.Add(new BeePCChildFolder("线盒"));
            creators.Add(new BeePCChildFolder("脱模及斜撑内埋式螺母"));
            creators.Add(new BeePCChildFolder("洞口"));
            creators.Add(new BeePCChildFolder("对穿孔"));


            TransactionUtils.InvokeTransactionGroup(Doc, "载入附属构件",
              () =>
              {

                  // The file list comes from the base family folder, but each path is rewritten to
                  // the same file name under FamilyPath_RevitVersion, so that version-specific
                  // file is the one loaded.
                  foreach (var item in Directory.GetFiles(FamilyLoadUtils.FamilyPath + "\\墙附属构件", "*.rfa", SearchOption.TopDirectoryOnly))
                  {
                      var family = FamilyLoadUtils.LoadFamily(Doc, item.Replace(FamilyLoadUtils.FamilyPath, FamilyLoadUtils.FamilyPath_RevitVersion), false);
                      // A nut family needs both name parts. Its folder entry is added even if none
                      // of its types pass the selection check, and in that case the entry stays
                      // empty.
                      if (family.Name.Contains("内埋式螺母_墙") && family.Name.Contains("杭州嗡嗡科技"))
                      {
                          var childCreator = new BeePCChildFamily(family.Name);
                          creators.First(p => p.Name == "脱模及斜撑内埋式螺母").ChildCreators.Add(childCreator);
                          foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                          {
                              // HoistProductEnts_Nut builds a new filtered collection on each
                              // access, so this check refilters the whole selection list for every
                              // type.
                              if (HoistProductEnts_Nut.FirstOrDefault(p => p.Fs.Id == fs.Id) != null)
                              {
                                  childCreator.ChildCreators.Add(new BeePCComponentSymbol_Wall_Nut(fs) { Parent = childCreator });
                              }
                          }
                      }
                      // These tests are separate ifs rather than else-if, so a family whose name
                      // matches several substrings is filed under every matching folder.
                      if (family.Name.Contains("洞口-圆形_墙"))
                      {
                          var childCreator = new BeePCChildFamily(family.Name);
                          creators.First(p => p.Name == "洞口").ChildCreators.Add(childCreator);
                          foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                          {
                              childCreator.ChildCreators.Add(new BeePCComponentSymbol_Wall_Hole_Round(fs) { Parent = childCreator });
                          }
                      }
                      if (family.Name.Contains("洞口-矩形_墙"))
                      {
                          var childCreator = new BeePCChildFamily(family.Name);
                          creators.First(p => p.Name == "洞口").ChildCreators.Add(childCreator);
                          foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                          {
                              childCreator.ChildCreators.Add(new BeePCComponentSymbol_Wall_Hole_Rect(fs) { Parent = childCreator });
                          }
                      }
                      if (family.Name.Contains("支模用对穿孔(一对)_墙"))
                      {
                          var childCreator = new BeePCChildFamily(family.Name);
                          creators.First(p => p.Name == "对穿孔").ChildCreators.Add(childCreator);
                          foreach (var fs in family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol))
                          {
                              childCreator.ChildCreators.Add(new BeePCComponentSymbol_Wall_Perforation(fs) { Parent = childCreator });
                          }
                      }
                      // Boxes, piping and hand holes are matched on the file name rather than the
                      // family name, and all three go into the "线盒" folder.
                      if (Path.GetFileNameWithoutExtension(item).Contains("线盒_墙"))
                      {
                          var childCreator = new BeePCChildFamily(family.Name);
                          creators.First(p => p.Name == "线盒").ChildCreators.Add(childCreator);
                          family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                          {
                              childCreator.ChildCreators.Add(new BeePCComponentSymbol_Wall_Box_Horizontal(p) { Parent = childCreator });
                          });
                      }
                      if (Path.GetFileNameWithoutExtension(item).Contains("配管_墙"))
                      {
                          var childCreator = new BeePCChildFamily(family.Name);
                          creators.First(p => p.Name == "线盒").ChildCreators.Add(childCreator);
                          family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                          {
                              childCreator.ChildCreators.Add(new BeePCComponentSymbol_Wall_Piping(p) { Parent = childCreator });
                          });
                      }
                      if (Path.GetFileNameWithoutExtension(item).Contains("手孔_墙"))
                      {
                          var childCreator = new BeePCChildFamily(family.Name);
                          creators.First(p => p.Name == "线盒").ChildCreators.Add(childCreator);
                          family.GetFamilySymbolIds().Select(p => Doc.GetElement(p) as FamilySymbol).ToList().ForEach(p =>
                          {
                              childCreator.ChildCreators.Add(new BeePCComponentSymbol_Wall_HandHole(p) { Parent = childCreator });
                          });
                      }
                  }
              });

            return creators;

        }
        /// <summary>
        /// Keeps only entries whose product type name contains "螺母" and that have a resolved family
        /// symbol; entries with a null Fs are dropped.
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Nut
        {
            get
            {
                ObservableCollection<HoistProductEnt> hoistProductEnts = new ObservableCollection<HoistProductEnt>();
                foreach (var productEnt in HoistProductEnts.Where(p => p.SelProductInfo.TypeName.Contains("螺母") && p.Fs != null))
                {
                    hoistProductEnts.Add(productEnt);
                }
                return hoistProductEnts;
            }
        }
        /// <summary>
        /// Built the same way as the nut filter, but on the substring "吊钉".
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Sling
        {
            get
            {
                ObservableCollection<HoistProductEnt> hoistProductEnts = new ObservableCollection<HoistProductEnt>();
                foreach (var productEnt in HoistProductEnts.Where(p => p.SelProductInfo.TypeName.Contains("吊钉") && p.Fs != null))
                {
                    hoistProductEnts.Add(productEnt);
                }
                return hoistProductEnts;
            }
        }
        /// <summary>
        /// 设置预埋件选型数据。
        /// </summary>
        public void SetHoistProductData(bool isToCheckFactoryProduct)
        {
            try
            {
                if (string.IsNullOrEmpty(Doc.PathName))
                {
                    return;
                }
                HoistProductEnts = GetHoistProductEnts();
            }
            catch
            {
                BeePCMessageBox.Show($"预埋件选型数据初始化失败");
            }
        }
        /// <summary>
        /// Everything is late-bound: it loads BeePC_Service.dll from the current DLL folder and
        /// builds DBFactoryService with Doc as its constructor argument. It then reads its
        /// IFactoryProduct property and calls GetSelBuiltInFitting for walls, followed by
        /// GetProductInfoOfProductId for each fitting. Renaming any of these members only fails at
        /// run time, and that failure reaches the catch in SetHoistProductData.
        /// </summary>
        public ObservableCollection<HoistProductEnt> GetHoistProductEnts()
        {
            ObservableCollection<HoistProductEnt> hoistProductEnts = new ObservableCollection<HoistProductEnt>();

            //生成者
            var assembly = System.Reflection.Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
            object serviceFactory = assembly.CreateInstance("BeePC_Service.DBFactoryService", false, System.Reflection.BindingFlags.CreateInstance, null, new object[] { Doc }, null, null);

            //工厂的构建服务
            object factoryProduct = serviceFactory.GetType().GetProperty("IFactoryProduct").GetGetMethod().Invoke(serviceFactory, null);

            //根据类型查找预埋件选型数据
            var selBuiltInFittings = factoryProduct.GetType().GetMethod("GetSelBuiltInFitting").Invoke(factoryProduct, new object[] { FMode.Wall }) as List<BeePC_Model.IxvirioUIModel.SelBuiltInFitting>;
            // If the call returns anything other than a List of SelBuiltInFitting, the as cast
            // gives null and an empty collection is returned.
            if (selBuiltInFittings != null)
            {
                foreach (var selBuiltInFitting in selBuiltInFittings)
                {
                    // The product info is passed on as-is even when the cast gives null.
                    BeePC_Model.IxvirioUIModel.ProductInfo productInfo = factoryProduct.GetType().GetMethod("GetProductInfoOfProductId").Invoke(factoryProduct, new object[] { selBuiltInFitting.ProductId }) as BeePC_Model.IxvirioUIModel.ProductInfo;
                    hoistProductEnts.Add(new HoistProductEnt(selBuiltInFitting, productInfo, Doc, true));
                }
            }
            return hoistProductEnts;
        }
    }
}

/*
 * Builds the list of embedded-part product selections for one selection mode and pushes changes to
 * those selections into every family symbol this view model holds. GetHoistProductEnts loads the
 * service assembly at runtime and reads the selections through reflection, and SetHoistProductData
 * stores the result in HoistProductEnts. The nut and sling properties are filtered views of that
 * shared list. Adjust_HoistProduct reloads the list first, then adjusts and saves each symbol
 * inside one transaction group, and only after that raises change notifications so the UI rebinds
 * to the new data.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Interface;
using BeePC_Model.IxvirioUIModel;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace BeePC_Model.ParamModel.Base
{
    /// <summary>
    /// 预埋件选型逻辑
    /// 每种构件选择时需要指定一种唯一的预埋件类型，不可混用。
    /// </summary>
    /// <typeparam name="FamilyT"></typeparam>
    /// <typeparam name="FamilySymbolT"></typeparam>
    /// <typeparam name="IHostT"></typeparam>
    public abstract class BeePCDesignedViewModel_Hoist<FamilySymbolT, FamilyT, IHostT> : BeePCDesignedViewModel<FamilySymbolT, FamilyT, IHostT>
        where FamilySymbolT : BeePCFamilySymbolEnt_Hoist<FamilyT>
        where FamilyT : BeePCFamilyEnt<FamilySymbolT>
        where IHostT : class, IBeePCHost
    {
        /// <summary>
        /// 预埋件选型方式
        /// </summary>
        public abstract FMode FMode { get; }

        /// <summary>
        /// 预埋件选型数据
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts { get; set; } = new ObservableCollection<HoistProductEnt>();

        /// <summary>
        /// No product data is loaded here, so HoistProductEnts and both filtered lists stay empty
        /// until SetHoistProductData or Adjust_HoistProduct runs.
        /// </summary>
        public BeePCDesignedViewModel_Hoist(UIApplication uiApp, Window window, IUIPaint<IHostT> uiPaint) : base(uiApp, window, uiPaint)
        {
        }


        #region 预埋件选型
        /// <summary>
        /// 预埋件-螺母
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Nut
        {
            // Each read builds a new collection, so later changes to HoistProductEnts reach a
            // binding only after a change notification for this property is raised.
            get
            {
                // 筛选构件
                ObservableCollection<HoistProductEnt> hoistProductEnts = new ObservableCollection<HoistProductEnt>();
                // Keeps entries whose TypeName contains the nut keyword and whose Fs is set.
                // Entries with a null Fs are left out even when the name matches.
                foreach (var item in HoistProductEnts.Where(p => p.SelProductInfo.TypeName.Contains("螺母") && p.Fs != null))
                {
                    hoistProductEnts.Add(item);
                }
                return hoistProductEnts;
            }
        }

        /// <summary>
        /// 预埋件-吊钉
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Sling
        {
            get
            {
                // 筛选构件
                ObservableCollection<HoistProductEnt> hoistProductEnts = new ObservableCollection<HoistProductEnt>();
                foreach (var item in HoistProductEnts.Where(p => p.SelProductInfo.TypeName.Contains("吊钉") && p.Fs != null))
                {
                    hoistProductEnts.Add(item);
                }
                return hoistProductEnts;
            }
        }

        /// <summary>
        /// 设置预埋件选型
        /// </summary>
        /// <param name="isToCheckFactoryProduct"></param>
        public void SetHoistProductData(bool isToCheckFactoryProduct)
        {
            try
            {
                // A document that has no file path returns here and keeps whatever
                // HoistProductEnts held before.
                if (string.IsNullOrEmpty(doc.PathName))
                {
                    return;
                }
                // The collection is replaced, not filled in place. Views that bind to the old
                // instance see the new data only through the notifications raised in
                // Adjust_HoistProduct.
                HoistProductEnts = GetHoistProductEnts();
            }
            catch
            {
                // Any exception from loading or reflection ends up here, and HoistProductEnts
                // keeps its previous value.
                BeePCMessageBox.Show("预埋件选型数据初始化失败");
            }

        }

        /// <summary>
        /// 获取预埋件厂商和预埋件产品型号集合
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<HoistProductEnt> GetHoistProductEnts()
        {
            var productEnts = new ObservableCollection<HoistProductEnt>();
            // BeePC_Service 初始化
            var assembly_dbService = Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
            // Each call builds a new service instance and passes the current document as the only
            // constructor argument.
            var DBFactoryService = assembly_dbService.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { doc }, null, null);
            var factoryProduct = DBFactoryService.GetType().GetProperty("IFactoryProduct").GetGetMethod().Invoke(DBFactoryService, null);
            // The result is cast with "as", so a null or a value of another type gives an empty
            // collection instead of an exception.
            var selBuiltInFittings = factoryProduct.GetType().GetMethod("GetSelBuiltInFitting").Invoke(factoryProduct, new object[] { FMode }) as List<SelBuiltInFitting>;
            if (selBuiltInFittings != null)
            {
                foreach (var selBuiltInFitting in selBuiltInFittings)
                {
                    // Each selection is matched to its product record by ProductId. If the lookup
                    // returns something other than ProductInfo, null is passed on to
                    // HoistProductEnt.
                    var productInfo = factoryProduct.GetType().GetMethod("GetProductInfoOfProductId").Invoke(factoryProduct, new object[] { selBuiltInFitting.ProductId }) as ProductInfo;
                    productEnts.Add(new HoistProductEnt(selBuiltInFitting, productInfo, doc, false));
                }
            }
            return productEnts;
        }

        /// <summary>
        /// 预埋件选型后修改
        /// </summary>
        public void Adjust_HoistProduct()
        {
            //更新预埋件选型信息
            SetHoistProductData(false);

            // The group wraps the per-symbol save transactions below, so the whole adjustment is
            // grouped as one operation.
            TransactionUtils.InvokeTransactionGroup(doc, "预埋件选型后整体修改", () =>
             {
                 foreach (FamilyT family in FamilyEnts)
                 {
                     foreach (FamilySymbolT symbol in family)
                     {

                         symbol.AdjustHoist();
                         // The symbol being edited in a visible window is only adjusted in memory
                         // here. Every other symbol, or all of them when there is no window or it
                         // is hidden, is written to the model.
                         if (Window == null || Window.IsVisible == false || symbol != FamilySymbolEnt)
                         {

                             // Defaults are reset only when the save transaction reports success.
                             // A failed write leaves the symbol's values as AdjustHoist set them.
                             if (TransactionUtils.InvokeTransaction(doc, "保存", () => symbol.WriteParamValues_FamilySymbol(), new BeePCCopyFailuresPreprocessor()))
                             {
                                 symbol.SetDefaultValues_FamilySymbol();
                             }
                         }

                     }
                 }
             });
            // These notifications are raised after the group finishes, so the filtered lists and
            // the current symbol's nut and sling fields are read again from the updated data.
            OnPropertyChanged("HoistProductEnts_Nut");
            OnPropertyChanged("HoistProductEnts_Sling");
            (FamilySymbolEnt as NotifyPropertyChangedClass)?.OnPropertyChanged("Nut_ElementId");
            (FamilySymbolEnt as NotifyPropertyChangedClass)?.OnPropertyChanged("Sling_ElementId");
            (FamilySymbolEnt as NotifyPropertyChangedClass)?.OnPropertyChanged("Nut_Weight");
            (FamilySymbolEnt as NotifyPropertyChangedClass)?.OnPropertyChanged("Nut_WeightCalc");
            (FamilySymbolEnt as NotifyPropertyChangedClass)?.OnPropertyChanged("Sling_Weight");
            (FamilySymbolEnt as NotifyPropertyChangedClass)?.OnPropertyChanged("Sling_WeightCalc");
        }
        #endregion
    }
}

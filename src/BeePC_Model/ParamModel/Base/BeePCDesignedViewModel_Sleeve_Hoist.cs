/*
 * Combines grouting-sleeve selection with embedded-part selection for one selection mode, and
 * applies both to the family symbols of this view model. Sleeve and embedded-part selections are
 * read at runtime from the service assembly through reflection. They are kept in SleeveProductEnts
 * and HoistProductEnts, and the nut and sling lists are filtered from the second of these. When no
 * sleeve selection exists, SetSleeveProductData can send the user to a selection dialog and
 * reloads the data once the dialog closes. Each Adjust_ method refreshes its data, then adjusts
 * every symbol and saves it inside one transaction group.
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
    /// 套筒、预埋件选型逻辑
    /// 每种构件选择时需要指定一种唯一的套筒类型，不可混用。
    /// </summary>
    /// <typeparam name="FamilyT"></typeparam>
    /// <typeparam name="FamilySymbolT"></typeparam>
    /// <typeparam name="IHostT"></typeparam>
    public abstract class BeePCDesignedViewModel_Sleeve_Hoist<FamilySymbolT, FamilyT, IHostT> : BeePCDesignedViewModel<FamilySymbolT, FamilyT, IHostT>
        where FamilySymbolT : BeePCFamilySymbolEnt_Sleeve_Hoist<FamilyT>
        where FamilyT : BeePCFamilyEnt<FamilySymbolT>
        where IHostT : class, IBeePCHost
    {
        #region 套筒选型
        /// <summary>
        /// 灌浆套筒选型方式
        /// </summary>
        public abstract FMode FMode { get; }

        /// <summary>
        /// 灌浆套筒选型数据
        /// </summary>
        public ObservableCollection<SleeveProductEnt> SleeveProductEnts { get; set; } = new ObservableCollection<SleeveProductEnt>();
        #endregion

        #region 预埋件选型
        /// <summary>
        /// 预埋件选型数据
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts { get; set; } = new ObservableCollection<HoistProductEnt>();
        #endregion

        public BeePCDesignedViewModel_Sleeve_Hoist(UIApplication uiApp, Window window, IUIPaint<IHostT> uiPaint) : base(uiApp, window, uiPaint)
        {
            // Sleeve data is loaded at construction with the check turned off, so no prompt or
            // dialog appears here. Embedded-part data is not loaded until SetHoistProductData
            // runs.
            SetSleeveProductData(false);
        }

        /// <summary>
        /// 套筒选型后调整族类型
        /// </summary>
        /// <param name="symbol"></param>
        public virtual void OnAdjustSleeve(FamilySymbolT symbol)
        {
            // This is the per-symbol step of Adjust_SleeveProduct, so an override changes how
            // every symbol is adjusted after a sleeve selection.
            symbol.AdjustSleeve();
        }

        /// <summary>
        /// 设置灌浆套筒选型
        /// </summary>
        /// <param name="isToCheckFactoryProduct"></param>
        public void SetSleeveProductData(bool isToCheckFactoryProduct)
        {
            try
            {
                // A document with no file path skips loading and the prompt, and keeps the
                // previous SleeveProductEnts.
                if (string.IsNullOrEmpty(doc.PathName))
                {
                    return;
                }
                SleeveProductEnts = GetSleeveProductEnts();
                // For example, zero selections with the flag true show the message and open the
                // selection dialog. With the flag false, the list stays empty and nothing is
                // shown.
                if (SleeveProductEnts.Count == 0 & isToCheckFactoryProduct == true)
                {
                    // TransactionName is placed in the message so the user sees which command
                    // needs the sleeve selection.
                    BeePCMessageBox.Show("在使用" + TransactionName + "功能前，需为灌浆套筒进行选型，即将前往~~~");
                    // 显示厂商选型窗口
                    ShowFactoryComInfoWindow();
                }

            }
            catch
            {
                // This also catches failures from the selection dialog, such as a window type that
                // cannot be created, because ShowFactoryComInfoWindow runs inside this try block.
                BeePCMessageBox.Show("灌浆套筒数据初始化失败");
            }

        }

        /// <summary>
        /// 灌浆套筒选型后修改
        /// </summary>
        public void Adjust_SleeveProduct()
        {
            // The sleeve data is refreshed inside the group, so every OnAdjustSleeve call below
            // reads the current selection. No change notifications are raised afterwards.
            TransactionUtils.InvokeTransactionGroup(doc, "套筒选型后整体修改", () =>
             {
                 SetSleeveProductData(false);
                 foreach (FamilyT family in FamilyEnts)
                 {
                     foreach (FamilySymbolT symbol in family)
                     {

                         OnAdjustSleeve(symbol);
                         // The symbol being edited in a visible window is only adjusted in memory.
                         // Every other symbol is saved in its own transaction, and its defaults
                         // are reset only when that save succeeds.
                         if (Window == null || Window.IsVisible == false || symbol != FamilySymbolEnt)
                         {
                             if (TransactionUtils.InvokeTransaction(doc, "保存", () => symbol.WriteParamValues_FamilySymbol(), new BeePCCopyFailuresPreprocessor()))
                             {
                                 symbol.SetDefaultValues_FamilySymbol();
                             }
                         }
                     }
                 }
             });
        }

        /// <summary>
        /// 获取套筒厂商和套筒产品型号集合
        /// </summary>
        /// <returns></returns>
        private ObservableCollection<SleeveProductEnt> GetSleeveProductEnts()
        {
            var productEnts = new ObservableCollection<SleeveProductEnt>();
            // BeePC_Service 初始化
            var assembly_dbService = Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Service.dll"));
            var DBFactoryService = assembly_dbService.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { doc }, null, null);
            var factoryProduct = DBFactoryService.GetType().GetProperty("IFactoryProduct").GetGetMethod().Invoke(DBFactoryService, null);
            // Only grouting-sleeve selections for the current FMode are requested. A result that
            // is not a List<SelProductInfo> gives an empty collection.
            var selProductInfos = factoryProduct.GetType().GetMethod("GetSelProductInfo").Invoke(factoryProduct, new object[] { ProductType.GroutingSleeve, FMode }) as List<SelProductInfo>;
            if (selProductInfos != null)
            {
                foreach (var selProductInfo in selProductInfos)
                {
                    // The product record is looked up by ProductId. A result that is not a
                    // ProductInfo is passed on as null.
                    var productInfo = factoryProduct.GetType().GetMethod("GetProductInfoOfProductId").Invoke(factoryProduct, new object[] { selProductInfo.ProductId }) as ProductInfo;
                    productEnts.Add(new SleeveProductEnt(selProductInfo, productInfo));
                }
            }
            return productEnts;
        }

        /// <summary>
        /// 灌浆套筒选型窗口，末尾更新一次套筒选型数据，
        /// 防止用户设置完未保存带来的风险
        /// </summary>
        private void ShowFactoryComInfoWindow()
        {
            // The dialog is created from the UI assembly, with the Revit application and the
            // current FMode as its constructor arguments.
            var window = Assembly.LoadFrom(Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_Common_UI.dll")).CreateInstance("BeePC_Common_UI.Ixvirio.FactoryComInfo", false, BindingFlags.CreateInstance, null, new object[] { uiApp, FMode }, null, null) as Window;
            // ShowDialog blocks until the dialog closes, so the reload below sees whatever the
            // user saved in it.
            window.ShowDialog();
            // 更新数据
            SleeveProductEnts = GetSleeveProductEnts();
        }

        #region 预埋件选型
        /// <summary>
        /// 预埋件-螺母
        /// </summary>
        public ObservableCollection<HoistProductEnt> HoistProductEnts_Nut
        {
            get
            {
                // 筛选构件
                ObservableCollection<HoistProductEnt> hoistProductEnts = new ObservableCollection<HoistProductEnt>();
                // This is a fresh filtered copy on each read. It keeps nut-named entries whose Fs
                // is set.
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
                // The same filter as the nut list, but it matches the sling keyword instead.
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
                // Unsaved documents return early with the previous HoistProductEnts still in
                // place.
                if (string.IsNullOrEmpty(doc.PathName))
                {
                    return;
                }
                HoistProductEnts = GetHoistProductEnts();
            }
            catch
            {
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
            var DBFactoryService = assembly_dbService.CreateInstance("BeePC_Service.DBFactoryService", false, BindingFlags.CreateInstance, null, new object[] { doc }, null, null);
            var factoryProduct = DBFactoryService.GetType().GetProperty("IFactoryProduct").GetGetMethod().Invoke(DBFactoryService, null);
            // Embedded-part selections are requested by FMode alone, unlike sleeves, which also
            // pass a ProductType.
            var selBuiltInFittings = factoryProduct.GetType().GetMethod("GetSelBuiltInFitting").Invoke(factoryProduct, new object[] { FMode }) as List<SelBuiltInFitting>;
            if (selBuiltInFittings != null)
            {
                foreach (var selBuiltInFitting in selBuiltInFittings)
                {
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
            //更新套筒和预埋件选型信息
            SetHoistProductData(false);

            // The embedded-part data was already reloaded before this group, and the sleeve data
            // is reloaded inside it, so both are current before AdjustHoist runs.
            TransactionUtils.InvokeTransactionGroup(doc, "预埋件选型后整体修改", () =>
             {
                 SetSleeveProductData(false);
                 foreach (FamilyT family in FamilyEnts)
                 {
                     foreach (FamilySymbolT symbol in family)
                     {

                         symbol.AdjustHoist();
                         // This is the same rule as the sleeve path: the symbol shown in a visible
                         // window is left unsaved, and every other symbol is saved.
                         if (Window == null || Window.IsVisible == false || symbol != FamilySymbolEnt)
                         {

                             if (TransactionUtils.InvokeTransaction(doc, "保存", () => symbol.WriteParamValues_FamilySymbol(), new BeePCCopyFailuresPreprocessor()))
                             {
                                 symbol.SetDefaultValues_FamilySymbol();
                             }
                         }

                     }
                 }
             });
            // Notifications come after the group so the rebuilt nut and sling lists, and the
            // current symbol's element ids and weights, are read again from the adjusted data.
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

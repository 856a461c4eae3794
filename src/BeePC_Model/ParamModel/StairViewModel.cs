/*
 * Sets up stair placement and applies attached components to stairs. The constructor loads the
 * first named stair family inside one transaction group, initializes the family entities, loads
 * the saved configuration, and picks a default family entity. Two handlers are queued through
 * RevitExternalEventUtils as delegates instead of running directly: one handles a single family
 * instance and one handles every instance of a family type. For each stair instance, they find the
 * subcomponent whose name is in StairSelectionFilter.SubNames, delete everything hosted on it, and
 * then create one instance for each attached item of the current FamilySymbolEnt. Failed
 * transactions are reported through TransactionUtils.LastError in a message box.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    public class StairViewModel : BeePCDesignedViewModel<StairFamilySymbolEnt, StairFamilyEnt, IBeePCHost_Stair>
    {
        public override string TransactionName { get { return "楼梯布置"; } }
        /// <summary>
        /// The path climbs two directories above the current DLL folder into DomainData.
        /// </summary>
        public override string ConfigPath { get { return RelatePathManager.CurrentDllPath + "\\..\\..\\DomainData\\StairConfig.ini"; } }
        public override List<string> FamilyNames { get { return StairSelectionFilter.Names ; } }
        /// <summary>
        /// Each read returns a new filter object.
        /// </summary>
        public override ISelectionFilter SelectionFilter { get { return new StairSelectionFilter(); } }

        internal StairViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Stair> uiPaint) 
            : base(uiApp, window, uiPaint)
        {
            // If the group returns false, only LastError is shown, and entities added before the
            // failure stay in FamilyEnts.
            if (TransactionUtils.InvokeTransactionGroup(doc, TransactionName, () =>
            {
                // Only the first name in FamilyNames is loaded, and First throws if the list is
                // empty.
                var fs = FamilyLoadUtils.LoadFamilyFromLibrary_BeePCFamily(doc, FamilyNames.First(), true);
                FamilyEnts.Add(new StairFamilyEnt(doc, fs));
                // Init runs in its own transaction nested inside the group.
                TransactionUtils.InvokeTransaction(doc, TransactionName, () =>
                {
                    foreach (var item in FamilyEnts)
                    {
                        item.Init();
                    }
                    return;
                });
                // LoadConfig runs after Init, so it may already set FamilySymbolEnt; the first
                // family entity becomes current only if it is still null.
                LoadConfig();

                if (FamilySymbolEnt == null)
                {
                    FamilyEnt = FamilyEnts.First();
                }
                return;
            }) == false)
            {
                BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
            }
        }

        protected override void ApplyAttachedToFi(object obj)
        {
            Action<UIApplication> action_raise = delegate (UIApplication app)
            {
                if (TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-" + "应用到实例", () =>
                {
                    FamilyInstance fi = obj as FamilyInstance;

                    if (fi != null)
                    {
                        // fin is the first subcomponent whose Name is in SubNames; new components
                        // are hosted on it.
                        var fin = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => StairSelectionFilter.SubNames.Contains(p.Name));

                        TransactionUtils.InvokeTransaction(doc, "删除原有附属构件", () =>
                        {
                            // Every FamilyInstance in the document whose Host is fin counts as a
                            // previously attached component and is removed before regeneration.
                            var items = new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).Where(p => p.Host != null && p.Host.Id == fin.Id );

                            doc.Delete(items.Select(p => p.Id).ToList());
                        });

                        // Each attached item gets its own transaction, and its position is
                        // converted to internal units before it is placed on fin.
                        foreach (var item in FamilySymbolEnt.GetAttacheds())
                        {
                            TransactionUtils.InvokeTransaction(doc, "生成附属构件", () =>
                            {
                                item.SymbolCreator.CreateInstance(fin, item.BeePCXYZ.XYZ.ConvertToInternalUnits(), item.InstanceParams);
                            });
                        }

                        // Only the edited instance is left selected; the null check covers uiApp
                        // alone.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(new List<ElementId>() { fi.Id });
                    }
                    return;
                }) == false)
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                    return;
                }
                
                // Reached only when the whole group succeeded.
                BeePCMessageBox.Show("应用成功");
                return;
            };

            RevitExternalEventUtils.Instance.RaiseEvent(action_raise, "未定义");
        }

        protected override void ApplyAttachedToFs(object obj)
        {
            Action<UIApplication> action_raise = delegate (UIApplication app)
            {
                if (TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-" + "应用到类型", () =>
                 {
                     FamilySymbol fs = obj as FamilySymbol;
                     if (fs != null)
                     {
                         //获取当前要操作的族类型的实例
                         var fins = (from p in new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance) where p.Symbol.Id == fs.Id select p).ToList();

                         //询问用户是否继续
                         if (BeePCMessageBox.ShowQuestion("将当前附属构件的设置应用到该类型下" + fins.Count() + "个实例，是否继续？") == DialogResult.No)
                         {
                             return;
                         }

                         //修改附属构件
                         foreach (var fi in fins)
                         {
                             if (fi != null)
                             {
                                 var fin = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => StairSelectionFilter.SubNames.Contains(p.Name));

                                 // Unlike the single-instance path, a failed deletion shows its
                                 // error and still goes on to create components for this instance.
                                 if (TransactionUtils.InvokeTransaction(doc, TransactionName + "-" + "应用到类型", () =>
                                 {
                                     var items = new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).Where(p => p.Host != null && p.Host.Id == fin.Id);

                                     doc.Delete(items.Select(p => p.Id).ToList());
                                 }) == false)
                                 {
                                     BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                                 }


                                 foreach (var item in FamilySymbolEnt.GetAttacheds())
                                 {
                                     // Each creation failure is reported on its own, and the loop
                                     // continues with the remaining items and instances.
                                     if (TransactionUtils.InvokeTransaction(doc, "生成附属构件", () =>
                                      {
                                          item.SymbolCreator.CreateInstance(fin, item.BeePCXYZ.XYZ.ConvertToInternalUnits(), item.InstanceParams);
                                      }) == false)
                                     {
                                         BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                                     }
                                 }
                             }
                         }

                         //选中被修改的实例
                         uiApp?.ActiveUIDocument.Selection.SetElementIds((from p in fins select p.Id).ToList());
                     }
                     return;
                 }) == false)
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
                return;
            };

            // The delegate is only queued here; the success or error message appears later, when
            // the event runs.
            RevitExternalEventUtils.Instance.RaiseEvent(action_raise, "未定义");
        }

        /// <summary>
        /// fs is not used; this always returns the first family entity, or null when FamilyEnts is
        /// empty.
        /// </summary>
        protected override StairFamilyEnt MatchingWithFamilySymbol(FamilySymbol fs)
        {
             return FamilyEnts.FirstOrDefault();
        }
    }
}

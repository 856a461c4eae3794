/*
 * Configures column placement with the column selection filter, config path, family names and
 * mode. Its constructor loads the first named family inside one transaction group, initialises the
 * family entries, loads the saved config and falls back to the first family entry. The two apply
 * operations are queued as external-event actions. Each one finds a column instance's subcomponent
 * whose name is in SubNames, deletes every family instance hosted on it, and then recreates the
 * current symbol's attached items there. Failures are reported from TransactionUtils.LastError.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 柱
    /// </summary>
    public class ColumnViewModel : BeePCDesignedViewModel_Sleeve_Hoist<ColumnFamilySymbolEnt, ColumnFamilyEnt, IBeePCHost_Column>
    {
        public override ISelectionFilter SelectionFilter
        {
            // A new filter object is created on every access.
            get { return new ColumnSelectionFilter(); }
        }
        public override string TransactionName
        {
            get { return "柱布置"; }
        }
        public override string ConfigPath
        {
            // The path is resolved from the folder of the running DLL, two levels up, then into
            // DomainData.
            get { return RelatePathManager.CurrentDllPath + "\\..\\..\\DomainData\\ColumnConfig.ini"; }
        }
        public override List<string> FamilyNames
        {
            // The constructor loads only the first of these names.
            get { return ColumnSelectionFilter.Names; }
        }
        public override FMode FMode
        {
            get { return FMode.Column; }
        }

        internal ColumnViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Column> uiPaint) : base(uiApp, window, uiPaint) 
        {
            // All setup runs in one transaction group, and a false result leads to the LastError
            // message below.
            bool res = TransactionUtils.InvokeTransactionGroup(doc, TransactionName, () =>
            {
                SetSleeveProductData(false);
                SetHoistProductData(false);

                // First() throws InvalidOperationException if the name list is empty.
                Family fc2 = FamilyLoadUtils.LoadFamilyFromLibrary_BeePCFamily(doc, FamilyNames.First(), true);
                FamilyEnts.Add(new ColumnFamilyEnt(doc, fc2, this));

                // The Init calls run in their own transaction nested inside the group.
                TransactionUtils.InvokeTransaction(doc, TransactionName, () =>
                {
                    foreach (var item in FamilyEnts)
                    {
                        item.Init();
                    }
                });

                // The config is loaded after Init. If it leaves no symbol selected, the first
                // family entry is chosen.
                LoadConfig();

                if (FamilySymbolEnt == null)
                {
                    FamilyEnt = FamilyEnts.First();
                }

            });

            if (res == false)
            {
                BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
            }
        }

        protected override void ApplyAttachedToFi(object obj)
        {
            // The body runs only when the external event fires, and it uses obj as captured at
            // call time.
            Action<UIApplication> action = (app) =>
            {
                bool res = TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-应用到实例", () =>
                {
                    var fi = obj as FamilyInstance;
                    if (fi != null)
                    {
                        //找到对应附属构件
                        FamilyInstance target = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).
                        FirstOrDefault(p => ColumnSelectionFilter.SubNames.Contains(p.Name));

                        //先删除旧的
                        TransactionUtils.InvokeTransaction(doc, "删除原有附属构件", () =>
                        {
                            //找到对应附属构件的子构件
                            var remove = new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).
                            Where(p => p.Host != null && p.Host.Id == target.Id);

                            doc.Delete(remove.Select(p => p.Id).ToList());
                        });

                        // Each attached item is created in its own transaction from the view
                        // model's current symbol. Its position goes through ConvertToInternalUnits
                        // first.
                        foreach (var item in FamilySymbolEnt.GetAttacheds())
                        {
                            TransactionUtils.InvokeTransaction(doc, "生成附属构件", () =>
                            {
                                item.SymbolCreator.CreateInstance(target, item.BeePCXYZ.XYZ.ConvertToInternalUnits(), item.InstanceParams);
                            });
                        }

                        // This uses the captured uiApp field rather than the app argument, and is
                        // skipped when the field is null.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(new List<ElementId>() { fi.Id });
                    }

                });
                if (res == false)
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
                else
                {
                    // Only this instance-level path shows a success message.
                    BeePCMessageBox.Show("应用成功");
                }
            };
            RevitExternalEventUtils.Instance.RaiseEvent(action, "未定义");
        }

        protected override void ApplyAttachedToFs(object obj)
        {
            Action<UIApplication> action = (app) =>
            {
                bool res = TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-应用到类型", () =>
                {
                    var fs = obj as FamilySymbol;
                    if (fs != null)
                    {
                        //找到对应族符号的族实例
                        var ens = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).
                            Where(p => p.Symbol.Id == fs.Id).ToList();

                        // The instances are collected once, before any edits. Answering No only
                        // leaves the lambda, and the empty group still goes through the result
                        // check.
                        if(BeePCMessageBox.ShowQuestion($"将当前附属构件的设置应用到该类型下{ens.Count()}个实例，是否继续？") == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }

                        // Each instance goes through the same delete-then-recreate steps as the
                        // single-instance path.
                        foreach (var fi in ens)
                        {
                            //找到对应附属构件
                            FamilyInstance target = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).
                            FirstOrDefault(p => ColumnSelectionFilter.SubNames.Contains(p.Name));

                            //先删除旧的
                            TransactionUtils.InvokeTransaction(doc, "删除原有附属构件", () =>
                            {
                                //找到对应附属构件的子构件
                                var remove = new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).
                                Where(p => p.Host != null && p.Host.Id == target.Id);

                                doc.Delete(remove.Select(p => p.Id).ToList());
                            });

                            // The attached items come from the view model's current
                            // FamilySymbolEnt, not from fs, so every instance receives the same
                            // set.
                            foreach (var item in FamilySymbolEnt.GetAttacheds())
                            {
                                TransactionUtils.InvokeTransaction(doc, "生成附属构件", () =>
                                {
                                    item.SymbolCreator.CreateInstance(target, item.BeePCXYZ.XYZ.ConvertToInternalUnits(), item.InstanceParams);
                                });
                            }
                        }

                        // ens still holds the instances collected before the edits, so every
                        // instance that was processed is selected.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(ens.Select(p => p.Id).ToList());
                    }
                });
                if (res == false)
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
            };
            RevitExternalEventUtils.Instance.RaiseEvent(action, "未定义");
        }

        protected override ColumnFamilyEnt MatchingWithFamilySymbol(FamilySymbol fs)
        {
            // Every family symbol maps to the current FamilyEnt, and fs is not examined.
            return FamilyEnt;
        }
    }
}

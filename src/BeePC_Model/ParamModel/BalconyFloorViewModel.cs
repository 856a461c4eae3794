/*
 * Drives balcony-slab layout from its window. The constructor loads the single balcony family,
 * builds three group entities over its types and initialises them in a transaction. It then calls
 * LoadConfig and falls back to the first group. The two apply commands pass an action to
 * RevitExternalEventUtils that places the attached parts from the current type entity onto the
 * balcony's nested host sub-component. One command does this for the selected instance, the other
 * for every instance of the current type.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BeePC_Model.ParamModel.Attached;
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
    /// 阳台板：一个族，族类型分为叠合板式、全预制板式、全预制梁式三组
    /// </summary>
    public class BalconyFloorViewModel : BeePCDesignedViewModel<BalconyFloorFamilySymbolEnt, BalconyFloorFamilyEnt, IBeePCHost_BalconyFloor>
    {
        public override string TransactionName => "阳台板布置";
        /// <summary>
        /// The configuration file is found relative to the running assembly, two folders up in
        /// DomainData.
        /// </summary>
        public override string ConfigPath => RelatePathManager.CurrentDllPath + "\\..\\..\\DomainData\\BalconyFloorConfig.ini";
        public override List<string> FamilyNames => BalconyFloorSelectionFilter.Names;
        public override ISelectionFilter SelectionFilter => new BalconyFloorSelectionFilter();

        internal BalconyFloorViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_BalconyFloor> uiPaint) : base(uiApp, window, uiPaint)
        {
            // The whole set-up runs in one transaction group; if it fails, the last recorded error
            // is shown instead.
            if (!TransactionUtils.InvokeTransactionGroup(doc, TransactionName, () =>
            {
                Family family = FamilyLoadUtils.LoadFamilyFromLibrary_BeePCFamily(doc, FamilyNames.First(), true);
                FamilyEnts.Add(new BalconyFloorFamilyEnt(doc, family, 1, 1));
                FamilyEnts.Add(new BalconyFloorFamilyEnt(doc, family, 1, 0));
                FamilyEnts.Add(new BalconyFloorFamilyEnt(doc, family, 2, 0));
                // Init runs inside its own transaction within the group, after all three entities
                // exist.
                TransactionUtils.InvokeTransaction(doc, "初始化", () =>
                {
                    foreach (BalconyFloorFamilyEnt familyEnt in FamilyEnts)
                    {
                        familyEnt.Init();
                    }
                });
                // Only when FamilySymbolEnt is still null after LoadConfig is the first group
                // chosen.
                LoadConfig();
                if (FamilySymbolEnt == null)
                {
                    FamilyEnt = FamilyEnts.First();
                }
            }))
            {
                BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
            }
        }

        protected override void ApplyAttachedToFi(object obj)
        {
            // The work is handed to RevitExternalEventUtils as an action that receives the
            // UIApplication; the window's command only raises it.
            Action<UIApplication> action = (app) =>
            {
                if (!TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-应用到实例", () =>
                {
                    BeePCComponentManager manager = obj as BeePCComponentManager;
                    BalconyFloorFamilySymbolEnt ent = FamilySymbolEnt;
                    FamilyInstance fi = SelectedFi;
                    // Nothing happens without both a current type entity and a selected instance.
                    if (ent != null && fi != null)
                    {
                        // Attached parts are hosted on the nested sub-component named in SubNames.
                        FamilyInstance host = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => BalconyFloorSelectionFilter.SubNames.Contains(p.Name));
                        manager.CreateAllInstances(host, ent.GetAttacheds(), ent);
                        UIPaint?.Paint(FamilySymbolEnt, FamilySymbolEnt.ShowMode);
                        // The balcony instance itself is selected again after its parts are
                        // placed.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(new List<ElementId>() { fi.Id });
                    }
                }))
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                    // On failure the success message is skipped.
                    return;
                }
                BeePCMessageBox.Show("应用成功");
            };
            RevitExternalEventUtils.Instance.RaiseEvent(action, "未定义");
        }

        protected override void ApplyAttachedToFs(object obj)
        {
            Action<UIApplication> action = (app) =>
            {
                if (!TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-应用到类型", () =>
                {
                    BeePCComponentManager manager = obj as BeePCComponentManager;
                    BalconyFloorFamilySymbolEnt ent = FamilySymbolEnt;
                    FamilySymbol fs = ent.Fs;
                    if (fs != null)
                    {
                        // Every instance of the type in the document is gathered, and ToList fixes
                        // the set so the count shown and the loop agree.
                        IEnumerable<FamilyInstance> fis = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).Where(p => p.Symbol.Id == fs.Id).ToList();
                        if (BeePCMessageBox.ShowQuestion("将当前附属构件的设置应用到该类型下" + fis.Count() + "个实例，是否继续？") == System.Windows.Forms.DialogResult.No)
                        {
                            // Answering No leaves the group without changes and without any
                            // message.
                            return;
                        }
                        foreach (FamilyInstance fi in fis)
                        {
                            // Each instance looks up its own nested host before the same attached
                            // list is applied.
                            FamilyInstance host = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => BalconyFloorSelectionFilter.SubNames.Contains(p.Name));
                            manager.CreateAllInstances(host, ent.GetAttacheds(), ent);
                        }
                        UIPaint?.Paint(FamilySymbolEnt, FamilySymbolEnt.ShowMode);
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(fis.Select(p => p.Id).ToList());
                    }
                }))
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
            };
            RevitExternalEventUtils.Instance.RaiseEvent(action, "未定义");
        }

        /// <summary>
        /// 按阳台类型和桁架排数找到族类型所属的一组
        /// </summary>
        protected override BalconyFloorFamilyEnt MatchingWithFamilySymbol(FamilySymbol fs)
        {
            // The first group whose IsMatching accepts the type wins, so the group order set in
            // the constructor decides when more than one matches.
            return FamilyEnts.FirstOrDefault(p => p.IsMatching(fs));
        }
    }
}

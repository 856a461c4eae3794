/*
 * Tracks the precast family instances of one Revit document and exposes tri-state rebar visibility
 * for each component kind and for the current selection, with changes reported through
 * property-change notifications. The constructor collects the matching instances and subscribes to
 * DocumentChanged and Idling. The change handler keeps the cached list in step with added, deleted
 * and modified elements, and the idling handler refreshes the selected ids. Setters update the
 * cached entries at once, then queue a transaction through an external event that writes
 * parameters and, for beams, hides or unhides the attached rebar family instances in views. Both
 * handlers unsubscribe once the document is no longer valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.CommonModel
{
    public class PCRebarVisibleModel : NotifyPropertyChangedClass
    {
        private UIApplication uiApp;
        private Document doc;
        /// <summary>
        /// Cached wrappers for the precast instances in doc; every visibility getter computes from
        /// this list, so it must follow document changes.
        /// </summary>
        private List<PCInstanceEnt> pcInstances = new List<PCInstanceEnt>();

        public bool? IsRebarVisible_Floor
        {
            get
            {
                return GetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Floor));
            }
            set
            {
                SetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Floor), value, $"板钢筋{((value == true) ? "显示" : "隐藏")}");
            }
        }

        public bool? IsRebarVisible_Beam
        {
            get
            {
                return GetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Beam));
            }
            set
            {
                SetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Beam), value, $"梁钢筋{((value == true) ? "显示" : "隐藏")}");
            }
        }

        public bool? IsRebarVisible_Stair
        {
            get
            {
                return GetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Stair));
            }
            set
            {
                SetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Stair), value, $"楼梯钢筋{((value == true) ? "显示" : "隐藏")}");
            }
        }

        public bool? IsRebarVisible_Column
        {
            get
            {
                return GetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Column));
            }
            set
            {
                SetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Column), value, $"柱钢筋{((value == true) ? "显示" : "隐藏")}");
            }
        }

        public bool? IsRebarVisible_Wall
        {
            get
            {
                return GetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Wall));
            }
            set
            {
                SetRebarVisible(pcInstances.Where(p => p.PCInstanceType == PCInstanceTypeENUM.Wall), value, $"墙钢筋{((value == true) ? "显示" : "隐藏")}");
            }
        }

        public bool? IsRebarVisible_Selection
        {
            get
            {
                return GetRebarVisible(pcInstances.Where(p => selectedIds.Contains(p.ElementId)));
            }
            set
            {
                SetRebarVisible(pcInstances.Where(p => selectedIds.Contains(p.ElementId)), value, $"选中项钢筋{((value == true) ? "显示" : "隐藏")}");

                OnPropertyChanged("IsRebarVisible_Floor");
                OnPropertyChanged("IsRebarVisible_Beam");
                OnPropertyChanged("IsRebarVisible_Stair");
            }
        }

        public bool IsEnable_RebarVisible_Selection
        {
            get
            {
                // True when at least one cached precast instance is currently selected.
                if (pcInstances.Where(p => selectedIds.Contains(p.ElementId)).Count() <= 0)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Refilled on each Idling callback from the active selection and read by the selection
        /// properties.
        /// </summary>
        private List<ElementId> selectedIds = new List<ElementId>();

        public PCRebarVisibleModel(UIApplication uiApp, Document doc)
        {
            this.uiApp = uiApp;
            this.doc = doc;

            // Snapshot of FamilyInstances whose family name is in PCSelectionFilter.Names; later
            // additions and removals arrive through Application_DocumentChanged.
            this.pcInstances = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).
                Where(p => PCSelectionFilter.Names.Contains(p.Symbol.FamilyName)).Select(p => new PCInstanceEnt(p)).ToList();

            // Both handlers stay attached until a callback finds doc invalid and calls Detach.
            uiApp.Application.DocumentChanged += Application_DocumentChanged;
            uiApp.Idling += UiApp_Idling;  
        }

        private void Application_DocumentChanged(object sender, DocumentChangedEventArgs e)
        {
            // A closed document makes doc invalid, so unsubscribe before touching it again.
            if (!doc.IsValidObject) { Detach(); return; }
            // DocumentChanged is raised for other documents too; events whose document version
            // GUID differs from doc's are ignored.
            if (!doc.GetDocumentVersion().VersionGUID.Equals(e.GetDocument().GetDocumentVersion().VersionGUID)) return;

            // New precast instances are wrapped, appended to the cache, and the property for their
            // kind is re-raised.
            if (e.GetAddedElementIds().Count != 0)
            {
                var eles = e.GetAddedElementIds().Select(p => doc.GetElement(p));
                foreach (var ele in eles)
                {
                    if (ele is FamilyInstance fi && PCSelectionFilter.Names.Contains(fi.Symbol.FamilyName))
                    {
                        var newPc = new PCInstanceEnt(fi);
                        pcInstances.Add(newPc);

                        switch (newPc.PCInstanceType)
                        {
                            case PCInstanceTypeENUM.Floor:
                                OnPropertyChanged("IsRebarVisible_Floor");
                                break;
                            case PCInstanceTypeENUM.Beam:
                                OnPropertyChanged("IsRebarVisible_Beam");
                                break;
                            case PCInstanceTypeENUM.Stair:
                                OnPropertyChanged("IsRebarVisible_Stair");
                                break;
                        }
                    }
                }
            }

            if (e.GetDeletedElementIds().Count != 0)
            {
                foreach (var id in e.GetDeletedElementIds())
                {
                    // Deleted elements can no longer be fetched, so they are matched against the
                    // cache by ElementId.
                    var pc = pcInstances.FirstOrDefault(p => p.ElementId == id);
                    if (pc != null)
                    {
                        pcInstances.Remove(pc);

                        switch (pc.PCInstanceType)
                        {
                            case PCInstanceTypeENUM.Floor:
                                OnPropertyChanged("IsRebarVisible_Floor");
                                break;
                            case PCInstanceTypeENUM.Beam:
                                OnPropertyChanged("IsRebarVisible_Beam");
                                break;
                            case PCInstanceTypeENUM.Stair:
                                OnPropertyChanged("IsRebarVisible_Stair");
                                break;
                        }
                    }
                }
            }

            if (e.GetModifiedElementIds().Count != 0)
            {
                // Transactions from SetRebarVisible carry a show or hide marker (for example
                // "板钢筋显示" contains "钢筋显示"), and their cached entries already hold the new state,
                // so only other edits trigger a reload.
                if (e.GetTransactionNames().FirstOrDefault(p => p.Contains("钢筋显示") || p.Contains("钢筋隐藏")) == null)
                {
                    foreach (var id in e.GetModifiedElementIds())
                    {
                        var pc = pcInstances.FirstOrDefault(p => p.ElementId == id);
                        if (pc != null)
                        {
                            // Re-reads parameters from the modified element so that outside edits
                            // reach the cached visibility.
                            pc.ReloadParams(doc.GetElement(id) as FamilyInstance);

                            switch (pc.PCInstanceType)
                            {
                                case PCInstanceTypeENUM.Floor:
                                    OnPropertyChanged("IsRebarVisible_Floor");
                                    break;
                                case PCInstanceTypeENUM.Beam:
                                    OnPropertyChanged("IsRebarVisible_Beam");
                                    break;
                                case PCInstanceTypeENUM.Stair:
                                    OnPropertyChanged("IsRebarVisible_Stair");
                                    break;
                            }
                        }
                    }
                }
            }
        }

        private void UiApp_Idling(object sender, IdlingEventArgs e)
        {
            if (!doc.IsValidObject) { Detach(); return; }
            // Without an active UI document there is no selection to read.
            if (uiApp.ActiveUIDocument == null) return;
            // The selection is only taken when the active document is the one this model tracks.
            if (!doc.GetDocumentVersion().VersionGUID.Equals(uiApp.ActiveUIDocument.Document.GetDocumentVersion().VersionGUID)) return;

            // Clear and refill so the list mirrors the current selection exactly rather than
            // accumulating ids.
            selectedIds.Clear();
            selectedIds.AddRange(uiApp.ActiveUIDocument.Selection.GetElementIds());

            // Raised on every idle tick so that bound selection controls stay current.
            OnPropertyChanged("IsEnable_RebarVisible_Selection");
            OnPropertyChanged("IsRebarVisible_Selection");
        }

        /// <summary>
        /// Removes both event handlers; called when doc is no longer valid.
        /// </summary>
        private void Detach()
        {
            uiApp.Application.DocumentChanged -= Application_DocumentChanged;
            uiApp.Idling -= UiApp_Idling;
        }

        /// <summary>
        /// Tri-state result: false when none are visible (an empty set also gives false), true when
        /// all are, and null when mixed. For example, 2 of 5 visible gives null.
        /// </summary>
        private bool? GetRebarVisible(IEnumerable<PCInstanceEnt> instances)
        {
            var v = instances.Count(p => p.IsRebarVisible);
            if (v == 0)
            {
                return false;
            }
            else if (v == instances.Count())
            {
                return true;
            }
            return null;
        }

        /// <summary>
        /// Updates cached flags immediately so that the getters reflect the change at once, then
        /// defers the document write to an action raised through RevitExternalEventUtils. value
        /// must be non-null whenever instances is non-empty, because value.Value is read for each
        /// entry.
        /// </summary>
        private void SetRebarVisible(IEnumerable<PCInstanceEnt> instances, bool? value, string transactionName)
        {
            foreach (var visible in instances)
            {
                visible.IsRebarVisible = value.Value;
            }

            // instances is a deferred query that is evaluated again when the action runs, so it
            // reflects the cache and selection at that time.
            var act = new Action<UIApplication>(app =>
            {
                // The transaction name carries the show or hide marker that makes
                // Application_DocumentChanged skip reloading these modifications.
                TransactionUtils.InvokeTransaction(doc, transactionName, () =>
                    {
                        foreach (var visible in instances)
                        {
                            // Writes the cached visibility state back to the element's parameters.
                            visible.SaveParams(doc);

                            //如果当前构件是梁 梁的箍筋和拉筋是按照桁架属性进行的赋值修改 因而需要特殊处理
                            if (visible.PCInstanceType == PCInstanceTypeENUM.Beam)
                            {
                                var fi = doc.GetElement(visible.ElementId) as FamilyInstance;

                                // Finds the beam sub-component whose name is in
                                // BeamSelectionFilter.SubNames; the attached rebar instances are
                                // hosted on it.
                                var hostesId = fi.GetSubComponentIds().FirstOrDefault(p => BeamSelectionFilter.SubNames.Contains(doc.GetElement(p).Name));

                                // Collects instances of the two attached rebar families hosted on
                                // that sub-component; these are shown or hidden per view instead
                                // of through parameters.
                                var fis = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).
                                    Where(p => p.Host != null && p.Host.Id == hostesId && (p.Symbol.FamilyName == "附属箍筋" || p.Symbol.FamilyName == "附属拉筋")).ToList();
                                if (fis.Count > 0)
                                {
                                    var views = new FilteredElementCollector(doc).OfClass(typeof(View)).Select(p => p as View).ToList();
                                    views.ForEach(view =>
                                    {
                                        // Only the first collected instance is tested with
                                        // CanBeHidden, and that result decides for all of them in
                                        // that view.
                                        if (fis.First().CanBeHidden(view))
                                        {
                                            if (visible.IsRebarVisible)
                                            {
                                                view.UnhideElements(fis.Select(p => p.Id).ToList());
                                            }
                                            else
                                            {
                                                view.HideElements(fis.Select(p => p.Id).ToList());
                                            }
                                        }
                                    });
                                }
                            }
                        }
                    }
                );
            }
            );

            RevitExternalEventUtils.Instance.RaiseEvent(act, "未定义");
        }
    }
}

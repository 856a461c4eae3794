/*
 * View model for placing exterior wall panels: it names the config file, families and selection
 * filter, builds the family entities, and applies attached-component settings to placed panels.
 * The constructor works inside one transaction group. It loads sleeve and hoist product data and
 * two library families, wraps the first family as the no-opening entity and the second twice as
 * the one- and two-opening entities, and initializes them in a nested transaction. It then loads
 * the ini config and falls back to the first entity. Both Apply methods queue their work through
 * an external event, so Revit runs the model change in its API context. Each one regenerates
 * openings in its own transaction and then creates attached components in the panel's nested
 * subcomponent.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BeePC_BaseModel;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace BeePC_Model.ParamModel
{
    public class ExteriorWallViewModel : BeePCDesignedViewModel_Sleeve_Hoist<ExteriorWallFamilySymbolEnt, ExteriorWallFamilyEnt, IBeePCHost_Wall>
    {

        /// <summary>
        /// Static, so every view model instance shares this one list of concrete strength labels.
        /// </summary>
        public static List<string> ConcreteStrengths { get; } = new List<string> { "同C20取值", "同C25取值", "同C30取值", "同C35取值", "同C40取值", "同C45取值", "同C50取值", "同C55取值", "同C60取值" };


        public override string ConfigPath
        {
            // Appends a relative segment to RelatePathManager.CurrentDllPath, so the ini is looked
            // up two directories above that path, under DomainData.
            get { return RelatePathManager.CurrentDllPath + "\\..\\..\\DomainData\\ExteriorWallConfig.ini"; }
        }

        public override List<String> FamilyNames
        {
            get
            {
                return ExteriorWallSelectionFilter.Names;
            }
        }

        public override ISelectionFilter SelectionFilter
        {
            // A new filter object is returned on every read.
            get { return new ExteriorWallSelectionFilter(); }
        }

        private bool _toolChecked = false;
        public bool ToolChecked
        {
            get { return _toolChecked; }
            set
            {
                _toolChecked = value;
                // Raises the change notification so bound controls pick up the new value.
                OnPropertyChanged("ToolChecked");
            }
        }

        public override string TransactionName
        {
            get
            {
                return "墙布置";
            }
        }

        // 构造函数
        public ExteriorWallViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Wall> uiPaint) : base(uiApp, window, uiPaint)
        {

            if (!doc.InvokeTransactionGroup(TransactionName, () =>
            {
                this.SetSleeveProductData(false);
                this.SetHoistProductData(false);
                // FamilyNames is indexed at 0 and 1, so the name list must hold at least two
                // entries. family2 backs both the one- and the two-opening entities, which split
                // its symbols by left opening width in Init.
                var family1 = doc.LoadFamilyFromLibrary_BeePCFamily(FamilyNames[0], true);
                var family2 = doc.LoadFamilyFromLibrary_BeePCFamily(FamilyNames[1], true);
                this.FamilyEnts.Add(new ExteriorWallFamilyEnt(doc, family1, "无洞口外墙板", this));
                this.FamilyEnts.Add(new ExteriorWallFamilyEnt(doc, family2, "一个洞口外墙板", this));
                this.FamilyEnts.Add(new ExteriorWallFamilyEnt(doc, family2, "两个洞口外墙板", this));
                // The entities are initialized in a transaction nested in the group, and only then
                // is LoadConfig called.
                doc.InvokeTransaction("初始化", () =>
                {
                    foreach (var ent in this.FamilyEnts)
                    {
                        ent.Init();
                    }
                });
                // 加载ini文件
                LoadConfig();
                // If no symbol is current after the config load, the no-opening entity, which was
                // added first, becomes the current family entity.
                if (this.FamilySymbolEnt == null)
                {
                    this.FamilyEnt = this.FamilyEnts.First();
                }
            }))
            {
                // A false result from the group is reported with TransactionUtils.LastError.
                BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
            }



        }



        protected override void ApplyAttachedToFi(object obj)
        {
            // ApplyAttachedToFi

            Action<UIApplication> ExAct = (UIApplication app) =>
            {
                if (!doc.InvokeTransactionGroup(this.TransactionName + "-应用到实例", () =>

                {
                    // obj is cast with as, so an argument that is not a manager reaches
                    // CreateAllInstances as null.
                    var manager = obj as BeePCComponentManager;
                    var ent = FamilySymbolEnt;

                    var fi = SelectedFi;
                    // Nothing is changed unless there is both a current symbol entity and a
                    // selected instance.
                    if (ent != null && fi != null)
                    {

                        //apply
                        if (!doc.InvokeTransaction(" 修改洞口", () =>
                        {
                            ent.FamilyInstanceEnt.Apply();

                        }))
                        {
                            BeePCMessageBox.Show("生成洞口失败");
                        }

                        // This runs even if the opening transaction failed. Components go into the
                        // first nested subcomponent whose name is in SubNames, and sub_fi is null
                        // when none matches.
                        var sub_fi = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p))
                    .OfType<FamilyInstance>().FirstOrDefault(p => ExteriorWallSelectionFilter.SubNames.Contains(p.Name));

                        BeePCComponentCreator.CreateAllInstances(manager, sub_fi, ent.GetAttacheds(), ent);

                        // After the components are created, the preview is repainted and the
                        // edited panel is selected again.
                        this.UIPaint?.Paint(this.FamilySymbolEnt, this.FamilySymbolEnt.ShowMode);

                        uiApp?.ActiveUIDocument.Selection.SetElementIds(new List<ElementId> { fi.Id });

                    }
                }))
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
                else
                {
                    BeePCMessageBox.Show("应用成功");
                }


            };

            // The action is only queued here; the transaction group runs later, when Revit raises
            // the external event, so this method returns before any model change.
            RevitExternalEventUtils.Instance.RaiseEvent(ExAct, "未定义");
        }

        protected override void ApplyAttachedToFs(object obj)
        {


            Action<UIApplication> ExAct = (UIApplication app) =>
            {
                // As in the single-instance path, a failure of the group is reported.
                if (!doc.InvokeTransactionGroup(this.TransactionName + "-应用到类型", () =>
                {
                    var manager = obj as BeePCComponentManager;
                    var ent = FamilySymbolEnt;

                    var fs = ent.Fs;

                    if (fs != null)
                    {
                        // 建筑上所有的该结构柱
                        var collector = (from p in new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance))
                                        select p as FamilyInstance into p where p.Symbol.Id == fs.Id select p).ToList();
                        if (BeePCMessageBox.ShowQuestion($"将当前附属构件的设置应用到该类型下{collector.Count()}个实例，是否继续？") == DialogResult.No)
                        {
                            return;
                        }

                        // The entity's bound instance is saved, and GetKeyValues is called once
                        // while it is still bound. Each collected instance is then bound to the
                        // same entity in turn.
                        var fi_current = ent.FamilyInstanceEnt.Fi;
                        ent.FamilyInstanceEnt.GetKeyValues();

                        foreach (var fi in collector)
                        {
                            if (!doc.InvokeTransaction(" 修改洞口", () =>
                            {
                                // Each instance gets its own transaction, so a failure on one
                                // shows a message and the loop goes on to the next.
                                ent.SetFamilyInstance(fi);

                                ent.FamilyInstanceEnt.Apply();

                            }))
                            {
                                BeePCMessageBox.Show("生成洞口失败");
                            }

                            var sub_fi = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p))
                    .OfType<FamilyInstance>().FirstOrDefault(p => ExteriorWallSelectionFilter.SubNames.Contains(p.Name));

                            BeePCComponentCreator.CreateAllInstances(manager, sub_fi, ent.GetAttacheds(), ent);
                        }


                        // Rebinds the entity to the instance it held before the loop, so later
                        // edits act on that instance again.
                        ent.SetFamilyInstance(fi_current);
                        this.UIPaint?.Paint(this.FamilySymbolEnt, this.FamilySymbolEnt.ShowMode);
                        // Every instance of the type ends up selected, not only the one that was
                        // edited.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(collector.Select(p => p.Id).ToList());
                    }


                }))
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }






            };

            // Queued like the single-instance action; the loop over all instances runs only when
            // the external event fires.
            RevitExternalEventUtils.Instance.RaiseEvent(ExAct, "未定义");
        }









        #region 方法





        /// <summary>
        /// Returns null for every symbol.
        /// </summary>
        protected override ExteriorWallFamilyEnt MatchingWithFamilySymbol(FamilySymbol fs)
        {
            return null;
        }

        #endregion


        #region 重写






        public override FMode FMode => FMode.外墙板;




        #endregion




    }








}

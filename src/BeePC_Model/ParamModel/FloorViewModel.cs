/*
 * Drives floor layout and floor attachments against a Revit document. The constructors load the
 * floor family from the library and wrap it in a FloorFamilyEnt. They initialise its symbols in
 * one transaction and call LoadConfig, all inside a transaction group whose failure is shown in a
 * message box. User commands (replacing a picked floor, applying adjustments or attached
 * components to one instance or to every instance of a type) pass their work as an action to
 * RevitExternalEventUtils, so it runs when the external event fires and then groups its own
 * transactions. CreateInstances_BySplit reuses or duplicates a symbol for each split result and
 * places rotated instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BeePC_Model.PCDataModel;
using BeePC_Model.CaltenoUIModel;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using Path = System.IO.Path;

namespace BeePC_Model.ParamModel
{
    public class FloorViewModel: BeePCDesignedViewModel<FloorFamilySymbolEnt, FloorFamilyEnt, IBeePCHost_Floor>
    {
        #region override
        /// <summary>
        /// The constructors load only the first name in this list, so its order decides which
        /// family is used.
        /// </summary>
        public override List<string> FamilyNames => FloorSelectionFilter.Names;

        public override string TransactionName
        {
            // Picks one of two fixed names by whether SelectedFi is set; the constructors and both
            // apply-attached methods prefix their transaction-group names with it, so those names
            // follow the current selection.
            get
            {
                if (SelectedFi != null)
                {
                    return "板附属构件";
                }
                else
                {
                    return "板布置";
                }
            }
        }

        /// <summary>
        /// Built by string concatenation from the folder of the running DLL, going two folders up
        /// and then into DomainData.
        /// </summary>
        public override string ConfigPath => RelatePathManager.CurrentDllPath + @"\..\..\DomainData\FloorConfig.ini";

        /// <summary>
        /// A new filter object is created on every read.
        /// </summary>
        public override ISelectionFilter SelectionFilter => new FloorSelectionFilter();

        #region 公共
        /// <summary>
        /// Builds the model inside a single transaction group; on failure the last error recorded
        /// by TransactionUtils is shown instead of thrown, so construction still completes.
        /// </summary>
        internal FloorViewModel(UIApplication uiApp,Window window, IUIPaint<IBeePCHost_Floor> uiPaint):base(uiApp, window,uiPaint)
        {
            if (!doc.InvokeTransactionGroup(TransactionName + "-初始化", () =>
            {
                // Only FamilyNames.First() is loaded, and First throws if the list is empty; the
                // second argument is passed as true.
                Family family = doc.LoadFamilyFromLibrary_BeePCFamily(FamilyNames.First(), true);
                FamilyEnts = new ObservableCollection<FloorFamilyEnt>();
                FamilyEnts.Add(new FloorFamilyEnt(doc, family));
                // Init runs in its own transaction nested in the group; because Init returns early
                // once IsInited is set, repeating this loop does not add symbols twice.
                doc.InvokeTransaction("初始化", () =>
                {
                    foreach (FloorFamilyEnt familyEnt in FamilyEnts)
                    {
                        familyEnt.Init();
                    }
                });
                LoadConfig();
                // If FamilySymbolEnt is still null after LoadConfig, the first family becomes
                // current; a symbol already chosen while loading the settings is kept.
                if (FamilySymbolEnt == null)
                {
                    FamilyEnt = FamilyEnts.First();
                }
            }))
            {
                BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
            }
        }

        /// <summary>
        /// Same setup as the UIApplication constructor but starting from a Document; the family
        /// load uses the doc parameter while the transactions use this.doc.
        /// </summary>
        public FloorViewModel(Autodesk.Revit.DB.Document doc, Window window, IUIPaint<IBeePCHost_Floor> uiPaint) : base(doc, window, uiPaint)
        {
            if (!this.doc.InvokeTransactionGroup(TransactionName + "-初始化", () =>
            {
                Family family = doc.LoadFamilyFromLibrary_BeePCFamily(FamilyNames.First(), true);
                FamilyEnts = new ObservableCollection<FloorFamilyEnt>();
                FamilyEnts.Add(new FloorFamilyEnt(doc, family));
                this.doc.InvokeTransaction("初始化", () =>
                {
                    foreach (FloorFamilyEnt familyEnt in FamilyEnts)
                    {
                        familyEnt.Init();
                    }
                });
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
        #endregion
        #region 操作命令
        #region Revit按钮
        DelegateCommand replaceFloorCmd;
        public DelegateCommand ReplaceFloorCmd
        {
            // Created lazily on first access and then reused.
            get { return replaceFloorCmd ?? (replaceFloorCmd = new DelegateCommand(ReplaceFloor)); }
        }
        /// <summary>
        /// 修改楼板类型
        /// </summary>
        /// <param name="obj"></param>
        public void ReplaceFloor(object obj)
        {
            // Works only when the current symbol wrapper holds a pick with an element id; the
            // deletion and placement run later, when the external event fires.
            FloorFamilySymbolEnt.PickInfo pickInfo = FamilySymbolEnt.CurrentPickInfo;
            if (pickInfo != null)
            {
                if (pickInfo.ElementId != null)
                {
                    RevitExternalEventUtils.Instance.RaiseEvent((uiapp) =>
                    {
                        // Level resolution: the picked floor's own level if the id is a Floor;
                        // otherwise the active view's level; otherwise the first Level the
                        // collector returns.
                        Level levelCurrent = null;
                        Floor floor = uiapp.ActiveUIDocument.Document.GetElement(pickInfo.ElementId) as Floor;
                        if (floor != null)
                        {
                            levelCurrent = doc.GetElement(floor.LevelId) as Level;
                        }
                        else
                        {
                            if (uiapp.ActiveUIDocument.ActiveGraphicalView.GenLevel != null)
                            {
                                levelCurrent = uiapp.ActiveUIDocument.ActiveGraphicalView.GenLevel;
                            }
                            else
                            {
                                levelCurrent = new FilteredElementCollector(doc).OfClass(typeof(Level)).FirstElement() as Level;
                            }
                        }
                        doc.InvokeTransactionGroup("预制板替换楼板", () =>
                        {
                            // If Judge_AskUserToCreateNew returns false the group ends before
                            // anything is deleted, but CurrentPickInfo is still cleared
                            // afterwards.
                            if (!Judge_AskUserToCreateNew())
                            {
                                return;
                            }
                            doc.InvokeTransaction("删除楼板", () =>
                            {
                                // With an InvalidElementId nothing is deleted and a new instance
                                // is still placed at the picked location.
                                if (pickInfo.ElementId != ElementId.InvalidElementId)
                                {
                                    uiapp.ActiveUIDocument.Document.Delete(pickInfo.ElementId);
                                }
                                // pickInfo.Location is absolute, so the level elevation is
                                // subtracted to give an offset from levelCurrent; for example a
                                // location at Z 10 on a level at elevation 10 places the instance
                                // at offset 0.
                                FamilyInstance familyInstance = doc.Create.NewFamilyInstance(pickInfo.Location + new XYZ(0, 0, -levelCurrent.Elevation), FamilySymbolEnt.Fs, levelCurrent, StructuralType.NonStructural);
                                // Rotates by pickInfo.Radian about a vertical axis through the
                                // pick location; the bound line is 10 units tall, and only its
                                // position and direction matter.
                                ElementTransformUtils.RotateElement(doc, familyInstance.Id, Autodesk.Revit.DB.Line.CreateBound(pickInfo.Location, pickInfo.Location + XYZ.BasisZ * 10), pickInfo.Radian);
                            });
                        });
                        // Clearing the pick means the same pick cannot be applied twice; a new
                        // pick is needed for another replacement.
                        FamilySymbolEnt.CurrentPickInfo = null;
                    });
                }
            }
        }
        #endregion

        #region 修改实例
        int isSelectPrompt;
        public int IsSelectPrompt
        {
            get { return isSelectPrompt; }
            // The value is stored locally, pushed onto the current symbol wrapper through
            // IsSelectPromptProperty, and then announced; FamilySymbolEnt must be non-null when
            // this is set.
            set
            {
                isSelectPrompt = value;
                FamilySymbolEnt.SetValue(FloorFamilySymbolEnt.IsSelectPromptProperty, value);
                OnPropertyChanged("IsSelectPrompt");
            }
        }
        DelegateCommand applyAdjustToFiCmd;
        public DelegateCommand ApplyAdjustToFiCmd
        {
            get { return applyAdjustToFiCmd ?? (applyAdjustToFiCmd = new DelegateCommand(ApplyAdjustToFi)); }
        }
        /// <summary>
        /// obj is expected to be a BeePCComponentManager. The steps are: apply the instance's
        /// adjustments, find the first sub-component whose name is in
        /// FloorSelectionFilter.SubNames, create the attached instances on it, call
        /// DelBanSerialName, then repaint and select the instance.
        /// </summary>
        protected override void ApplyAttachedToFi(object obj)
        {
            Action<UIApplication> action = (app) =>
            {
                if (!doc.InvokeTransactionGroup(TransactionName + "-应用到实例", () =>
                {
                    BeePCComponentManager attached = obj as BeePCComponentManager;
                    FloorFamilySymbolEnt fse = FamilySymbolEnt;
                    FamilyInstance fi = fse.FamilyInstanceEnt.Fi;
                    if (fse != null)
                    {
                        if (fi != null)
                        {
                            if (!TransactionUtils.InvokeTransaction(doc, " 修改洞口", () =>
                            {
                                fse.FamilyInstanceEnt.ApplyAdjust();
                            }))
                            {
                                // Rethrowing TransactionUtils.LastError stops the remaining steps
                                // once the adjustment transaction has failed.
                                throw TransactionUtils.LastError;
                            }
                            // source is null when no sub-component has a name in SubNames, and it
                            // is passed to CreateAllInstances as is.
                            FamilyInstance source = fi.GetSubComponentIds().Select((p) => ((Element)fi).Document.GetElement(p) as FamilyInstance).FirstOrDefault((p) => FloorSelectionFilter.SubNames.Contains(((Element)p).Name));
                            attached.CreateAllInstances(source, fse.GetAttacheds(), fse);
                            // The result of this transaction is not checked, so a failure here
                            // does not stop the repaint and selection that follow.
                            TransactionUtils.InvokeTransaction(doc, TransactionName + "-删除编号", () =>
                            {
                                BanCouductModel.DelBanSerialName(fi);
                            });
                            UIPaint?.Paint(FamilySymbolEnt, FamilySymbolEnt.ShowMode);
                            uiApp?.ActiveUIDocument.Selection.SetElementIds(new List<ElementId>() { fi.Id });
                        }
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
            // The action runs only when Revit raises the external event, so this method returns
            // before any model change.
            RevitExternalEventUtils.Instance.RaiseEvent(action);
        }

        /// <summary>
        /// 应用到同构件类型下的所有实例
        /// </summary>
        /// <param name="obj"></param>
        protected override void ApplyAttachedToFs(object obj)
        {
            Action<UIApplication> action = (app) =>
            {
                if (!doc.InvokeTransactionGroup(TransactionName + "-应用到类型", () =>
                {
                    BeePCComponentManager attached = obj as BeePCComponentManager;
                    FloorFamilySymbolEnt fse = FamilySymbolEnt;
                    FamilySymbol fs = fse.Fs;
                    if (fs != null)
                    {
                        // The query is collected once, so Count, the loop and the final selection
                        // all use the same instances.
                        IEnumerable<FamilyInstance> fis = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select((p) => p as FamilyInstance).Where((p) => p.Symbol.Id == fs.Id).ToList();
                        // Answering No ends the group body with no changes; the count shown is the
                        // number of instances of this exact symbol in the document.
                        if (BeePCMessageBox.ShowQuestion("将当前附属构件的设置应用到该类型下" + fis.Count() + "个实例，是否继续？") == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                        // The current instance and its parameter values are captured before the
                        // loop, because the loop points fse at each instance in turn; after the
                        // loop the wrapper is pointed back at the captured instance.
                        FamilyInstance currentFi = fse.FamilyInstanceEnt.Fi;
                        IEnumerable<KeyValuePair<string, object>> ps = fse.FamilyInstanceEnt.GetKeyValues();
                        foreach (var fi in fis)
                        {
                            // Each instance gets the captured values pasted and applied in its own
                            // transaction; any failure rethrows and stops the remaining instances.
                            if (!TransactionUtils.InvokeTransaction(doc, " 修改洞口", () =>
                            {
                                fse.SetFamilyInstance(fi);
                                fse.FamilyInstanceEnt.PasteValues(ps);
                                fse.FamilyInstanceEnt.ApplyAdjust();
                            }))
                            {
                                throw TransactionUtils.LastError;
                            }
                            // Attached components are recreated on each instance's first
                            // sub-component whose name is in SubNames, in the same way as for a
                            // single instance.
                            FamilyInstance target = fi.GetSubComponentIds().Select((p) => ((Element)fi).Document.GetElement(p) as FamilyInstance).FirstOrDefault((p) => FloorSelectionFilter.SubNames.Contains(((Element)p).Name));
                            attached.CreateAllInstances(target, fse.GetAttacheds(), fse);
                            TransactionUtils.InvokeTransaction(doc, TransactionName + "-删除编号", () =>
                            {
                                BanCouductModel.DelBanSerialName(fi);
                            });
                        }
                        fse.SetFamilyInstance(currentFi);
                        UIPaint?.Paint(FamilySymbolEnt, FamilySymbolEnt.ShowMode);
                        // Every instance that was processed is selected afterwards, not just the
                        // one that was current.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(fis.Select((p) => p.Id).ToList());
                    }
                }))
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
            };
            RevitExternalEventUtils.Instance.RaiseEvent(action);
        }

        /// <summary>
        /// 板附属调整的应用到当前构件
        /// </summary>
        /// <param name="obj"></param>
        protected void ApplyAdjustToFi(object obj)
        {
            Action<UIApplication> action = (app) =>
            {
                // The adjustment is applied through the wrapper passed as the command parameter;
                // the attached items recreated below come from the view model's FamilySymbolEnt.
                FloorFamilySymbolEnt ent = obj as FloorFamilySymbolEnt;
                if (!doc.InvokeTransactionGroup("板附加调整-应用到实例", () =>
                {
                    if (!TransactionUtils.InvokeTransaction(doc, "修改洞口", () =>
                    {
                        ent.FamilyInstanceEnt.ApplyAdjust();
                    }))
                    {
                        throw TransactionUtils.LastError;
                    }
                    FamilyInstance fi = ent.FamilyInstanceEnt.Fi;
                    // The host for the new adjustments is the first sub-component whose name is in
                    // FloorSelectionFilter.SubNames.
                    FamilyInstance target = fi.GetSubComponentIds().Select((p) => ((Element)fi).Document.GetElement(p) as FamilyInstance).FirstOrDefault((p) => FloorSelectionFilter.SubNames.Contains(((Element)p).Name));
                    TransactionUtils.InvokeTransaction(doc, "删除原有附属构件", () =>
                    {
                        // Only instances hosted on target whose family name is in
                        // FloorAdjustCreator.AdjustNames are removed; other instances hosted there
                        // stay.
                        IEnumerable<FamilyInstance> willDeleteFamilyInstances = new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance)).Select((p) => p as FamilyInstance).Where((p) => p.Host != null && p.Host.Id == target.Id).Where((p) => FloorAdjustCreator.AdjustNames.Contains(p.Symbol.FamilyName));
                        doc.Delete(willDeleteFamilyInstances.Select((p) => p.Id).ToList());
                    });
                    // Each attached item is created in its own transaction after its position is
                    // converted to internal units; a failed creation is not checked, so the
                    // remaining items are still created.
                    foreach (var attached in FamilySymbolEnt.GetAttacheds())
                    {
                        TransactionUtils.InvokeTransaction(doc, "板附加调整", () =>
                        {
                            attached.SymbolCreator.CreateInstance(target, attached.BeePCXYZ.XYZ.ConvertToInternalUnits(), attached.InstanceParams);
                        });
                    }
                    UIPaint?.Paint(FamilySymbolEnt, FamilySymbolEnt.ShowMode);
                }))
                {
                    // GetMessage puts the given prefix text together with the last error before it
                    // is shown.
                    BeePCMessageBox.Show(TransactionUtils.LastError.GetMessage("附属应用到实例失败"));
                }
            };
            RevitExternalEventUtils.Instance.RaiseEvent(action);
        }
        #endregion

        /// <summary>
        /// 创建实例
        /// </summary>
        /// <param name="transferEnts"></param>
        /// <param name="level"></param>
        public void CreateInstances_BySplit(List<FloorSplitTransferEnt> transferEnts, Level level)
        {
            // For each split result, reuses the first symbol whose values match; otherwise it
            // duplicates the family's first symbol. It then places one rotated instance for each
            // entry in InstanceInfos.
            doc.InvokeTransactionGroup("自动拆分", () =>
            {
                foreach (FloorSplitTransferEnt transferEnt in transferEnts)
                {
                    FloorFamilySymbolEnt matchingSymbol = null;
                    // Only the first family wrapper is searched for a matching symbol.
                    FloorFamilyEnt matchingFamily = FamilyEnts.First();
                    if (matchingFamily != null)
                    {
                        matchingSymbol = matchingFamily.FirstOrDefault((p) => p.IsSimilarTo_FamilySymbol(transferEnt.GetKeyValuePairs()));
                        if (matchingSymbol == null)
                        {
                            if (!TransactionUtils.InvokeTransaction(doc, "复制族类型", () =>
                            {
                                // The duplicate receives transferEnt's values, has them written to
                                // the symbol, gets defaults applied and has beePCChildEntTrussDic
                                // emptied. It is then added to the family, so later split results
                                // with the same values can match it instead of duplicating again.
                                FamilySymbol fs = matchingFamily[0].Fs.Duplicate("临时复制") as FamilySymbol;
                                matchingSymbol = matchingFamily.CreateSymbolEnt(fs);
                                matchingSymbol.PasteValues_FamilySymbol(transferEnt.GetKeyValuePairs());
                                matchingSymbol.IsRule_TrussDistanceH = transferEnt.IsRule_TrussDistanceH;
                                matchingSymbol.WriteParamValues_FamilySymbol();
                                matchingSymbol.SetDefaultValues_FamilySymbol();
                                matchingSymbol.beePCChildEntTrussDic.Clear();
                                matchingFamily.Add(matchingSymbol);
                            }))
                            {
                                // On failure the symbol is dropped, so no instances are placed for
                                // this split result and the loop continues with the next one.
                                matchingSymbol = null;
                                BeePCMessageBox.Show(TransactionUtils.LastError.GetMessage("创建族类型失败"));
                            }
                        }
                        if (matchingSymbol != null)
                        {
                            if (!TransactionUtils.InvokeTransaction(doc, "创建实例", () =>
                            {
                                foreach (Tuple<XYZ, double> instanceInfo in transferEnt.InstanceInfos)
                                {
                                    FamilyInstance familyInstance = null;
                                    // Without a level the point is used as given; with a level its
                                    // elevation is subtracted so the point becomes an offset, for
                                    // example Z 12 on a level at elevation 10 gives an offset of
                                    // 2.
                                    if (level == null)
                                    {
                                        familyInstance = doc.Create.NewFamilyInstance(instanceInfo.Item1, matchingSymbol.Fs, StructuralType.NonStructural);
                                    }
                                    else
                                    {
                                        familyInstance = doc.Create.NewFamilyInstance(instanceInfo.Item1 - new XYZ(0, 0, level.Elevation), matchingSymbol.Fs, level, StructuralType.NonStructural);
                                    }
                                    // Rotation is by Item2 radians about an unbounded vertical
                                    // axis through the original point, so the level offset does
                                    // not affect the pivot.
                                    Autodesk.Revit.DB.Line axis = Autodesk.Revit.DB.Line.CreateUnbound(instanceInfo.Item1, XYZ.BasisZ);
                                    ElementTransformUtils.RotateElement(familyInstance.Document, familyInstance.Id, axis, instanceInfo.Item2);
                                }
                            }))
                            {
                                matchingSymbol = null;
                                BeePCMessageBox.Show(TransactionUtils.LastError.GetMessage("创建实例失败"));
                            }
                        }
                    }
                }
            });
        }

        protected override FloorFamilyEnt MatchingWithFamilySymbol(FamilySymbol fs)
		{
            // Returns the first family wrapper whenever the symbol has a parameter with this name,
            // otherwise null; the parameter's value is not read.
            Parameter parameter = ((Element)fs).GetParameters("板类型").FirstOrDefault();
            return (parameter == null) ? null : FamilyEnts.FirstOrDefault();
        }
        #endregion

        #region 配置读写
        /// <summary>
        /// These static lists are shared by every view model; they are mutable List instances, so a
        /// change made through any reference is seen everywhere.
        /// </summary>
        public static List<double> TrussHeights { get; } = new List<double>()
        {
            70,80,90,100,110,120,130,140,
        };
        public static List<double> ShangXuanRebarDiameters { get; } = new List<double>()
        {
            8,10,
        };
        public static List<double> XiaXuanRebarDiameters { get; } = new List<double>()
        {
            8,
        };
        public static List<string> RebarLevels { get; } = new List<string>()
        {
            "HPB300","HRB335","HRB400"
        };
        public static List<double> FuRebarDiameters { get; } = new List<double>()
        {
            6
        };
        public static List<double> OtherRebarDiameters { get; } = new List<double>()
        {
            6,8,10
        };

        /// <summary>
        /// 双层前缀码
        /// </summary>
        public static Dictionary<string, string> DoubleFloorCodeDic { get; set; } = new Dictionary<string, string>()
        {
            {"8-200-8-200","11" },
            {"8-200-8-150","21" },
            {"8-200-10-200","31" },
            {"8-200-10-150","41" },
            {"8-150-8-150","22" },
            {"8-150-10-200","32" },
            {"8-150-10-150","42" },
            {"8-100-10-150","43" },
        };
        /// <summary>
        /// 单层前缀码
        /// </summary>
        public static Dictionary<string, string> SingleFloorCodeDic { get; set; } = new Dictionary<string, string>()
        {
            {"6-200-8-200","1" },
            {"6-200-8-150","2" },
            {"6-200-10-200","3" },
            {"6-200-10-150","4" }
        };

        /// <summary>
        /// A new FloorGlobalModel is built from this view model on every read, so separate reads do
        /// not share one object.
        /// </summary>
        public FloorGlobalModel GetFloorGlobalModel => new FloorGlobalModel(this);
        #endregion
        #endregion
    }
}

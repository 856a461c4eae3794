/*
 * Sets up a Revit beam placement tool: a view model that loads one beam family, plus a family
 * wrapper that sorts the family's types by their integer "梁类型" parameter. The constructor runs
 * inside one transaction group. It calls SetHoistProductData(false), loads the family and builds
 * two BeamFamilyEnt objects for codes 30003 and 30002. It then initialises each wrapper in an
 * inner transaction, loads the saved config and picks a default family. The two apply methods
 * replace the attached components on one instance's sub-component host, or on every instance of a
 * type, with the attachments of the current FamilySymbolEnt.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BeePC_BaseModel.Enum;
using BeePC_Model.ParamModel.Attached;
using BeePC_Model.ParamModel.Base;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// The overrides below supply the beam-specific mode, transaction name, config path, family
    /// names and selection filter to the generic base class.
    /// </summary>
    public class BeamViewModel : BeePCDesignedViewModel_Hoist<BeamFamilySymbolEnt, BeamFamilyEnt, IBeePCHost_Beam>
    {
        public override FMode FMode => FMode.梁;
        public override string TransactionName => "梁布置";
        /// <summary>
        /// Built by appending \..\..\DomainData\BeamConfig.ini to RelatePathManager.CurrentDllPath,
        /// so it resolves two levels above that path.
        /// </summary>
        public override string ConfigPath => RelatePathManager.CurrentDllPath + "\\..\\..\\DomainData\\BeamConfig.ini";
        public override List<string> FamilyNames => BeamSelectionFilter.Names;
        /// <summary>
        /// Each read of this property returns a new filter object.
        /// </summary>
        public override ISelectionFilter SelectionFilter => new BeamSelectionFilter();
        /// <summary>
        /// Fixed option lists are exposed as static properties, and each getter returns the same
        /// list instance, so a change to one is seen by every reader.
        /// </summary>
        public static List<string> BeamRebar_Bottom_OutTypes { get; } = new List<string>() { "直接出筋式", "末端一侧贴焊锚筋", "末端两侧贴焊锚筋", "末端带螺栓锚头", "末端带90度弯钩", "末端带135度弯钩" };
        public static List<int> BeamRebar_Bottom_RowCounts { get; } = new List<int>() { 1, 2, 3, 4 };
        public static List<int> BeamRebar_Lumbar_RowCounts { get; } = new List<int>() { 1, 2, 3, 4, 5 };
        public static List<string> BeamHooping_Encryption_Types { get; } = new List<string>() { "不加密", "左边加密", "右边加密", "两边加密" };
        public static List<string> BeamHooping_Branch_Types { get; } = new List<string>() { "封闭", "组合封闭", "焊接封闭" };

        public static List<string> ConcreteStrengths { get; } = new List<string>()
        {
            "同C20取值",
            "同C25取值",
            "同C30取值",
            "同C35取值",
            "同C40取值",
            "同C45取值",
            "同C50取值",
            "同C55取值",
            "同C60取值"
        };

        #region ...
        /// <summary>
        /// When InvokeTransactionGroup reports false, the error is only shown in a message box and
        /// construction still completes.
        /// </summary>
        internal BeamViewModel(UIApplication uiApp, Window window, IUIPaint<IBeePCHost_Beam> uiPaint) : base(uiApp, window, uiPaint)
        {
            var trans_Init = TransactionUtils.InvokeTransactionGroup(doc, TransactionName, () =>
            {
                SetHoistProductData(false);

                // Only the first name in FamilyNames is loaded. The same Family object backs both
                // wrappers, which differ only in the beam-type code they filter by: 30003 first,
                // then 30002.
                var family = doc.LoadFamilyFromLibrary_BeePCFamily(FamilyNames.First(), true);
                FamilyEnts.Add(new BeamFamilyEnt(doc, family, 30003, this));
                FamilyEnts.Add(new BeamFamilyEnt(doc, family, 30002, this));

                var trans1 = TransactionUtils.InvokeTransaction(doc, TransactionName, () =>
                {
                    foreach (var item in FamilyEnts)
                    {
                        item.Init();
                    }
                });

                // LoadConfig runs after every wrapper has been initialised. If FamilySymbolEnt is
                // still null afterwards, the first wrapper (code 30003) becomes the current
                // family.
                LoadConfig();

                if (FamilySymbolEnt == null)
                    FamilyEnt = FamilyEnts.First();
            });

            if (!trans_Init)
            {
                BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
            }
        }

        /// <summary>
        /// Replaces the attached components of one beam instance with those currently set on
        /// FamilySymbolEnt, then selects that instance.
        /// </summary>
        protected override void ApplyAttachedToFi(object obj)
        {
            Action<UIApplication> action = (app) =>
            {
                var trans = TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-应用到实例", () =>
                {
                    var fi = obj as FamilyInstance;
                    if (fi != null)
                    {
                        // Attachments are hosted on the first sub-component whose Name is in
                        // BeamSelectionFilter.SubNames, not on the picked instance itself.
                        var t_host = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => BeamSelectionFilter.SubNames.Contains(p.Name));

                        TransactionUtils.InvokeTransaction(doc, "删除原有附属构件", () =>
                        {
                            // Old attachments are the instances hosted by that sub-component whose
                            // family name is in AttachedNames, and other hosted elements are kept.
                            // The delete runs in its own transaction before any new part is
                            // created.
                            var remove_fis = new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).
                            Where(p => p.Host != null && p.Host.Id == t_host.Id).
                            Where(p => BeamAttachedCreator.AttachedNames.Contains(p.Symbol.FamilyName));

                            doc.Delete(remove_fis.Select(p => p.Id).ToList());
                        });

                        // Each attachment is created in its own transaction, and its stored
                        // position is converted to internal units before CreateInstance places it
                        // on the host.
                        foreach (var attach in FamilySymbolEnt.GetAttacheds())
                        {
                            TransactionUtils.InvokeTransaction(doc, "生成附属构件", () =>
                            {
                                attach.SymbolCreator.CreateInstance(t_host, attach.BeePCXYZ.XYZ.ConvertToInternalUnits(), attach.InstanceParams);
                            });
                        }
                    }

                    uiApp?.ActiveUIDocument.Selection.SetElementIds(new List<ElementId>() { fi.Id });
                });

                if (!trans)
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
                else
                {
                    BeePCMessageBox.Show("应用成功");
                }
            };

            // The queued action works on the class's doc and uiApp fields rather than on its app
            // argument.
            RevitExternalEventUtils.Instance.RaiseEvent(action, "未定义");
        }

        /// <summary>
        /// Does the same replacement as the instance version, but for every instance whose Symbol
        /// is the given type, after the user confirms the count. Answering No returns from the
        /// group lambda with no change and no message.
        /// </summary>
        protected override void ApplyAttachedToFs(object obj)
        {
            Action<UIApplication> action = (app) =>
            {
                var trans = TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-应用到类型", () =>
                {
                    var fs = obj as FamilySymbol;
                    if (fs != null)
                    {
                        // The instances are collected once into a list before any model change, so
                        // the prompt count, the loop and the final selection use the same beams.
                        var fis = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).Where(p => p.Symbol.Id == fs.Id).ToList();

                        if (BeePCMessageBox.ShowQuestion($"将当前附属构件的设置应用到该类型下{fis.Count()}个实例，是否继续？") == System.Windows.Forms.DialogResult.No)
                            return;

                        foreach (var fi in fis)
                        {
                            // Host lookup, delete and create repeat for each beam, so each beam's
                            // old attachments are removed before its new ones are placed, and a
                            // type with N instances runs N delete transactions.
                            var t_host = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => BeamSelectionFilter.SubNames.Contains(p.Name));

                            TransactionUtils.InvokeTransaction(doc, "删除原有附属构件", () =>
                            {
                                var remove_fis = new FilteredElementCollector(fi.Document).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).
                                Where(p => p.Host != null && p.Host.Id == t_host.Id).
                                Where(p => BeamAttachedCreator.AttachedNames.Contains(p.Symbol.FamilyName));

                                doc.Delete(remove_fis.Select(p => p.Id).ToList());
                            });

                            foreach (var attach in FamilySymbolEnt.GetAttacheds())
                            {
                                TransactionUtils.InvokeTransaction(doc, "生成附属构件", () =>
                                {
                                    attach.SymbolCreator.CreateInstance(t_host, attach.BeePCXYZ.XYZ.ConvertToInternalUnits(), attach.InstanceParams);
                                });
                            }
                        }

                        // All processed instances are selected at the end, and if the type had
                        // none, the selection becomes an empty list.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(fis.Select(p => p.Id).ToList());
                    }
                });

                if (!trans)
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
            };

            RevitExternalEventUtils.Instance.RaiseEvent(action, "未定义");
        }

        /// <summary>
        /// Maps a FamilySymbol to the wrapper whose BeamType equals the symbol's "梁类型" integer, so
        /// a value of 30002 picks the wrapper built second in the constructor. A missing parameter
        /// or an unmatched value gives null.
        /// </summary>
        protected override BeamFamilyEnt MatchingWithFamilySymbol(FamilySymbol fs)
        {
            // Only the first parameter with that name is used.
            var beamtype = fs.GetParameters("梁类型").FirstOrDefault() as Parameter;
            if (beamtype != null)
            {
                return FamilyEnts.FirstOrDefault(p => p.BeamType == beamtype.AsInteger());
            }
            return null;
        }
        #endregion
    }
    #region Revit实体类
    /// <summary>
    /// Wraps one Revit family and holds, as its own items, a BeamFamilySymbolEnt for each type
    /// whose "梁类型" parameter matches BeamType.
    /// </summary>
    public class BeamFamilyEnt : BeePCFamilyEnt<BeamFamilySymbolEnt>
    {
        public BeamViewModel BeamViewModel { get; private set; }
        public int BeamType { get; private set; }
        /// <summary>
        /// Each of 30002 and 30003 has its own display name, and any other code, including -1,
        /// falls back to the third string.
        /// </summary>
        public string BeamTypeName
        {
            get
            {
                switch (BeamType)
                {
                    case 30002:
                        return "次梁";
                    case 30003:
                        return "框架梁";
                }
                return "未知梁";
            }
        }
        public BeamFamilyEnt(Document doc, Family family, int beamType, BeamViewModel beamViewModel) : base(doc, family)
        {
            BeamType = beamType;
            BeamViewModel = beamViewModel;
        }

        /// <summary>
        /// IsInited is set only after the scan finishes, so repeat calls after a successful one
        /// return at once.
        /// </summary>
        public override void Init()
        {
            if (IsInited)
                return;

            if (Family != null)
            {
                // Each type of the family is read by its id, and types without a "梁类型" parameter
                // are skipped.
                foreach (FamilySymbol fs in Family.GetFamilySymbolIds().Select(p=>doc.GetElement(p)))
                {
                    var t_type = fs.GetParameters("梁类型").FirstOrDefault();
                    if (t_type != null)
                    {
                        // A BeamType of -1 accepts every type that has the parameter. Otherwise
                        // the value must match exactly, so a type with 30002 goes only into the
                        // wrapper built with 30002.
                        if ((t_type as Parameter).AsInteger() == BeamType || BeamType == -1)
                            Add(CreateSymbolEnt(fs));
                    }
                }
            }

            // The first matched type becomes the selection, and with no matches or a null Family,
            // SelectedEnt is null.
            SelectedEnt = this.FirstOrDefault();

            IsInited = true;
        }

        /// <summary>
        /// Called for each matched type, passing this wrapper to the new symbol object along with
        /// the type.
        /// </summary>
        public override BeamFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
        {
            return new BeamFamilySymbolEnt(fs, this);
        }
    }
    #endregion
}

/*
 * Drives wall layout for a Revit document: the constructor loads two wall families inside one
 * transaction group, builds four wall-type entries over them, initialises each entry, then loads
 * the saved configuration. Model-changing actions are queued through an external event, so they
 * run later in Revit's API context, each wrapped in its own transaction group that reports
 * TransactionUtils.LastError on failure. Each WallFamilyEnt keeps only the family symbols that
 * match its type name and the "墙身类型" integer parameter. Each WallFamilySymbolEnt is named as
 * prefix plus a "J" and two-digit suffix, read from the symbol name or allocated by comparing
 * parameter values with sibling symbols.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using BeePC_Model.ParamModel.Base;

using BeePC_BaseModel.Enum;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.ParamModel.Attached;

namespace BeePC_Model.ParamModel
{
    public class WallViewModel : BeePCDesignedViewModel_Sleeve_Hoist<WallFamilySymbolEnt, WallFamilyEnt, Interface.IBeePCHost_Wall>
    {
        /// <summary>
        /// Nine option strings, one per concrete grade from C20 to C60 in steps of 5.
        /// </summary>
        public static List<string> ConcreteStrengths { get; } = new List<string>() { "同C20取值", "同C25取值", "同C30取值", "同C35取值", "同C40取值", "同C45取值", "同C50取值", "同C55取值", "同C60取值" };

        public override string TransactionName => "墙布置";

        /// <summary>
        /// Goes up two folders from the running DLL's folder, then into DomainData.
        /// </summary>
        public override string ConfigPath => RelatePathManager.CurrentDllPath + @"\..\..\DomainData\WallConfig.ini";

        public override List<string> FamilyNames => WallSelectionFilter.Names;

        public override ISelectionFilter SelectionFilter => new WallSelectionFilter();

        public WallViewModel(UIApplication uiApp, Window window, Interface.IUIPaint<Interface.IBeePCHost_Wall> uiPaint) : base(uiApp, window, uiPaint)
        {
            // InvokeTransactionGroup returns false when the grouped work fails, and only then is
            // the last error shown.
            if (!TransactionUtils.InvokeTransactionGroup(doc, TransactionName, new Action(() =>
            {
                SetSleeveProductData(false);
                SetHoistProductData(false);
                // Indexes 0 and 1 require WallSelectionFilter.Names to hold at least two family
                // names.
                Family family_WUKOUCE = FamilyLoadUtils.LoadFamilyFromLibrary_BeePCFamily(doc, FamilyNames[0], true);
                Family family_FIXEDCHUIDUO = FamilyLoadUtils.LoadFamilyFromLibrary_BeePCFamily(doc, FamilyNames[1], true);
                FamilyEnts.Add(new WallFamilyEnt(doc, family_WUKOUCE, "无洞口内墙", this));
                FamilyEnts.Add(new WallFamilyEnt(doc, family_FIXEDCHUIDUO, "固定门垛内墙", this));
                // The second family object is shared by three entries; each entry's Init keeps a
                // different subset of its symbols, chosen by the "墙身类型" value.
                FamilyEnts.Add(new WallFamilyEnt(doc, family_FIXEDCHUIDUO, "中间洞口内墙", this));
                FamilyEnts.Add(new WallFamilyEnt(doc, family_FIXEDCHUIDUO, "刀把内墙", this));
                // Init runs in its own transaction nested in the group, and only after all four
                // entries exist.
                TransactionUtils.InvokeTransaction(doc, "初始化", new Action(() =>
                {
                    foreach (WallFamilyEnt ent in FamilyEnts)
                        ent.Init();
                }), null);
                // The configuration is loaded after every entry is initialised; if it leaves no
                // symbol selected, the first entry becomes the default.
                LoadConfig();
                if (FamilySymbolEnt == null)
                    FamilyEnt = FamilyEnts.First();
            })))
                BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
        }

        protected override void ApplyAttachedToFi(object obj)
        {
            // The work is wrapped in an action and raised as an external event rather than run
            // here, so it executes later in Revit's API context.
            Action<UIApplication> apply = new Action<UIApplication>((app) =>
            {
                if (!TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-应用到实例", new Action(() =>
                {
                    BeePCComponentManager manager = obj as BeePCComponentManager;
                    WallFamilySymbolEnt ent = FamilySymbolEnt;
                    FamilyInstance fi = SelectedFi as FamilyInstance;
                    if (ent != null && fi != null)
                    {
                        // The host is the first nested sub-component whose name is in
                        // WallSelectionFilter.SubNames, or null when none matches.
                        FamilyInstance host = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => WallSelectionFilter.SubNames.Contains(p.Name));
                        BeePCComponentCreator.CreateAllInstances(manager, host, ent.GetAttacheds(), ent);
                        UIPaint?.Paint(FamilySymbolEnt, FamilySymbolEnt.ShowMode);
                        // Reselects the instance that received the attached components.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(new List<ElementId>() { fi.Id });
                    }
                })))
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                    return;
                }
                // Reached whenever the group succeeds, including when no symbol or no instance was
                // selected and nothing was created.
                BeePCMessageBox.Show("应用成功");
            });
            RevitExternalEventUtils.Instance.RaiseEvent(apply, "未定义");
        }

        protected override void ApplyAttachedToFs(object obj)
        {
            Action<UIApplication> apply = new Action<UIApplication>((app) =>
            {
                if (!TransactionUtils.InvokeTransactionGroup(doc, TransactionName + "-应用到类型", new Action(() =>
                {
                    BeePCComponentManager manager = obj as BeePCComponentManager;
                    WallFamilySymbolEnt ent = FamilySymbolEnt;
                    // Every instance of the current symbol in the document receives the
                    // attached-component settings, after the user confirms the count.
                    FamilySymbol fs = ent.Fs;
                    if (fs != null)
                    {
                        // The instances are collected once into a list before any model change, so
                        // the prompt count, the loop and the final selection use the same walls.
                        IEnumerable<FamilyInstance> fis = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).Where(p => p.Symbol.Id == fs.Id).ToList();
                        if (BeePCMessageBox.ShowQuestion("将当前附属构件的设置应用到该类型下" + fis.Count() + "个实例，是否继续？") == System.Windows.Forms.DialogResult.No)
                            return;
                        foreach (FamilyInstance fi in fis)
                        {
                            FamilyInstance host = fi.GetSubComponentIds().Select(p => fi.Document.GetElement(p) as FamilyInstance).FirstOrDefault(p => WallSelectionFilter.SubNames.Contains(p.Name));
                            BeePCComponentCreator.CreateAllInstances(manager, host, ent.GetAttacheds(), ent);
                        }
                        UIPaint?.Paint(FamilySymbolEnt, FamilySymbolEnt.ShowMode);
                        // Selects every processed instance once the group's work is done.
                        uiApp?.ActiveUIDocument.Selection.SetElementIds(fis.Select(p => p.Id).ToList());
                    }
                })))
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
            });
            RevitExternalEventUtils.Instance.RaiseEvent(apply, "未定义");
        }

        protected override WallFamilyEnt MatchingWithFamilySymbol(FamilySymbol fs)
        {
            // Always returns null, so no wall family entry is matched from a given symbol.
            return null;
        }

        public override FMode FMode => FMode.Wall;
    }

    public class WallFamilyEnt : BeePCFamilyEnt<WallFamilySymbolEnt>
    {
        public WallFamilyEnt(Document doc, Family family, string wallTypeName, WallViewModel wallViewModel) : base(doc, family)
        {
            WallTypeName = wallTypeName;
            WallViewModel = wallViewModel;
        }

        public override WallFamilySymbolEnt CreateSymbolEnt(FamilySymbol fs)
        {
            // Entries whose type name contains "无洞口" produce the UnHole variant; all other entries
            // produce the Door variant.
            if (WallTypeName.Contains("无洞口"))
                return new WallFamilySymbolEnt_UnHole(fs, this);
            else
                return new WallFamilySymbolEnt_Door(fs, this);
        }

        public override void Init()
        {
            // Guards against repeated calls, since the constructor and later code may both
            // initialise an entry.
            if (IsInited)
                return;
            if (Family != null)
            {
                foreach (FamilySymbol fs in Family.GetFamilySymbolIds().Select(p => doc.GetElement(p)))
                {
                    if (WallTypeName.Contains("无洞口"))
                        Add(CreateSymbolEnt(fs));
                    else
                    {
                        // "墙身类型" value 1 maps to "中间洞口", 2 to 4 map to "固定门垛", and 5 or 6 map to
                        // "刀把"; for example, a symbol with value 3 goes only into the "固定门垛"
                        // entry. Symbols with other values are added to no entry.
                        Parameter param = fs.GetParameters("墙身类型").First();
                        if (param != null)
                        {
                            if (WallTypeName.Contains("中间洞口") && param.AsInteger() == 1)
                                Add(CreateSymbolEnt(fs));
                            else if (WallTypeName.Contains("固定门垛") && (param.AsInteger() == 2 || param.AsInteger() == 3 || param.AsInteger() == 4))
                                Add(CreateSymbolEnt(fs));
                            else if (WallTypeName.Contains("刀把") && (param.AsInteger() == 5 || param.AsInteger() == 6))
                                Add(CreateSymbolEnt(fs));
                        }
                    }

                }
            }
            // The first kept symbol becomes the selection, or null when the family had no matching
            // symbols.
            SelectedEnt = this.FirstOrDefault();
            IsInited = true;
        }

        public string WallTypeName { get; set; }

        public WallViewModel WallViewModel { get; private set; }
    }

    public abstract class WallFamilySymbolEnt : BeePCFamilySymbolEnt_Sleeve_Hoist<WallFamilyEnt>, Interface.IBeePCHost_Wall, Interface.IBeePCHost
    {
        public WallFamilySymbolEnt(FamilySymbol fs, WallFamilyEnt familyEnt) : base(fs, familyEnt) { }

        protected override void OnInit_FamilySymbol()
        {
            // Matches "J" followed by two digits anywhere in the symbol name, so a name containing
            // "J07" yields the suffix "J07"; otherwise a suffix is allocated from the sibling
            // symbols.
            Regex regex = new Regex(@"J\d\d");
            Match match = regex.Match(Fs.Name);
            if (match.Success)
                WallNameSuffix = match.Value;
            else
                LinkSetName();
        }

        #region 常规参数

        /// <summary>
        /// 名称 = WallNamePrefix + WallNameSuffix
        /// </summary>
        public abstract string WallNamePrefix { get; }

        public abstract double Weight { get; }

        private string wallNameSuffix = "";

        public string WallNameSuffix
        {
            get { return wallNameSuffix; }
            private set { wallNameSuffix = value; }
        }

        protected override string GetName()
        {
            return WallNamePrefix + WallNameSuffix;
        }

        /// <summary>
        /// Reuses the suffix of a sibling with the same prefix and the same parameter values.
        /// Otherwise it takes the lowest unused suffix among siblings with that prefix whose
        /// parameter values differ.
        /// </summary>
        protected void LinkSetName()
        {
            string prefix = this.WallNamePrefix;
            WallFamilySymbolEnt first = FamilyEnt.FirstOrDefault(p => p != this && p.WallNamePrefix == prefix && this.IsSameTo(p));
            if (first != null)
            {
                WallNameSuffix = first.WallNameSuffix;
            }
            else
            {
                // Sorting before Distinct still leaves a sorted list, because Distinct keeps
                // first-occurrence order.
                List<string> exists = FamilyEnt.Where(p => p != this && p.WallNamePrefix == prefix && !this.IsSameTo(p)).Select(p => p.WallNameSuffix).ToList();
                exists.Sort();
                exists = exists.Distinct().ToList();
                string newValue = "J01";
                for (int i = 0; i < 100; i++)
                {
                    string current = "J" + (i + 1).ToString("D2");
                    // Walks J01, J02 and so on against the sorted list and stops at the first gap
                    // or at its end. For example, ["J01","J02","J04"] gives J03 at i = 2,
                    // ["J01","J02"] gives J03 because i reaches the count, and an empty list gives
                    // J01.
                    if (i == exists.Count)
                    {
                        newValue = current;
                        break;
                    }
                    if (current != exists[i])
                    {
                        newValue = current;
                        break;
                    }
                }
                WallNameSuffix = newValue;
            }
            Name = null;
        }

        /// <summary>
        /// For each of the other entry's key-value pairs except "墙长L" and "层高H", the first property
        /// in this entry's dictionary with the same Revit parameter name decides. Two nulls or
        /// Equals count as equal, and any other difference returns false. Keys this entry lacks are
        /// ignored.
        /// </summary>
        public bool IsSameTo(WallFamilySymbolEnt ent)
        {
            foreach (KeyValuePair<string, object> pair in ent.GetKeyValues())
            {
                if (pair.Key == "墙长L" || pair.Key == "层高H")
                    continue;
                foreach (KeyValuePair<RevitParamProperty, RevitParamValue> pair2 in base.propertyValueDic)
                {
                    if (pair2.Key.RevitParamName == pair.Key)
                    {
                        // Equals compares boxed values, so values of different runtime types, such
                        // as int 1 and double 1.0, count as different.
                        if (pair2.Value.Value == null && pair.Value == null)
                            break;
                        else if (pair2.Value.Value != null && pair2.Value.Value.Equals(pair.Value))
                            break;
                        else
                            return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region 附属构件配置参数

        public virtual ElementId Sling_ElementId { get; set; }

        public virtual ElementId Nut_ElementId { get; set; }

        public abstract int Hoist_Type { get; set; }

        public virtual string GetHoistInfo()
        {
            return "";
        }

        public abstract Interface.IBeePCChild_Hoist_RingSetting GetHoist_RingSetting();

        public abstract List<string> AseismaticLevels { get; }

        public abstract string AseismaticLevel { get; set; }

        #endregion
    }
}

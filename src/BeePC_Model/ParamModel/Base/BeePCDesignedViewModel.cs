/*
 * Generic base view model for a Revit component design window: it holds the family entities,
 * tracks the current family and type, and keeps the preview drawing in step with them. The
 * FamilySymbolEnt setter is the hub. It asks whether to save or restore unsaved edits on the
 * outgoing type, moves the ParamChanged subscription to the new type, syncs the current family and
 * its SelectedEnt, and repaints. Writes to Revit run in named transactions, and the values written
 * become the new defaults only after a write succeeds. Derived classes supply the config path,
 * selection filter, transaction name, family matching and the attached-component commands.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BeePC_BaseModel.Enum;
using BeePC_Model.CaltenoUIModel;
using BeePC_Model.ParamModel.Interface;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace BeePC_Model.ParamModel.Base
{
    /// <summary>
    /// 构件设计界面的ViewModel基类：
    /// 一种构件的族实体集合、当前族类型、窗口与预览绘制，以及保存、应用附属构件的命令
    /// </summary>
    /// <typeparam name="FamilySymbolT">族类型实体</typeparam>
    /// <typeparam name="FamilyT">族实体</typeparam>
    /// <typeparam name="IHostT">绘制用的主体接口</typeparam>
    public abstract class BeePCDesignedViewModel<FamilySymbolT, FamilyT, IHostT> : NotifyPropertyChangedClass, IBeePCViewModel
        where FamilySymbolT : BeePCFamilySymbolEnt<FamilyT>
        where FamilyT : BeePCFamilyEnt<FamilySymbolT>
        where IHostT : class, IBeePCHost
    {
        #region 构件相关
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public abstract string ConfigPath { get; }

        /// <summary>
        /// 选择构件时的过滤器
        /// </summary>
        public abstract ISelectionFilter SelectionFilter { get; }

        /// <summary>
        /// 事务名称
        /// </summary>
        public abstract string TransactionName { get; }

        /// <summary>
        /// 族名称
        /// </summary>
        public abstract List<string> FamilyNames { get; }

        /// <summary>
        /// 附属构件应用到实例
        /// </summary>
        protected abstract void ApplyAttachedToFi(object obj);

        /// <summary>
        /// 附属构件应用到同类型的所有实例
        /// </summary>
        protected abstract void ApplyAttachedToFs(object obj);

        /// <summary>
        /// 族类型实体集合里没有的族类型，找出它所属的族实体
        /// </summary>
        protected abstract FamilyT MatchingWithFamilySymbol(FamilySymbol fs);
        #endregion

        #region 公共
        /// <summary>
        /// Revit程序，只给出文档时为null
        /// </summary>
        protected UIApplication uiApp;
        /// <summary>
        /// 项目文件
        /// </summary>
        protected Document doc;

        /// <summary>
        /// 设计窗口
        /// </summary>
        public Window Window { get; set; }

        /// <summary>
        /// 预览绘制
        /// </summary>
        public IUIPaint<IHostT> UIPaint { get; set; }

        /// <summary>
        /// 族实体集合
        /// </summary>
        public ObservableCollection<FamilyT> FamilyEnts { get; set; } = new ObservableCollection<FamilyT>();

        /// <summary>
        /// Backing field. The FamilySymbolEnt setter writes it directly rather than through
        /// FamilyEnt, because the FamilyEnt setter would set the current type back to the family's
        /// previously selected one.
        /// </summary>
        private FamilyT familyEnt;
        /// <summary>
        /// 当前族实体，切换时显示它选中的族类型
        /// </summary>
        public FamilyT FamilyEnt
        {
            get { return familyEnt; }
            set
            {
                familyEnt = value;
                OnPropertyChanged("FamilyEnt");
                // Switching family hands over to the FamilySymbolEnt setter, which runs the save
                // prompt for the old type. A null family, or a family with nothing selected,
                // leaves no current type. The FamilyEnt notification is raised before that prompt.
                FamilySymbolEnt = value?.SelectedEnt;
            }
        }

        private FamilySymbolT familySymbolEnt;
        /// <summary>
        /// 当前族类型。切换前，原类型改了参数未保存时询问是否保存
        /// </summary>
        public FamilySymbolT FamilySymbolEnt
        {
            get { return familySymbolEnt; }
            set
            {
                // Assigning the same type again returns here, so there is no prompt, no repaint
                // and no second event subscription.
                if (familySymbolEnt == value)
                {
                    return;
                }
                // The prompt runs while the outgoing type is still current. If the user saves, the
                // write is queued as an external event, so it may finish after the switch below.
                AskToSaveChanges(familySymbolEnt, JudgeIsChnagedTypeENUM.Change);
                if (familySymbolEnt != null)
                {
                    // Unsubscribing stops edits to a type that is no longer shown from repainting
                    // the preview.
                    familySymbolEnt.ParamChanged -= FamilySymbolEnt_ParamChanged;
                }
                familySymbolEnt = value;
                if (value != null)
                {
                    value.ParamChanged += FamilySymbolEnt_ParamChanged;
                    // The symbol's own family becomes the current one, so the two lists in the
                    // window stay in step.
                    if (familyEnt != value.FamilyEnt)
                    {
                        familyEnt = value.FamilyEnt;
                        OnPropertyChanged("FamilyEnt");
                    }
                    // Recording the choice in the family means that selecting this family again
                    // through FamilyEnt returns to this type.
                    familyEnt.SelectedEnt = value;
                    // Because of the as cast, a type that does not implement IHostT is painted as
                    // null.
                    UIPaint?.Paint(value as IHostT, value.ShowMode);
                }
                // The notification is raised even when the new value is null.
                OnPropertyChanged("FamilySymbolEnt");
            }
        }

        /// <summary>
        /// 当前族类型参数修改后需要刷新时重绘预览
        /// </summary>
        private void FamilySymbolEnt_ParamChanged(ParamChangedEventArgs e)
        {
            // Events with IsToRefresh false leave the preview as it is.
            if (e.IsToRefresh)
            {
                UIPaint?.Paint(FamilySymbolEnt as IHostT, FamilySymbolEnt.ShowMode);
            }
        }

        private FamilyInstance selectedFi;
        /// <summary>
        /// 选中的构件实例
        /// </summary>
        public FamilyInstance SelectedFi
        {
            get { return selectedFi; }
            set
            {
                selectedFi = value;
                OnPropertyChanged("SelectedFi");
            }
        }

        /// <summary>
        /// The document comes from the active UI document, so this constructor needs an open active
        /// document.
        /// </summary>
        public BeePCDesignedViewModel(UIApplication uiApp, Window window, IUIPaint<IHostT> uiPaint)
        {
            this.uiApp = uiApp;
            this.doc = uiApp.ActiveUIDocument.Document;
            Window = window;
            UIPaint = uiPaint;
            // The external event can only be created inside the command's API context.
            _ = RevitExternalEventUtils.Instance;
        }

        /// <summary>
        /// This constructor leaves uiApp null, so nothing derived may rely on it when only a
        /// document is given.
        /// </summary>
        public BeePCDesignedViewModel(Document doc, Window window, IUIPaint<IHostT> uiPaint)
        {
            this.doc = doc;
            Window = window;
            UIPaint = uiPaint;
            _ = RevitExternalEventUtils.Instance;
        }
        #endregion

        #region 配置
        /// <summary>
        /// 读取配置文件（“键=值”的行），选中 FamilySymbol 记下的族类型；
        /// 没有配置文件或找不到该类型时不选中
        /// </summary>
        protected void LoadConfig()
        {
            // Without a config file nothing is selected and the current type stays as it was.
            if (!File.Exists(ConfigPath))
            {
                return;
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(ConfigPath, Encoding.UTF8))
            {
                // Section headers and comment lines carry no value.
                if (line.StartsWith("[") || line.StartsWith(";"))
                {
                    continue;
                }
                int index = line.IndexOf('=');
                // Lines without '=' or starting with '=' are skipped, and a repeated key keeps its
                // last value. For example, " FamilySymbol = T1 " gives key "FamilySymbol" and
                // value "T1".
                if (index > 0)
                {
                    values[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
            string name;
            if (values.TryGetValue("FamilySymbol", out name))
            {
                // Matching is by type name across all families in collection order, so when two
                // families share a type name the first one wins.
                FamilySymbolT symbolEnt = FamilyEnts.SelectMany(p => p).FirstOrDefault(p => p.Fs.Name == name);
                if (symbolEnt != null)
                {
                    // Assigning through the setter means the save prompt, the event subscription
                    // and the repaint all apply.
                    FamilySymbolEnt = symbolEnt;
                }
            }
        }
        #endregion

        #region IBeePCViewModel
        /// <summary>
        /// 绑定窗口与绘制
        /// </summary>
        public void SetShowingInfos(Window window, IUIPaint uiPaint)
        {
            Window = window;
            UIPaint = uiPaint as IUIPaint<IHostT>;
        }

        /// <summary>
        /// 切换到指定族类型；集合中还没有的族类型（如在Revit中新建的）加入它所属的族实体
        /// </summary>
        public void SetFamilySymbol(FamilySymbol fs)
        {
            // Unlike LoadConfig, this matches by element id, so renamed types are still found.
            FamilySymbolT symbolEnt = FamilyEnts.SelectMany(p => p).FirstOrDefault(p => p.Fs.Id == fs.Id);
            if (symbolEnt == null)
            {
                FamilyT matchingFamilyEnt = MatchingWithFamilySymbol(fs);
                // A type whose family is not managed here is ignored, and the current type stays
                // unchanged.
                if (matchingFamilyEnt == null)
                {
                    return;
                }
                // Building the entity may rename the type (name mark), so it needs a transaction.
                if (!TransactionUtils.InvokeTransaction(doc, TransactionName + "-加载族类型", () =>
                {
                    symbolEnt = matchingFamilyEnt.CreateSymbolEnt(fs);
                }))
                {
                    // When the transaction fails nothing is added and the current type is kept.
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                    return;
                }
                // The entity is added to its family only after the transaction has succeeded.
                matchingFamilyEnt.Add(symbolEnt);
            }
            FamilySymbolEnt = symbolEnt;
        }

        /// <summary>
        /// 移除已在Revit中删除的族类型与实例
        /// </summary>
        public void RemoveNonValidObject()
        {
            foreach (FamilyT ent in FamilyEnts)
            {
                // ToList collects the deleted types before any are removed, so the family is not
                // modified while it is being enumerated.
                foreach (FamilySymbolT symbolEnt in ent.Where(p => !p.Fs.IsValidObject).ToList())
                {
                    ent.Remove(symbolEnt);
                }
                if (ent.SelectedEnt != null && !ent.Contains(ent.SelectedEnt))
                {
                    // A remembered type that was removed falls back to the first remaining type,
                    // or to null when the family is now empty.
                    ent.SelectedEnt = ent.FirstOrDefault();
                }
            }
            if (SelectedFi != null && !SelectedFi.IsValidObject)
            {
                SelectedFi = null;
            }
            if (familySymbolEnt != null && !familySymbolEnt.Fs.IsValidObject)
            {
                // The deleted type cannot be asked about or saved, so it is dropped without the
                // change check, and the family shows its first remaining type.
                familySymbolEnt.ParamChanged -= FamilySymbolEnt_ParamChanged;
                familySymbolEnt = null;
                // Reassigning the current family runs its setter, which sets the current type to
                // the family's fallback SelectedEnt. The field is already null, so the save prompt
                // receives null and returns. With no current family the type stays null.
                FamilyEnt = familyEnt;
            }
        }

        /// <summary>
        /// 撤销当前族类型的上一次修改
        /// </summary>
        public void RevokeHistory()
        {
            // With no current type there is nothing to undo.
            if (FamilySymbolEnt == null)
            {
                return;
            }
            FamilySymbolEnt.RevokeHistory_FamilySymbol();
            // The preview is repainted after the undo, whatever refresh flag the undone edit
            // carried.
            UIPaint?.Paint(FamilySymbolEnt as IHostT, FamilySymbolEnt.ShowMode);
        }

        /// <summary>
        /// 关闭窗口：未保存的修改询问是否保存，再解除窗口与绘制
        /// </summary>
        public void RemoveWindow()
        {
            // The prompt runs before the window and paint are released, using the Close mode of
            // the change check.
            AskToSaveChanges(FamilySymbolEnt, JudgeIsChnagedTypeENUM.Close);
            Window = null;
            UIPaint = null;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 使用当前族类型前的判断：参数未修改时直接使用；
        /// 修改了则询问是否以修改后的参数新建族类型，是则新建并切换到新类型（原类型及其实例不变），否则不使用
        /// </summary>
        protected bool Judge_AskUserToCreateNew()
        {
            // The type is captured in a local because FamilySymbolEnt is switched to the new type
            // at the end. A true result means the caller may use the current type, either
            // unchanged or newly created.
            FamilySymbolT ent = FamilySymbolEnt;
            bool isChanged;
            try
            {
                // Apply also checks settings the type needs before use (such as the sleeve
                // choice) and throws with the list of what is missing.
                isChanged = ent.JudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM.Apply);
            }
            catch (Exception ex)
            {
                BeePCMessageBox.Show(ex.Message);
                // A failed Apply check shows its message, and the type is not used.
                return false;
            }
            if (!isChanged)
            {
                return true;
            }
            if (BeePCMessageBox.ShowQuestion("族类型“" + ent.Fs.Name + "”的参数已修改：\r\n" + string.Join("\r\n", ent.GetChangedParams()) + "\r\n是否以修改后的参数新建族类型？") == System.Windows.Forms.DialogResult.No)
            {
                return false;
            }
            // The edited values are read into a list before the transaction, because the original
            // type is restored to its defaults afterwards.
            IEnumerable<KeyValuePair<string, object>> pairs = ent.GetKeyValues_FamilySymbol().ToList();
            FamilySymbolT newEnt = null;
            // Same steps as a new type from a split: duplicate, paste the edited values, write.
            if (!TransactionUtils.InvokeTransaction(doc, TransactionName + "-新建族类型", () =>
            {
                // Order matters here: values are pasted before they are written, and defaults are
                // set after writing, so the new type starts out unchanged.
                FamilySymbol fs = ent.Fs.Duplicate("临时复制") as FamilySymbol;
                newEnt = ent.FamilyEnt.CreateSymbolEnt(fs);
                newEnt.PasteValues_FamilySymbol(pairs);
                newEnt.WriteParamValues_FamilySymbol();
                newEnt.SetDefaultValues_FamilySymbol();
            }, new BeePCCopyFailuresPreprocessor()))
            {
                // On failure the original type keeps its edits and is not used.
                BeePCMessageBox.Show(TransactionUtils.LastError.GetMessage("新建族类型失败"));
                return false;
            }
            // The original type keeps its saved values, so switching away asks nothing.
            ent.RestoreToDefaultValues_FamilySymbol();
            ent.FamilyEnt.Add(newEnt);
            // The original has already been restored, so the setter's prompt finds no change. The
            // new type becomes current and is repainted.
            FamilySymbolEnt = newEnt;
            return true;
        }

        /// <summary>
        /// 族类型改了参数未保存时询问是否保存：是则写入Revit，否则还原
        /// </summary>
        private void AskToSaveChanges(FamilySymbolT ent, JudgeIsChnagedTypeENUM judgeIsChnagedType)
        {
            // A null type or a type with no changes needs no prompt.
            if (ent == null || !ent.JudgeIsChnaged_FamilySymbol(judgeIsChnagedType))
            {
                return;
            }
            if (BeePCMessageBox.ShowQuestion("族类型“" + ent.Fs.Name + "”的参数已修改：\r\n" + string.Join("\r\n", ent.GetChangedParams()) + "\r\n是否保存？") == System.Windows.Forms.DialogResult.Yes)
            {
                // Saving is queued as an external event, so the caller carries on, for example
                // switching type, before the write has run.
                SaveFamilySymbol(ent);
            }
            else
            {
                // Answering no discards the edits by restoring the type's saved default values.
                ent.RestoreToDefaultValues_FamilySymbol();
            }
        }

        /// <summary>
        /// 族类型参数写入Revit，成功后作为新的默认值
        /// </summary>
        private void SaveFamilySymbol(FamilySymbolT ent)
        {
            // The window runs outside the Revit API context, so the write goes through an
            // external event.
            RevitExternalEventUtils.Instance.RaiseEvent((app) =>
            {
                // Setting the defaults only after a successful write means that a failed save
                // still shows as changed at the next check.
                if (TransactionUtils.InvokeTransaction(doc, TransactionName + "-保存", () => ent.WriteParamValues_FamilySymbol(), new BeePCCopyFailuresPreprocessor()))
                {
                    ent.SetDefaultValues_FamilySymbol();
                }
                else
                {
                    BeePCMessageBox.Show(TransactionUtils.LastError.ToString());
                }
            }, TransactionName + "-保存");
        }
        #endregion

        #region 操作命令
        DelegateCommand saveCmd;
        /// <summary>
        /// 保存当前族类型
        /// </summary>
        public DelegateCommand SaveCmd
        {
            // The command is created on first access and then reused. The other two commands
            // follow the same pattern.
            get { return saveCmd ?? (saveCmd = new DelegateCommand(Save)); }
        }
        /// <summary>
        /// 保存当前族类型
        /// </summary>
        protected void Save(object obj)
        {
            // With no current type the save command does nothing.
            if (FamilySymbolEnt != null)
            {
                SaveFamilySymbol(FamilySymbolEnt);
            }
        }

        DelegateCommand applyAttachedToFiCmd;
        /// <summary>
        /// 附属构件应用到实例
        /// </summary>
        public DelegateCommand ApplyAttachedToFiCmd
        {
            // Runs the derived class's implementation, with the command parameter passed through
            // as obj.
            get { return applyAttachedToFiCmd ?? (applyAttachedToFiCmd = new DelegateCommand(ApplyAttachedToFi)); }
        }

        DelegateCommand applyAttachedToFsCmd;
        /// <summary>
        /// 附属构件应用到类型
        /// </summary>
        public DelegateCommand ApplyAttachedToFsCmd
        {
            get { return applyAttachedToFsCmd ?? (applyAttachedToFsCmd = new DelegateCommand(ApplyAttachedToFs)); }
        }
        #endregion
    }
}

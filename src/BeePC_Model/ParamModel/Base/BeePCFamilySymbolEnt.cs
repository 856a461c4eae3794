/*
 * Wraps a Revit family type (FamilySymbol) as an editable parameter entity. The constructor loads
 * the type's parameters, fixes a unique type name from a base name plus a stored letter suffix
 * (NameMark), attaches the change handlers, and sets the two watermark parameters from the current
 * login account read by reflection. Its public methods each run the base-class step and then a
 * matching protected On… hook, so derived types only fill in the hooks. Parameter edits that pass
 * through PC_ParamChanged or WantToModify recompute the name, push an undo record and raise
 * OnParamChanged. Subclasses add sleeve or hoist adjustment, and some also hold an instance entity
 * built from a FamilyInstance.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;
using BeePC_ResourceLibrary;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using BeePC_Model.ParamModel.Interface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Windows.Media.Media3D;

namespace BeePC_Model.ParamModel.Base
{
    //族类型参数实体
    public abstract class BeePCFamilySymbolEnt<T> : BaseElementParamEnt, IBeePCFamilySymbolEnt, IBeePCHost where T : class, IBeePCFamilyEnt
    {
        public abstract BeePCHostModeEnum BeePCHostMode { get; }
        public abstract BeePCCube Cube { get; }

        #region 临时修改
        /// <summary>
        /// A plain list: the same object can be added twice, and RemoveAttached removes only its
        /// first occurrence.
        /// </summary>
        private List<IBeePCChild_Attached> attacheds = new List<IBeePCChild_Attached>();
        public IEnumerable<IBeePCChild_Attached> GetAttacheds() => attacheds;
        public void AddAttached(IBeePCChild_Attached attached) => attacheds.Add(attached);
        public void RemoveAttached(IBeePCChild_Attached attached) => attacheds.Remove(attached);
        public void ClearAttached() => attacheds.Clear();
        #endregion
        //族类型共用参数

        public T FamilyEnt { get; set; }//主体族类型
        public ElementId Id { get; private set; }//族类型的id
        public FamilySymbol Fs { get; private set; }//族类型

        #region 展示模式
        /// <summary>
        /// No equality check in the setter, so assigning the current value still raises
        /// OnParamChanged and then PropertyChanged.
        /// </summary>
        private int showMode = 1;
        public int ShowMode
        {
            get { return showMode; }
            set
            {
                showMode = value;
                OnParamChanged();
                OnPropertyChanged("ShowMode");
            }
        }
        #endregion

        #region 全称
        /// <summary>
        /// 获取名称
        /// </summary>
        /// <returns></returns>
        protected abstract string GetName();

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return GetName(); }
            // The assigned value is ignored; assigning anything, including null, only rechecks the
            // current GetName() plus nameMark against the other types of the same family. On a
            // clash it picks the next free suffix, so this setter is used as a name refresh.
            set
            {
                var fullNames = Fs.Family.GetFamilySymbolIds().Select(p => Fs.Document.GetElement(p) as FamilySymbol).Where(p => p.Id != Fs.Id).Select(p => p.Name).ToList();
                if (IsFullNameExist(fullNames, this.Name, nameMark))
                {
                    nameMark = GetNextNameMark(fullNames, this.Name);
                    OnPropertyChanged(nameof(NameMark));
                }
                OnPropertyChanged("Name");
            }
        }

        private string nameMark = "";
        public string NameMark
        {
            get { return nameMark; }
            set
            {
                // Sibling names exclude this symbol's own Id, so its current Revit name never
                // counts as a clash. A suffix that would clash is silently rejected and no change
                // notification is raised.
                var fullNames = Fs.Family.GetFamilySymbolIds().Select(p => Fs.Document.GetElement(p) as FamilySymbol).Where(p => p.Id != Fs.Id).Select(p => p.Name).ToList();
                if (IsFullNameExist(fullNames, this.Name, value))
                    return;

                nameMark = value;
                OnPropertyChanged("NameMark");
            }
        }
        /// <summary>
        /// Called from the constructor after the parameters are loaded, because GetName() depends
        /// on them. It reads the suffix stored in the symbol's schema, picks and stores a new one
        /// on a clash, and renames the symbol when the trimmed full name differs. Both writes
        /// change the document, which Revit allows only inside an open transaction.
        /// </summary>
        private void Init_FullName()
        {
            var fullNames = Fs.Family.GetFamilySymbolIds().Select(p => Fs.Document.GetElement(p) as FamilySymbol).Where(p => p.Id != Fs.Id).Select(p => p.Name).ToList();

            var oldName = this.GetName();
            var oldNameMark = this.GetNameMark();

            //如果名称相同的就追加编号
            if (IsFullNameExist(fullNames, oldName, oldNameMark))
            {
                oldNameMark = GetNextNameMark(fullNames, this.Name);
                this.SaveNameMark(oldNameMark);
            }
            this.nameMark = oldNameMark;
            if (((Element)Fs).Name != (oldName + this.nameMark).Trim())
                ((Element)Fs).Name = (oldName + this.nameMark).Trim();
        }

        /// <summary>
        /// Compares the suffix stored in the schema (null counts as "") with the one held in
        /// memory; used by JudgeIsChnaged_FamilySymbol.
        /// </summary>
        protected bool JudgeIsChanged_FullName()
        {
            string nameMark = new SchemaEntityOpr(Fs).GetParm("NameMark");
            nameMark = nameMark == null ? "" : nameMark;
            if (nameMark != NameMark)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断完整名称是否已经存在
        /// </summary>
        /// <param name="fullNames"></param>
        /// <param name="name"></param>
        /// <param name="nameMark"></param>
        /// <returns></returns>
        bool IsFullNameExist(List<string> fullNames, string name, string nameMark)
            => fullNames.Contains((name + nameMark).Trim());

        /// <summary>
        /// Suffixes count a..z as 0..25, aa..zz as 26..51, and so on, giving the value letterIndex
        /// + 26 * (length - 1). The result is one past the largest value found. With siblings {"A",
        /// "Aa", "Ab"} and name "A", the values are 0 and 1, so the result is "c". With "Az" alone,
        /// 25 + 1 = 26 gives "aa". An exact "A" alone gives "a", and no name starting with "A"
        /// gives "".
        /// </summary>
        private string GetNextNameMark(List<string> fullNames, string name)
        {
            if (fullNames.Where(p => p.StartsWith(name)).Count() == 0)
                return "";

            var maxValue = -1;
            foreach (var fullName in fullNames.Where(p => p.StartsWith(name)))
            {
                if (fullName == name)  //如果名称完全相同，那么maxValue等于0
                    continue;

                var currentMark = fullName.Replace(name, "");  //如果名称不完全相同，那么就是n个相同的英文字母，例如aaa
                var currentChar = currentMark.First();  //英文字母
                // Skips names whose remainder is not a run of one repeated lowercase letter, such
                // as "ab" or "B2", so they do not affect the numbering.
                if (currentChar < 'a' || currentChar > 'z' || new string(currentChar, currentMark.Count()) != currentMark)  //判断名称是否正确，举例‘aaa’这样的名称才是正确的
                    continue;

                var currentValue = Convert.ToInt32(currentChar - 'a') + 26 * ((currentMark.Count() - 1));
                maxValue = currentValue > maxValue ? currentValue : maxValue;  //用当前值检索最大值
            }
            maxValue++;
            var charValue = maxValue / 26;  //26是'a'到'z'的字母数量

            return new string(Convert.ToChar(maxValue % 26 + 'a'), charValue + 1);
        }

        /// <summary>
        /// 获取名称标记
        /// </summary>
        /// <returns></returns>
        string GetNameMark()
        {
            var nameMark = new SchemaEntityOpr(Fs).GetParm("NameMark");
            return nameMark == null ? "" : nameMark;
        }

        /// <summary>
        /// 保存名称标记
        /// </summary>
        /// <param name="nameMark"></param>
        void SaveNameMark(string nameMark)
        {
            // The mark is kept in the symbol's schema entity under "NameMark" and read back by
            // GetNameMark and JudgeIsChanged_FullName.
            var schemaOpr = new SchemaEntityOpr(((Element)Fs));
            schemaOpr.SetParm("NameMark", nameMark);
            schemaOpr.SaveTo((Element)Fs);
        }
        #endregion

        #region 关联图元
        /// <summary>
        /// 族实例列表
        /// </summary>
        public List<ElementId> Fis { get; private set; }
        /// <summary>
        /// Fis is collected once in the constructor and is not refreshed here. The setter ignores
        /// its value and only raises the change notification.
        /// </summary>
        public string Fis_Count
        {
            get { return Fis.Count().ToString(); }
            set { OnPropertyChanged("Fis_Count"); }
        }
        #endregion

        #region 贯通历史记录
        /// <summary>
        /// A stack of undo records: SaveHistory_FamilySymbol pushes only non-empty records, and
        /// RevokeHistory_FamilySymbol pastes and pops the last one.
        /// </summary>
        protected List<List<KeyValuePair<string, object>>> historyPairs_FamilySymbols = new List<List<KeyValuePair<string, object>>>();
        #endregion

        /// <summary>
        /// The order matters: parameters first, then the name (which is built from them), then the
        /// handlers are attached. The abstract and virtual hooks called here run before any derived
        /// constructor body.
        /// </summary>
        public BeePCFamilySymbolEnt(FamilySymbol fs, T familyEnt) : base(fs)
        {
            FamilyEnt = familyEnt;

            Fs = fs;
            Id = fs.Id;
            // Scans every FamilyInstance in the document and keeps the Ids of those that use this
            // symbol.
            Fis = new FilteredElementCollector(fs.Document).OfClass(typeof(FamilyInstance)).Select(p => p as FamilyInstance).Where(p => p.Symbol.Id == Fs.Id).Select(p => p.Id).ToList();

            //加载参数
            Init_FamilySymbol();
            Init_FullName();
            AdjustToRule_AfterInit();

            // Each watermark parameter is used only if the symbol has it. Each is passed to
            // RevitExpand.SetVisibility with false, and the null-conditional Set calls at the end
            // skip a missing one.
            var show = Fs.GetParameters("水印可见性").FirstOrDefault();
            if (show != null)
            {
                BeePC_ResourceLibrary.RevitLibrary.RevitExpand.SetVisibility(show, false);
            }
            var showT = Fs.GetParameters("水印类型").FirstOrDefault();
            if (showT != null)
            {
                BeePC_ResourceLibrary.RevitLibrary.RevitExpand.SetVisibility(showT, false);
            }
            // Both values start at 1. If the account lookup throws, a message is shown and the
            // values already reached are written.
            int visible = 1;
            int type = 1;
            try
            {
                string dllPath = Path.Combine(RelatePathManager.CurrentDllPath, "BeePC_WebInteractive.dll");
                var asm = Assembly.LoadFrom(dllPath);
                var clsType = asm.GetType("BeePC_WebInteractive.Login.LoginExternalCmd");
                // Reads the static AccountInfo field of a type in BeePC_WebInteractive.dll, loaded
                // from the same folder as this assembly. A null value, meaning no account object,
                // leaves visibility at 1.
                var fieldInfo = clsType.GetField("AccountInfo", BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField);
                var obj = fieldInfo.GetValue(null);
                if (obj == null)
                {
                    visible = 1;
                }
                else
                {
                    int type_ = (int)obj.GetType().GetProperty("AccountTypeId").GetValue(obj);
                    visible = type_ == 1 ? 1 : 0;

                    // Account type 1 always gives visible 1 and type 1. Any other account type
                    // depends on the family's category and on that account's permissions.
                    if (type_ == 1)
                    {
                        visible = 1;
                        type = 1;
                    }
                    else
                    {
                        string kind = "";
                        // The category key is chosen by the first selection-filter name list that
                        // contains the family name. If none matches, it stays "" and takes the
                        // else branch below unless the dictionary holds that key.
                        if (FloorSelectionFilter.Names.Contains(Fs.FamilyName))
                        {
                            kind = "板";
                        }
                        else if (BeamSelectionFilter.Names.Contains(Fs.FamilyName))
                        {
                            kind = "梁";
                        }
                        else if (ColumnSelectionFilter.Names.Contains(Fs.FamilyName))
                        {
                            kind = "柱";
                        }
                        else if (BalconyFloorSelectionFilter.Names.Contains(Fs.FamilyName))
                        {
                            kind = "阳台版";
                        }
                        else if (StairSelectionFilter.Names.Contains(Fs.FamilyName))
                        {
                            kind = "楼梯";
                        }
                        else if (WallSelectionFilter.Names.Contains(Fs.FamilyName))
                        {
                            kind = "内墙";
                        }
                        else if (ExteriorWallSelectionFilter.Names.Contains(Fs.FamilyName))
                        {
                            kind = "外墙";
                        }

                        var deepenAuthorityDic = obj.GetType().GetProperty("DeepenAuthorityDic").GetValue(obj) as Dictionary<string, bool>;
                        // With permission for this category, the type comes from
                        // HasSpecialWatermark, and visibility is 1 only when that type is greater
                        // than 1. For example, 2 gives visible 1 and type 2, while 1 gives visible
                        // 0.
                        if (deepenAuthorityDic.ContainsKey(kind) && deepenAuthorityDic[kind])
                        {
                            type = (int)obj.GetType().GetProperty("HasSpecialWatermark").GetValue(obj);
                            if (type > 1)
                            {
                                visible = 1;
                            }
                            else
                            {
                                visible = 0;
                            }
                        }
                        else
                        {
                            visible = 1;
                            type = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BeePCMessageBox.Show("检测水印问题时报错" + ex.ToString());
            }

            show?.Set(visible);
            // The type parameter is written only when the watermark is visible.
            if (visible == 1)
                showT?.Set(type);

        }

        /// <summary>
        /// 初始化图元类型
        /// </summary>
        public void Init_FamilySymbol()
        {
            // Clearing both history lists and then taking the loaded values as defaults makes the
            // freshly read state the baseline for change checks and undo.
            OnInit_FamilySymbol();
            historyPairs.Clear();
            this.historyPairs_FamilySymbols.Clear();  //记录族类型历史记录的键值对
            SetDefaultValues_FamilySymbol();  //将实例参数的默认值设置为参数的值
        }
        protected abstract void OnInit_FamilySymbol();

        /// <summary>
        /// 在初始化之后，调整族类型参数约束，往往是将为了避免触发而被移除的方法添加回来
        /// </summary>
        public void AdjustToRule_AfterInit()
        {
            // Removing the handlers before adding them keeps them attached once even if this runs
            // again, and keeps the hook's own edits from firing them.
            ParamChanging -= PC_ParamChanging;
            ParamChanged -= PC_ParamChanged;
            OnAdjustToRule_AfterInit();
            ParamChanging += PC_ParamChanging;
            ParamChanged += PC_ParamChanged;
        }
        protected virtual void OnAdjustToRule_AfterInit() { }

        /// <summary>
        /// 手动重新加载元素参数初始值
        /// </summary>
        public void ReloadPropertyDefaultValues_FamilySymbol(Element element)
        {
            ReloadPropertyDefaultValues(element);
            OnReloadPropertyDefaultValues_FamilySymbol(element);
            // Raised after the hook, so listeners see the fully reloaded values.
            OnParamChanged();
        }
        protected virtual void OnReloadPropertyDefaultValues_FamilySymbol(Element element) { }

        /// <summary>
        /// 写入单类型参数
        /// </summary>
        public void WriteParamValues_FamilySymbol()
        {
            WriteParamValues(Fs);
            OnWriteParamValues_FamilySymbol();

            //名称
            Fs.Name = string.IsNullOrEmpty(NameMark) ? Name : Name + NameMark;
            SaveNameMark(nameMark);

            Fs.Activate();
        }
        protected virtual void OnWriteParamValues_FamilySymbol() { }

        /// <summary>
        /// 判断族类型的属性是否被修改了
        /// </summary>
        /// <returns></returns>
        public bool JudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType)
        {
            // Checks run in order and stop at the first change found: the hook, then the name
            // suffix, then the base parameters.
            if (OnJudgeIsChnaged_FamilySymbol(judgeIsChnagedType))
                return true;
            if (JudgeIsChanged_FullName())
                return true;
            if (JudgeIsChanged())
                return true;
            return false;
        }

        protected virtual bool OnJudgeIsChnaged_FamilySymbol(JudgeIsChnagedTypeENUM judgeIsChnagedType) => false;

        /// <summary>
        /// 设置默认数值，调用SetDefaultValues方法的修改默认值功能
        /// </summary>
        public void SetDefaultValues_FamilySymbol()
        {
            SetDefaultValues();
            OnSetDefaultValues_FamilySymbol();
        }

        protected virtual void OnSetDefaultValues_FamilySymbol() { }

        /// <summary>
        /// 恢复到初始的数值，调用RestoreToDefaultValues方法的恢复参数功能
        /// </summary>
        public void RestoreToDefaultValues_FamilySymbol()
        {
            RestoreToDefaultValues();
            OnRestoreToDefaultValues_FamilySymbol();

            // Goes through the NameMark setter, so a stored suffix that now clashes with a sibling
            // name is not applied.
            this.NameMark = GetNameMark();
            OnPropertyChanged("Name");
            OnPropertyChanged("NameMark");
        }
        protected virtual void OnRestoreToDefaultValues_FamilySymbol() { }

        /// <summary>
        /// 粘贴族类型对象的属性
        /// </summary>
        /// <param name="ent"></param>
        public void CopyFS_FamilySymbol(IBeePCFamilySymbolEnt ent)
        {
            // The hook runs before the values are pasted, and the pairs come from the source
            // entity's GetKeyValues_FamilySymbol.
            OnCopyFS_FamilySymbol(ent);
            PasteValues_FamilySymbol(ent.GetKeyValues_FamilySymbol());
        }
        protected virtual void OnCopyFS_FamilySymbol(IBeePCFamilySymbolEnt ent) { }

        /// <summary>
        /// 获取键值对（记录什么属性需要粘贴）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<string, object>> GetKeyValues_FamilySymbol()
        {
            var pairs = GetKeyValues().ToList();
            pairs.AddRange(OnGetValues_FamilySymbol());
            return pairs;
        }
        protected virtual IEnumerable<KeyValuePair<string, object>> OnGetValues_FamilySymbol() => new List<KeyValuePair<string, object>>();

        /// <summary>
        /// 获取所有参数属性，用于显示在小窗口上
        /// </summary>
        public Dictionary<RevitParamProperty, RevitParamValue> GetKeyValueDic_FamilySymbol()
        {
            var dic = GetKeyValueDic();
            foreach (var pair in OnGetKeyValueDic_FamilySymbol())
            {
                // Dictionary.Add throws on a duplicate key, so hook entries must not repeat keys
                // from GetKeyValueDic.
                dic.Add(pair.Key, pair.Value);
            }
            return dic;
        }
        protected virtual Dictionary<RevitParamProperty, RevitParamValue> OnGetKeyValueDic_FamilySymbol() => new Dictionary<RevitParamProperty, RevitParamValue>();

        /// <summary>
        /// 粘贴属性
        /// </summary>
        /// <param name="pairs"></param>
        public void PasteValues_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            PasteValues(pairs);
            OnPasteValues_FamilySymbol(pairs);
            //更新名称
            Name = null;  //传入null值，确保能刷新出名称
            NameMark = GetNextNameMark(Fs.Family.GetFamilySymbolIds().Select(p => Fs.Document.GetElement(p) as FamilySymbol).Where(p => p.Id != Fs.Id).Select(p => p.Name).ToList(), Name);
        }
        protected virtual void OnPasteValues_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs) { }

        /// <summary>
        /// 判断参数是否与当前的族类型相似
        /// </summary>
        /// <param name="pairs"></param>
        /// <returns></returns>
        public bool IsSimilarTo_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // Similarity requires the base check to pass first; the hook defaults to true.
            if (!IsSimilarTo(pairs))
                return false;
            return OnIsSimilarTo_FamilySymbol(pairs);
        }
        protected virtual bool OnIsSimilarTo_FamilySymbol(IEnumerable<KeyValuePair<string, object>> pairs) => true;

        /// <summary>
        /// 保存历史记录
        /// </summary>
        public void SaveHistory_FamilySymbol()
        {
            var historyRecord = new List<KeyValuePair<string, object>>();
            // A record holds the base history pairs plus any pairs from the hook.
            historyRecord.AddRange(GetHistoryKeyValues());
            historyRecord.AddRange(OnSaveHistory_FamilySymbol());
            if (historyRecord.Count != 0)
                this.historyPairs_FamilySymbols.Add(historyRecord);
        }
        protected virtual IEnumerable<KeyValuePair<string, object>> OnSaveHistory_FamilySymbol() => new List<KeyValuePair<string, object>>();

        /// <summary>
        /// 撤销历史记录
        /// </summary>
        public void RevokeHistory_FamilySymbol()
        {
            if (this.historyPairs_FamilySymbols.Count > 0)
            {
                // Undoing pastes the last record through PasteValues_FamilySymbol, which also
                // refreshes the name, and then pops it. An empty stack does nothing.
                PasteValues_FamilySymbol(this.historyPairs_FamilySymbols.Last());
                this.historyPairs_FamilySymbols.RemoveAt(this.historyPairs_FamilySymbols.Count - 1);
                OnRevokeHistory_FamilySymbol();

                OnParamChanged();
            }
        }
        protected virtual void OnRevokeHistory_FamilySymbol() { }

        /// <summary>
        /// 参数修改即将发生，异常可能
        /// </summary>
        protected void PC_ParamChanging(ParamChangingEventArgs e)
        {
            // Events without a parameter property are ignored. Exceptions from the hook are shown
            // in a message box instead of being thrown on.
            if (e.RevitParamProperty == null)
            {
                return;
            }
            try
            {
                OnPC_ParamChanging(e);
            }
            catch (Exception ex)
            {
                BeePCMessageBox.Show("参数联动修改出错：\r\n" + ex.ToString());
            }
        }
        protected virtual void OnPC_ParamChanging(ParamChangingEventArgs e) { }

        /// <summary>
        /// 参数已经修改了
        /// </summary>
        protected void PC_ParamChanged(ParamChangedEventArgs e)
        {
            if (e.RevitParamProperty == null)
            {
                return;
            }
            //这里是关联的代码
            bool noRelate = ParamChanged != null && ParamChanged.GetInvocationList().Where(p => p.Method.Name.Contains("PC_ParamChanged")).Count() > 0;
            if (noRelate)
                ParamChanged -= PC_ParamChanged;
            try
            {
                OnPC_ParamChanged(e);

                //改变名称
                Name = null;

                //在自加的代码末尾调用默认历史记录的存储
                SaveHistory_FamilySymbol();
            }
            catch (Exception ex)
            {
                BeePCMessageBox.Show("参数联动修改出错：\r\n" + ex.ToString());
            }
            if (noRelate)
                ParamChanged += PC_ParamChanged;
            // Raised even when the hook threw.
            OnParamChanged();
        }
        protected virtual void OnPC_ParamChanged(ParamChangedEventArgs e) { }

        /// <summary>
        /// 希望修改参数，它包裹了修改参数后的处理
        /// </summary>
        /// <param name="action"></param>
        public void WantToModify(Action action)
        {
            //这里是关联的代码
            bool noRelate = ParamChanged != null && ParamChanged.GetInvocationList().Where(p => p.Method.Name.Contains("PC_ParamChanged")).Count() > 0;
            if (noRelate)
                ParamChanged -= PC_ParamChanged;

            try
            {
                action.Invoke();

                //改变名称
                Name = null;

                //在自加的代码末尾调用默认历史记录的存储
                SaveHistory_FamilySymbol();
            }
            catch (Exception ex)
            {
                BeePCMessageBox.Show("参数修改出错：\r\n" + ex.ToString());
            }

            if (noRelate)
                ParamChanged += PC_ParamChanged;
            OnParamChanged();
        }

        /// <summary>
        /// 获取修改的参数名
        /// </summary>
        /// <returns></returns>
        public IList<string> GetChangedParams()
        {
            List<string> changedParams = new List<string>();
            var keyValueDic = this.GetKeyValueDic_FamilySymbol();
            foreach (var pair in keyValueDic)
            {
                // Element values are compared by Id, and only when both values are valid Elements.
                // Doubles count as changed beyond a tolerance of 0.00328. Other types use Equals,
                // and null values are never reported. Each entry reads "name：default->value".
                if (pair.Key.ValueType == typeof(Element))
                {
                    if (pair.Value.Value is Element && pair.Value.DefaultValue is Element && (pair.Value.Value as Element).IsValidObject && (pair.Value.DefaultValue as Element).IsValidObject && (pair.Value.Value as Element).Id != (pair.Value.DefaultValue as Element).Id)
                    {
                        changedParams.Add(pair.Key.RevitParamName + "：" + (pair.Value.DefaultValue as Element).Name + "->" + (pair.Value.Value as Element).Name);
                    }
                }
                else if (pair.Key.ValueType == typeof(double))
                {
                    if (pair.Value.Value != null && pair.Value.DefaultValue != null && !((double)pair.Value.Value).IsAlmostEqualTo((double)pair.Value.DefaultValue, 0.00328))
                    {
                        changedParams.Add(pair.Key.RevitParamName + "：" + pair.Value.DefaultValue.ToString() + "->" + pair.Value.Value.ToString());
                    }
                }
                else
                {
                    if (pair.Value.Value != null && pair.Value.DefaultValue != null && !pair.Value.Value.Equals(pair.Value.DefaultValue))
                    {
                        changedParams.Add(pair.Key.RevitParamName + "：" + pair.Value.DefaultValue.ToString() + "->" + pair.Value.Value.ToString());
                    }
                }
            }
            return changedParams;
        }
    }

    //族类型参数实体，包含实体族类型
    public abstract class BeePCFamilySymbolEnt<FamilyEntT, FamilyInstanceEntT> : BeePCFamilySymbolEnt<FamilyEntT> where FamilyEntT : class, IBeePCFamilyEnt where FamilyInstanceEntT : class, IBeePCFamilyInstanceEnt
    {
        //实体族实例，每次建图元时都会刷新properties交给它直接添加
        public FamilyInstanceEntT FamilyInstanceEnt { get; protected set; }

        public BeePCFamilySymbolEnt(FamilySymbol fs, FamilyEntT familyEnt) : base(fs, familyEnt) { }

        /// <summary>
        /// Replaces any earlier instance entity with a new one built by GreateFamilyInstanceEnt.
        /// </summary>
        public virtual void SetFamilyInstance(FamilyInstance fi) => FamilyInstanceEnt = GreateFamilyInstanceEnt(fi);

        public abstract FamilyInstanceEntT GreateFamilyInstanceEnt(FamilyInstance fi);
    }

    //带开孔和吊装的族类型参数实体
    public abstract class BeePCFamilySymbolEnt_Sleeve_Hoist<T> : BeePCFamilySymbolEnt<T>, IBeePCFamilySymbolEnt_Sleeve_Hoist where T : class, IBeePCFamilyEnt
    {
        /// <summary>
        /// Adds abstract sleeve and hoist adjustment steps to the base entity; this class does not
        /// call them.
        /// </summary>
        public BeePCFamilySymbolEnt_Sleeve_Hoist(FamilySymbol fs, T familyEnt) : base(fs, familyEnt) { }

        /// <summary>
        /// 调整开孔相关的属性
        /// </summary>
        public abstract void AdjustSleeve();

        public abstract void AdjustHoist();
    }

    //带开孔和吊装的族类型参数实体，包含实体族类型
    public abstract class BeePCFamilySymbolEnt_Sleeve_Hoist<FamilyEntT, FamilyInstanceEntT> : BeePCFamilySymbolEnt_Sleeve_Hoist<FamilyEntT> where FamilyEntT : class, IBeePCFamilyEnt where FamilyInstanceEntT : class, IBeePCFamilyInstanceEnt
    {
        //实体族实例，每次建图元时都会刷新properties交给它直接添加
        public FamilyInstanceEntT FamilyInstanceEnt { get; protected set; }

        public BeePCFamilySymbolEnt_Sleeve_Hoist(FamilySymbol fs, FamilyEntT familyEnt) : base(fs, familyEnt) { }

        /// <summary>
        /// Same instance-entity pattern as BeePCFamilySymbolEnt&lt;FamilyEntT,
        /// FamilyInstanceEntT&gt;, on top of the sleeve and hoist base.
        /// </summary>
        public virtual void SetFamilyInstance(FamilyInstance fi) => FamilyInstanceEnt = GreateFamilyInstanceEnt(fi);

        public abstract FamilyInstanceEntT GreateFamilyInstanceEnt(FamilyInstance fi);
    }


    //带吊装的族类型参数实体
    public abstract class BeePCFamilySymbolEnt_Hoist<T> : BeePCFamilySymbolEnt<T>, IBeePCFamilySymbolEnt_Hoist where T : class, IBeePCFamilyEnt
    {
        /// <summary>
        /// Adds only the abstract hoist adjustment step to the base entity.
        /// </summary>
        public BeePCFamilySymbolEnt_Hoist(FamilySymbol fs, T familyEnt) : base(fs, familyEnt) { }

        public abstract void AdjustHoist();
    }

    //带吊装的族类型参数实体，包含实体族类型
    public abstract class BeePCFamilySymbolEnt_Hoist<FamilyEntT, FamilyInstanceEntT> : BeePCFamilySymbolEnt_Hoist<FamilyEntT>, IBeePCFamilySymbolEnt_Hoist where FamilyEntT : class, IBeePCFamilyEnt where FamilyInstanceEntT : class, IBeePCFamilyInstanceEnt
    {
        //实体族实例，每次建图元时都会刷新properties交给它直接添加
        public FamilyInstanceEntT FamilyInstanceEnt { get; protected set; }

        public BeePCFamilySymbolEnt_Hoist(FamilySymbol fs, FamilyEntT familyEnt) : base(fs, familyEnt) { }

        /// <summary>
        /// Same instance-entity pattern, on top of the hoist-only base.
        /// </summary>
        public virtual void SetFamilyInstance(FamilyInstance fi) => FamilyInstanceEnt = GreateFamilyInstanceEnt(fi);

        public abstract FamilyInstanceEntT GreateFamilyInstanceEnt(FamilyInstance fi);
    }
}

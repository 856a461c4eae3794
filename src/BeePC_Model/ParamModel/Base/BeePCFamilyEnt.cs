/*
 * Holds the symbol wrappers of one Revit Family as an observable collection and tracks which one
 * is selected. Init fills the collection once: it creates a wrapper for each symbol id of the
 * family, selects the first wrapper and sets IsInited so that later calls add nothing. SelectedEnt
 * changes are reported through this class's own PropertyChanged event.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BeePC_Model.ParamModel.Base
{
    /// <summary>
    /// 族类型集合，一种族可提供多种族类型信息
    /// </summary>
    public abstract class BeePCFamilyEnt<T> : System.Collections.ObjectModel.ObservableCollection<T>, IBeePCFamilyEnt, INotifyPropertyChanged
        where T : class, IBeePCFamilySymbolEnt
    {
        /// <summary>
        /// 项目文件
        /// </summary>
        protected Document doc;
        /// <summary>
        /// 族
        /// </summary>
        public Family Family { get; set; }

        /// <summary>
        /// 创建族类型
        /// </summary>
        /// <returns></returns>
        public abstract T CreateSymbolEnt(FamilySymbol fs);

        /// <summary>
        /// 是否初始化
        /// </summary>
        public bool IsInited { get; set; }
        /// <summary>
        /// 选中的族类型
        /// </summary>
        private T selectedEnt;
        /// <summary>
        /// 选中的族类型
        /// </summary>
        public T SelectedEnt
        {
            get { return selectedEnt; }
            set
            {
                selectedEnt = value;
                // The notification is raised on every set, even when the same wrapper is assigned
                // again.
                OnPropertyChanged("SelectedEnt");
            }
        }

        public BeePCFamilyEnt(Document doc, Family family)
        {
            this.doc = doc;
            this.Family = family;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void Init()
        {
            // Later calls return here, so symbols are never added twice. Resetting IsInited to
            // false would append a second set of wrappers.
            if (IsInited == true)
            {
                return;
            }
            if (Family != null)
            {
                // Ids are resolved through the document, and the "as" cast hands CreateSymbolEnt a
                // null for any element that is not a FamilySymbol.
                foreach (var item in Family.GetFamilySymbolIds().Select(p => doc.GetElement(p)))
                {
                    Add(CreateSymbolEnt(item as FamilySymbol));
                }
            }
            // An empty collection or a null Family leaves SelectedEnt null.
            SelectedEnt = this.FirstOrDefault();
            IsInited = true;
        }


        /// <summary>
        /// 包含数据库参数名称和对应值
        /// </summary>
        public IEnumerable<KeyValuePair<string, object>> KeyValuePairs_Copied { get; set; }

        /// <summary>
        /// 属性变更事件
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性变更
        /// </summary>
        /// <param name="propertyName"></param>
        public void OnPropertyChanged(string propertyName)
        {
            // Only handlers attached to this class's own event are invoked. With none attached,
            // the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

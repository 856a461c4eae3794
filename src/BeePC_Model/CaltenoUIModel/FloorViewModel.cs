/*
 * View model for the floor family instance dialog, exposing data and commands over the wrapped
 * FamilyInstanceEnt. The constructor wires four commands, then fills the material and rebar-grade
 * lists before setting default X and F rebar grades on the entity. Commands change the entity's
 * split status and flip its rebar-parameter visibility.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using BeePC_READ_BEAM;
namespace BeePC_Model.CaltenoUIModel
{
    public class FloorViewModel : BaseViewModel<FloorFamilyInstance>, INotifyPropertyChanged
    {
        /// <summary>
        /// Maps letter codes to steel grade names; two grades here (HRB500, CRB550) are not offered
        /// in RebarItems.
        /// </summary>
        public static readonly Dictionary<string, string> LevelDic = new Dictionary<string, string>() {
            {"A","HPB300" },
            {"B","HRB335" },
            {"C","HRB400" },
            {"D","HRB500" },
            {"E","CRB550" }
        };
        private IEnumerable<string> _rebarItems;
        public FloorViewModel(UIApplication uiApp, FloorFamilyInstance familyinstance) : base(uiApp, familyinstance)
        {
            // Every command's can-execute predicate returns true, so bound controls stay enabled.
            this.SplitStatusCommand = new DelegateCommand((obj) => { this.SplitStatusChanged(obj); }, obj => { return true; });
            this.StartSplitCommand = new DelegateCommand((obj) => { this.StartSplit(obj); }, obj => { return true; });
            this.CancelCommand = new DelegateCommand((obj) => { this.Cancel(obj); }, obj => { return true; });
            this.ShowParamCommand = new DelegateCommand((obj) => { this.ShowParam(obj); }, obj => { return true; });
            Datainitialize();
            // Both defaults appear in RebarItems, so a bound selector can show them.
            this.FamilyInstanceEnt.RebarLevelX = "HRB335";
            this.FamilyInstanceEnt.RebarLevelF = "HRB400";
        }

        public IEnumerable<Element> MaterialItems { get; set; }
        public IEnumerable<string> RebarItems
        {
            get => _rebarItems;

            private set
            {
                _rebarItems = value;
                // The whole list is replaced at once, so one notification refreshes the binding.
                OnPropertyChanged("RebarItems");
            }
        }
        public ICommand SplitStatusCommand { get; set; }
        public ICommand StartSplitCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand ShowParamCommand { get; set; }
        private void SplitStatusChanged(object obj)
        {
            // A parameter such as the string "2" or a boxed 2 becomes SplitStatus value 2;
            // non-numeric text throws a FormatException.
            this.FamilyInstanceEnt.FloorSplitStatus = (SplitStatus)System.Convert.ToInt16(obj);
        }
        private void StartSplit(object obj)
        {

        }
        private void Cancel(object obj)
        {
        }
        private void ShowParam(object obj)
        {
            this.FamilyInstanceEnt.ShowRebarParam = !this.FamilyInstanceEnt.ShowRebarParam;
        }
        private IEnumerable<Element> GetAllMaterials()
        {
            var c = new FilteredElementCollector(uiApp.ActiveUIDocument.Document); //设置收集器的对象所在的文档
            // Select is deferred, so the collector query runs again each time MaterialItems is
            // enumerated.
            return c.OfClass(typeof(Material)).Select(t => t);
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        private void Datainitialize()
        {

            this.MaterialItems = GetAllMaterials();
            this.RebarItems = new List<string>() { "HPB300", "HRB335", "HRB400" };
        }
    }
}

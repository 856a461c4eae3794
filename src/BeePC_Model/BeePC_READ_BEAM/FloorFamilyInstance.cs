/*
 * Holds bindable data for one floor in the split dialog. Each property setter stores the new value
 * and then raises PropertyChanged with that property's name, so any bound view refreshes.
 */
using BeePC_Model.CaltenoUIModel;
using System.ComponentModel;

namespace BeePC_READ_BEAM
{
    /// <summary>
    /// 裙楼板拆分对话框中的板实例数据：钢筋等级、拆分状态、是否显示钢筋参数
    /// </summary>
    public class FloorFamilyInstance : INotifyPropertyChanged
    {
        private string _rebarLevelX;
        private string _rebarLevelF;
        private SplitStatus _floorSplitStatus;
        private bool _showRebarParam;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// X 向钢筋等级
        /// </summary>
        public string RebarLevelX
        {
            get { return _rebarLevelX; }
            set { _rebarLevelX = value; OnPropertyChanged(nameof(RebarLevelX)); }
        }

        /// <summary>
        /// 分布钢筋等级
        /// </summary>
        public string RebarLevelF
        {
            get { return _rebarLevelF; }
            set { _rebarLevelF = value; OnPropertyChanged(nameof(RebarLevelF)); }
        }

        /// <summary>
        /// 裙楼-分割状态
        /// </summary>
        public SplitStatus FloorSplitStatus
        {
            get { return _floorSplitStatus; }
            set { _floorSplitStatus = value; OnPropertyChanged(nameof(FloorSplitStatus)); }
        }

        /// <summary>
        /// 是否显示钢筋参数
        /// </summary>
        public bool ShowRebarParam
        {
            get { return _showRebarParam; }
            set { _showRebarParam = value; OnPropertyChanged(nameof(ShowRebarParam)); }
        }

        /// <summary>
        /// Raises the event only when a handler is attached. The setters call this even when the
        /// new value equals the old one, so assigning the same value still notifies listeners.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

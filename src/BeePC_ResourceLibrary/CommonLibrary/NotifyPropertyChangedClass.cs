using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 属性变更通知基类
    /// </summary>
    public class NotifyPropertyChangedClass : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知绑定方属性已变更；也供外部对某个实体补发通知
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

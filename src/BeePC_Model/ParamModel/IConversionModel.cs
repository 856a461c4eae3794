/*
 * Conversion-mode data: observable PickData lists for outlines and tips, each with its own
 * selected item, so bound WPF lists see additions and removals.
 */
using System.Collections.ObjectModel;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 转换模式 的数据模型
    /// </summary>
    public interface IConversionModel
    {
        ObservableCollection<PickData> OutlineCollection { get; set; }

        ObservableCollection<PickData> TipCollection { get; set; }

        PickData SelectOutlineItem { get; set; }

        PickData SelectTipItem { get; set; }
    }
}

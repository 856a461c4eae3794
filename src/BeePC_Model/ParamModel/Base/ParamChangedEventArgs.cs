/*
 * Describes one parameter change: which entity changed, which parameter, its new value, and
 * whether the interface should redraw. The design view model repaints the preview only for events
 * whose IsToRefresh is true.
 */
namespace BeePC_Model.ParamModel.Base
{
    /// <summary>
    /// 参数已修改的事件参数
    /// </summary>
    public class ParamChangedEventArgs
    {
        /// <summary>
        /// 修改参数的实体（族类型、底筋行、单根钢筋等）
        /// </summary>
        public object Source { get; private set; }

        /// <summary>
        /// 修改的参数；为 null 时只表示需要刷新
        /// </summary>
        public RevitParamProperty RevitParamProperty { get; private set; }

        /// <summary>
        /// 修改后的值
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// 是否需要刷新界面
        /// </summary>
        public bool IsToRefresh { get; private set; }

        /// <summary>
        /// All four values are set only here, because the setters are private.
        /// </summary>
        public ParamChangedEventArgs(object source, RevitParamProperty revitParamProperty, object value, bool isToRefresh)
        {
            Source = source;
            RevitParamProperty = revitParamProperty;
            Value = value;
            IsToRefresh = isToRefresh;
        }
    }
}

namespace BeePC_Model.ParamModel.Base
{
    /// <summary>
    /// 参数即将修改的事件参数，处理者置 Cancel 为 true 时取消这次修改
    /// </summary>
    public class ParamChangingEventArgs
    {
        /// <summary>
        /// 修改参数的实体
        /// </summary>
        public object Source { get; private set; }

        /// <summary>
        /// 即将修改的参数
        /// </summary>
        public RevitParamProperty RevitParamProperty { get; private set; }

        /// <summary>
        /// 即将写入的新值
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// 是否取消修改
        /// </summary>
        public bool Cancel { get; set; }

        public ParamChangingEventArgs(object source, RevitParamProperty revitParamProperty, object value)
        {
            Source = source;
            RevitParamProperty = revitParamProperty;
            Value = value;
        }
    }
}

/*
 * Pairs a target, a parameter descriptor and a value; UpdateValue writes the value onto the
 * target.
 */
namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 参数类，当发生更改后控制目标的参数也更改
    /// </summary>
    public class BeePC_Param
    {
        /// <summary>
        /// 目标
        /// </summary>
        public object Target { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public RevitParamProperty Property { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }

        public BeePC_Param(object target, RevitParamProperty property, object value)
        {
            this.Target = target;
            this.Property = property;
            this.Value = value;
        }

        /// <summary>
        /// 更新值
        /// </summary>
        public void UpdateValue()
        {
            // Finds a public instance property named ParamName on the target's runtime type and
            // calls its setter. The property must exist, have a setter and accept the type of
            // Value.
            this.Target.GetType().GetProperty(this.Property.ParamName).SetMethod.Invoke(this.Target, new object[] { this.Value });
        }
    }
}

using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// Revit 参数值
    /// </summary>
    public class RevitParamValue
    {
        /// <summary>
        /// 参数值
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 参数值-原始值
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="value"></param>
        public RevitParamValue(object value)
        {
            // Both properties start from the same argument, so the value counts as unedited until
            // Value is reassigned.
            Value = value;
            // DefaultValue keeps the reference passed in, so changes made inside a mutable object
            // also show through it.
            DefaultValue = value;
        }
    }
}

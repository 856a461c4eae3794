using System;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 标记输出参数：参数名与单位类型（本库内不读取，供参数模型导出使用）
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class OutputParamAttribute : Attribute
    {
        /// <summary>
        /// 参数名
        /// </summary>
        public string ParamName { get; private set; }

        /// <summary>
        /// 单位类型
        /// </summary>
        public UnitType UnitType { get; private set; }

        public OutputParamAttribute(string paramName, UnitType unitType)
        {
            ParamName = paramName;
            UnitType = unitType;
        }
    }

    /// <summary>
    /// 输出参数的单位类型
    /// </summary>
    public enum UnitType
    {
        /// <summary>
        /// 无单位
        /// </summary>
        UT_Undefined,
        /// <summary>
        /// 长度
        /// </summary>
        UT_Length,
    }
}

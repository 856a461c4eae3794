/*
 * Declares attributes that can be placed only on properties. Three of them carry no data and act
 * as marks. ServicePropertyAttribute records one EnumServiceProperty value.
 * ParamModelBindingAttribute records a model name, a binding flag, a format string and a binding
 * path.
 */
using System;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 标记属性：值变化时需要通知界面
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyChangedAttribute : Attribute
    {
    }

    /// <summary>
    /// 标记属性的服务取值方式
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ServicePropertyAttribute : Attribute
    {
        public ServicePropertyAttribute(EnumServiceProperty serviceProperty)
        {
            // The value is stored as passed and exposed read-only.
            ServiceProperty = serviceProperty;
        }

        public EnumServiceProperty ServiceProperty { get; }
    }

    /// <summary>
    /// 服务属性标记的种类
    /// </summary>
    public enum EnumServiceProperty
    {
        /// <summary>
        /// 不从所选类型取值
        /// </summary>
        IsNotGetValueFromSelectionType
    }

    /// <summary>
    /// 标记属性：不参与序列化
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotNeedSerializeAttribute : Attribute
    {
    }

    /// <summary>
    /// 标记属性：属于参数化模型
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParamModelMarkAttribute : Attribute
    {
    }

    /// <summary>
    /// 属性与参数化模型的绑定
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParamModelBindingAttribute : Attribute
    {
        public ParamModelBindingAttribute(string paramModelName, bool isBinding, string format, string bindingPath)
        {
            // The four values are stored exactly as passed, with no checks, so null strings stay
            // null.
            ParamModelName = paramModelName;
            IsBinding = isBinding;
            Format = format;
            BindingPath = bindingPath;
        }

        public string ParamModelName { get; }
        public bool IsBinding { get; }
        public string Format { get; }
        public string BindingPath { get; }
    }
}

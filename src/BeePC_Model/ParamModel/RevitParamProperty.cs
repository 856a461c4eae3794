/*
 * Describes how a model property maps to a Revit parameter. FloorSplitTransferAttribute tags
 * properties that must be carried across a floor split, naming the Revit parameter that goes with
 * each one. RevitParamProperty holds a parameter's name, value type, Revit name, description,
 * numeric range and default value. Instances can only be made through the static Register methods.
 * Each Register method copies the Revit name into Description, and the expand-param variants also
 * set IsExpandParam and DefaultValue.
 */
using System;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 该特性用于标记一个属性需要在楼层拆分中传递更新
    /// </summary>
    public class FloorSplitTransferAttribute : Attribute
    {
        /// <summary>
        /// 与此字段关联的 Revit 参数名
        /// </summary>
        public string RevitParamName { get; set; }

        /// <summary>
        /// The given name is stored as is, with no check for null or empty.
        /// </summary>
        public FloorSplitTransferAttribute(string revitParamName)
        {
            RevitParamName = revitParamName;
        }
    }

    public class RevitParamProperty
    {
        public string ParamName { get; private set; }

        public Type ValueType { get; private set; }

        public string RevitParamName { get; private set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// MinValue and MaxValue start at -100000 and 100000. Only Register_Double and
        /// Register_ExpandParam_Double pass other values, and their public setters let callers
        /// change the range later.
        /// </summary>
        public double MinValue { get; set; } = -100000;

        public double MaxValue { get; set; } = 100000;

        /// <summary>
        /// Only the three Register_ExpandParam methods set this to true.
        /// </summary>
        public bool IsExpandParam { get; private set; } = false;

        /// <summary>
        /// Holds the default as a boxed object, such as an int, string or double. It stays null for
        /// every registration that is not an expand parameter.
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// Being private, this constructor makes the Register methods the only way to create an
        /// instance.
        /// </summary>
        private RevitParamProperty()
        {
        }

        /// <summary>
        /// Every argument is optional, so ValueType, ParamName and RevitParamName can all stay
        /// null. Description always matches revitParamName, and the range keeps its defaults.
        /// </summary>
        public static RevitParamProperty Register(string name = null, Type type = null, string revitParamName = null)
        {
            RevitParamProperty revitParamProperty = new RevitParamProperty
            {
                ParamName = name,
                ValueType = type,
                Description = revitParamName,
                RevitParamName = revitParamName
            };
            return revitParamProperty;
        }

        public static RevitParamProperty Register_Double(string name = null, string revitParamName = null, double minValue = -100000, double maxValue = 100000)
        {
            RevitParamProperty revitParamProperty = new RevitParamProperty
            {
                ParamName = name,
                ValueType = typeof(double),
                Description = revitParamName,
                RevitParamName = revitParamName,
                MinValue = minValue,
                MaxValue = maxValue
            };
            return revitParamProperty;
        }

        /// <summary>
        /// Fixes ValueType to int and keeps the default range.
        /// </summary>
        public static RevitParamProperty Register_Int(string name, string revitParamName = null)
        {
            RevitParamProperty revitParamProperty = new RevitParamProperty
            {
                ParamName = name,
                ValueType = typeof(int),
                Description = revitParamName,
                RevitParamName = revitParamName
            };
            return revitParamProperty;
        }

        /// <summary>
        /// 带有 DefaultValue 默认值的扩展参数
        /// </summary>
        public static RevitParamProperty Register_ExpandParam_Int(string name, string revitParamName = null, int defaultValue = -1)
        {
            // When revitParamName is null or empty, the parameter name is used for both
            // Description and RevitParamName. For example, ("Count") gives RevitParamName "Count"
            // and a DefaultValue of -1 boxed as an int.
            RevitParamProperty revitParamProperty = new RevitParamProperty
            {
                ParamName = name,
                ValueType = typeof(int),
                Description = string.IsNullOrEmpty(revitParamName) ? name : revitParamName,
                RevitParamName = string.IsNullOrEmpty(revitParamName) ? name : revitParamName,
                IsExpandParam = true,
                DefaultValue = defaultValue,
            };
            return revitParamProperty;
        }

        /// <summary>
        /// 带有 DefaultValue 默认值的扩展参数
        /// </summary>
        public static RevitParamProperty Register_ExpandParam_String(string name, string revitParamName = null, string defaultValue = "-1")
        {
            // Falls back to the name the same way as the int variant, but the default here is the
            // string "-1", not a number.
            RevitParamProperty revitParamProperty = new RevitParamProperty
            {
                ParamName = name,
                ValueType = typeof(string),
                Description = string.IsNullOrEmpty(revitParamName) ? name : revitParamName,
                RevitParamName = string.IsNullOrEmpty(revitParamName) ? name : revitParamName,
                IsExpandParam = true,
                DefaultValue = defaultValue,
            };
            return revitParamProperty;
        }

        /// <summary>
        /// 带有 DefaultValue 默认值的扩展参数
        /// </summary>
        public static RevitParamProperty Register_ExpandParam_Double(string name, double minValue = -100000, double maxValue = 100000, double defaultValue = -1)
        {
            // Takes no separate Revit name, so the parameter name is always used for ParamName,
            // Description and RevitParamName.
            RevitParamProperty revitParamProperty = new RevitParamProperty
            {
                ParamName = name,
                ValueType = typeof(double),
                Description = name,
                RevitParamName = name,
                MinValue = minValue,
                MaxValue = maxValue,
                IsExpandParam = true,
                DefaultValue = defaultValue
            };
            return revitParamProperty;
        }
    }

}

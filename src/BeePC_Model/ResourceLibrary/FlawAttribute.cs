/*
 * Attribute for properties that describes how a parameter is shown in the UI: its parameter name,
 * display name, group, value-definition string and FlawType. All of these are fixed by the
 * constructor and read-only afterwards.
 */
using System;
using BeePC_Model.ParamModel.Model;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 参数的界面描述：参数名、显示名、分组、取值定义与界面样式
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FlawAttribute : Attribute
    {
        /// <summary>
        /// Arguments are stored exactly as given, with no null check and no parsing of
        /// valueDefinition.
        /// </summary>
        public FlawAttribute(string name, string displayName, string group, string valueDefinition, FlawType flawType)
        {
            Name = name;
            DisplayName = displayName;
            Group = group;
            ValueDefinition = valueDefinition;
            FlawType = flawType;
        }

        public string Name { get; }
        public string DisplayName { get; }
        public string Group { get; }

        /// <summary>
        /// 取值定义，如 AddType({吊钉:1,吊环:2})
        /// </summary>
        public string ValueDefinition { get; }

        public FlawType FlawType { get; }
    }
}

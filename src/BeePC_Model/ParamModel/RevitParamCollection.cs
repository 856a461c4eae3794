/*
 * Stores family type parameters in the order they are added and caches each parameter's current
 * value under its definition name. Callers read and edit these cached values without touching the
 * element. WriteTo then copies every cached value back onto the element's parameters of the same
 * name.
 */
using Autodesk.Revit.DB;
using System.Collections;
using System.Collections.Generic;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    /// 构件族类型参数集合：按加入顺序保存族类型参数（族中没有该参数时保存 null，位置不变），
    /// 并缓存其值，界面修改后由 WriteTo 写回族类型
    /// </summary>
    public class RevitParamCollection : IEnumerable<Parameter>
    {
        /// <summary>
        /// Holds one entry per Add call, including nulls, so index positions match the order of the
        /// Add calls.
        /// </summary>
        private readonly List<Parameter> parameters = new List<Parameter>();

        /// <summary>
        /// Keyed by definition name. If two added parameters share a name, the later one's value
        /// replaces the earlier one here.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// 加入参数并读取其当前值；null 也占一个位置
        /// </summary>
        public void Add(Parameter parameter)
        {
            parameters.Add(parameter);
            if (parameter != null)
            {
                // The value is read from the parameter's storage type at the moment it is added.
                // Later changes on the element are not picked up.
                values[parameter.Definition.Name] = ReadValue(parameter);
            }
        }

        /// <summary>
        /// 缓存的参数值；没有该参数或类型不符时为 default(T)
        /// </summary>
        public T GetValue<T>(string name)
        {
            object value;
            // The type check is exact on the boxed value. An Integer parameter cached as int and
            // read with GetValue<double> returns 0.0, not its number.
            return values.TryGetValue(name, out value) && value is T ? (T)value : default(T);
        }

        /// <summary>
        /// 修改缓存的参数值（写回族类型见 WriteTo）
        /// </summary>
        public void SetValue(string name, object value)
        {
            values[name] = value;
        }

        /// <summary>
        /// 把缓存的值写回元素上的同名参数
        /// </summary>
        public void WriteTo(Element element)
        {
            foreach (var pair in values)
            {
                // Every parameter on the element with this name gets the value. Names the element
                // does not have are passed over.
                foreach (Parameter parameter in element.GetParameters(pair.Key))
                {
                    // Only double, int, string and ElementId values are written. A cached null,
                    // including a null string from AsString, matches none of these and leaves the
                    // parameter as it is.
                    if (pair.Value is double)
                        parameter.Set((double)pair.Value);
                    else if (pair.Value is int)
                        parameter.Set((int)pair.Value);
                    else if (pair.Value is string)
                        parameter.Set((string)pair.Value);
                    else if (pair.Value is ElementId)
                        parameter.Set((ElementId)pair.Value);
                }
            }
        }

        private static object ReadValue(Parameter parameter)
        {
            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    return parameter.AsDouble();
                case StorageType.Integer:
                    return parameter.AsInteger();
                case StorageType.String:
                    return parameter.AsString();
                case StorageType.ElementId:
                    return parameter.AsElementId();
                default:
                    return null;
            }
        }

        public IEnumerator<Parameter> GetEnumerator() => parameters.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

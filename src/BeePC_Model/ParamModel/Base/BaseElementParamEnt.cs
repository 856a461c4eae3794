/*
 * Holds an element's parameter values in a table keyed by RevitParamProperty. The table is filled
 * at construction by scanning the static properties of the runtime type, or by an override, and
 * reading each value from the element. SetValue is the edit path: a ParamChanging handler can veto
 * the edit, the old value is recorded while a listener is attached, and ParamChanged is raised.
 * PasteValues and RestoreToDefaultValues bypass those events. WriteParamValues sends current
 * values back in internal units, and each value's DefaultValue is the baseline that JudgeIsChanged
 * and RestoreToDefaultValues compare against.
 */
using Autodesk.Revit.DB;
using BeePC_ResourceLibrary.CommonLibrary;
using BeePC_ResourceLibrary.RevitLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BeePC_Model.ParamModel.Base
{
    /// <summary>
    /// 图元参数实体基类：以 RevitParamProperty 为键保存参数值，按 Revit 参数名（RevitParamName）
    /// 从图元读入、写回图元；提供参数修改事件、历史记录、键值对复制粘贴、相似比较和默认值。
    /// 长度在实体内以毫米保存，角度以度保存（按参数的显示单位换算），Revit 内为英尺、弧度。
    /// </summary>
    public class BaseElementParamEnt : NotifyPropertyChangedClass
    {
        #region 参数值
        /// <summary>
        /// 参数-参数值：Value 为当前值，DefaultValue 为读入（或设为默认）时的值
        /// </summary>
        protected Dictionary<RevitParamProperty, RevitParamValue> propertyValueDic = new Dictionary<RevitParamProperty, RevitParamValue>();

        /// <summary>
        /// 历史记录：每次参数值改变时记下 Revit 参数名和改变前的值，GetHistoryKeyValues 取走后清空
        /// </summary>
        protected List<KeyValuePair<string, object>> historyPairs = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// 参数即将修改，处理者可置 Cancel 取消修改
        /// </summary>
        public Action<ParamChangingEventArgs> ParamChanging { get; set; }

        /// <summary>
        /// 参数已经修改；RevitParamProperty 为 null 时只表示需要刷新
        /// </summary>
        public Action<ParamChangedEventArgs> ParamChanged { get; set; }

        /// <summary>
        /// 构造时从图元读入全部参数；element 为 null 时各值为 null
        /// </summary>
        public BaseElementParamEnt(Element element)
        {
            // The virtual call runs a subclass override before that subclass's constructor body,
            // so the override may only use fields that are already initialised.
            InitPropertyValueDic(element);
            // Values adjusted while loading are not edits, so the history starts empty.
            historyPairs.Clear();
        }

        /// <summary>
        /// 重建参数表：登记本类型（及其父类）的每个静态 RevitParamProperty，并从图元读入它的值。
        /// 参数实例随对象变化的子类（钢筋行、单根钢筋等）重写此方法自行登记。
        /// </summary>
        protected virtual void InitPropertyValueDic(Element element)
        {
            // Clearing makes a second call rebuild the table instead of failing on duplicate keys.
            propertyValueDic.Clear();
            foreach (var property in GetStaticProperties())
            {
                propertyValueDic.Add(property, new RevitParamValue(element == null ? null : ReadParamValue(element, property)));
            }
        }

        /// <summary>
        /// Static RevitParamProperty fields of the runtime type and of its bases up to this class,
        /// each instance once.
        /// </summary>
        private List<RevitParamProperty> GetStaticProperties()
        {
            var properties = new List<RevitParamProperty>();
            // Walks from the runtime type up through its bases and stops before this class;
            // DeclaredOnly keeps each type's fields from being seen again through a subclass.
            for (var type = GetType(); type != null && type != typeof(BaseElementParamEnt); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    // Fields that are null are skipped by the pattern, and the Contains check
                    // keeps one entry when two fields hold the same instance.
                    if (field.FieldType == typeof(RevitParamProperty) && field.GetValue(null) is RevitParamProperty property && !properties.Contains(property))
                    {
                        properties.Add(property);
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Reads one property from the element. An expand parameter is kept as text in the
        /// element's schema entity and falls back to its DefaultValue when nothing is stored;
        /// every other property is the Revit parameter of the same name.
        /// </summary>
        protected object ReadParamValue(Element element, RevitParamProperty property)
        {
            if (property.IsExpandParam)
            {
                // WriteParamValues stores expand values with ToString, which this parses back;
                // both follow the current culture.
                var text = RevitExpand.ReadSchemaPFromElement(element, property.RevitParamName);
                if (string.IsNullOrEmpty(text))
                {
                    return property.DefaultValue;
                }
                if (property.ValueType == typeof(int))
                {
                    // Non-numeric text stored under an int or double property makes Parse throw.
                    return int.Parse(text);
                }
                if (property.ValueType == typeof(double))
                {
                    return double.Parse(text);
                }
                return text;
            }
            // Ordinary parameters are read by the registered type; a type not listed reads as
            // null.
            if (property.ValueType == typeof(bool))
            {
                return GetParamBool(element, property);
            }
            if (property.ValueType == typeof(int))
            {
                return GetParamInt(element, property);
            }
            if (property.ValueType == typeof(double))
            {
                return GetParamDouble(element, property);
            }
            if (property.ValueType == typeof(string))
            {
                return GetParamString(element, property);
            }
            if (property.ValueType == typeof(ElementId))
            {
                return GetParamElementId(element, property);
            }
            if (property.ValueType == typeof(Element))
            {
                return GetParamElement(element, property);
            }
            return null;
        }

        /// <summary>
        /// 取值
        /// </summary>
        public object GetValue(RevitParamProperty property)
        {
            // An unregistered property throws KeyNotFoundException.
            return propertyValueDic[property].Value;
        }

        /// <summary>
        /// 取值并转为 T（拆箱，值的类型须与 T 相同）
        /// </summary>
        public T GetValue<T>(RevitParamProperty property)
        {
            // The cast unboxes, so the stored type must match exactly: a boxed int read through
            // GetValue<double> throws InvalidCastException.
            return (T)GetValue(property);
        }

        /// <summary>
        /// 设值。值不变时什么也不做。checkParamChanging 为 true 时先发出 ParamChanging，被取消则不修改；
        /// isToLink 为 true 时修改后发出 ParamChanged（族类型据此执行联动、刷新名称并保存历史）。
        /// 有 ParamChanging 监听时把旧值记入历史记录（族类型加载后的规则调整摘掉了监听，不进历史）。
        /// </summary>
        public void SetValue(RevitParamProperty property, object value, bool checkParamChanging = true, bool isToLink = true)
        {
            var paramValue = propertyValueDic[property];
            // Equals compares the boxed values, so an int 5 and a double 5.0 count as different
            // and go on as a change.
            if (Equals(paramValue.Value, value))
            {
                return;
            }
            // With checkParamChanging false no ParamChanging is raised at all and the change
            // cannot be vetoed.
            if (checkParamChanging && OnParamChanging(this, property, value))
            {
                return;
            }
            // History is kept whenever some ParamChanging listener is attached, even if the check
            // above was skipped.
            if (ParamChanging != null)
            {
                historyPairs.Add(new KeyValuePair<string, object>(property.RevitParamName, paramValue.Value));
            }
            // The RevitParamValue object is changed in place, so dictionaries from GetKeyValueDic
            // see the new value too.
            paramValue.Value = value;
            // The binding notification uses ParamName, while history and key-value pairs use
            // RevitParamName.
            OnPropertyChanged(property.ParamName);
            if (isToLink)
            {
                OnParamChanged(this, property, value, true);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 发出 ParamChanging，返回是否取消修改
        /// </summary>
        protected bool OnParamChanging(object source, RevitParamProperty property, object value)
        {
            // All handlers share one args object, so whatever Cancel holds after the last handler
            // decides.
            var e = new ParamChangingEventArgs(source, property, value);
            ParamChanging?.Invoke(e);
            return e.Cancel;
        }

        /// <summary>
        /// 发出 ParamChanged（source 为最初修改参数的实体）
        /// </summary>
        protected void OnParamChanged(object source, RevitParamProperty property, object value, bool isToRefresh)
        {
            ParamChanged?.Invoke(new ParamChangedEventArgs(source, property, value, isToRefresh));
        }

        /// <summary>
        /// 由本实体发出 ParamChanged，用于不存在参数表里的属性
        /// </summary>
        protected void OnParamChanged(RevitParamProperty property, object value, bool isToRefresh = true)
        {
            OnParamChanged(this, property, value, isToRefresh);
        }

        /// <summary>
        /// 只通知刷新，不带参数
        /// </summary>
        protected void OnParamChanged()
        {
            OnParamChanged(this, null, null, true);
        }
        #endregion

        #region 读写图元参数
        /// <summary>
        /// 把全部参数值写入图元（需在事务中调用）：扩展参数写入图元的扩展存储，其余写入同名参数；
        /// 图元没有的参数和为 null 的值跳过
        /// </summary>
        public void WriteParamValues(Element element)
        {
            // A null value leaves the element's parameter as it is.
            foreach (var pair in propertyValueDic)
            {
                var property = pair.Key;
                var value = pair.Value.Value;
                if (value == null)
                {
                    continue;
                }
                if (property.IsExpandParam)
                {
                    RevitExpand.WriteSchemaPToElment(element, property.RevitParamName, value.ToString(), false);
                    continue;
                }
                var parameter = GetParameter(element, property);
                if (parameter == null)
                {
                    continue;
                }
                if (property.ValueType == typeof(bool))
                {
                    // Booleans go in as 1 or 0, matching GetParamBool.
                    parameter.Set((bool)value ? 1 : 0);
                }
                else if (property.ValueType == typeof(int))
                {
                    // The value must be a boxed int; this cast does not convert other numeric
                    // types.
                    parameter.Set((int)value);
                }
                else if (property.ValueType == typeof(double))
                {
                    // Millimetre or degree values go back to internal units through the
                    // parameter's display unit, e.g. 300 with a millimetre display unit becomes
                    // 300 / 304.8 ≈ 0.984 ft.
                    parameter.Set(UnitUtils.ConvertToInternalUnits((double)value, parameter.DisplayUnitType));
                }
                else if (property.ValueType == typeof(string))
                {
                    parameter.Set((string)value);
                }
                else if (property.ValueType == typeof(ElementId))
                {
                    parameter.Set((ElementId)value);
                }
                else if (property.ValueType == typeof(Element))
                {
                    // Element values are stored by their id.
                    parameter.Set(((Element)value).Id);
                }
            }
        }

        private static Parameter GetParameter(Element element, RevitParamProperty property)
        {
            // When several parameters share the name, only the first is read or written.
            return element.GetParameters(property.RevitParamName).FirstOrDefault();
        }

        /// <summary>
        /// 是/否参数（整数 1 为是）；图元没有此参数时为 false
        /// </summary>
        protected bool GetParamBool(Element element, RevitParamProperty property)
        {
            var parameter = GetParameter(element, property);
            // Only exactly 1 reads as true.
            return parameter != null && parameter.AsInteger() == 1;
        }

        /// <summary>
        /// 整数参数；图元没有此参数时为 0
        /// </summary>
        protected int GetParamInt(Element element, RevitParamProperty property)
        {
            var parameter = GetParameter(element, property);
            // A missing parameter reads as 0, the same as a stored 0.
            return parameter == null ? 0 : parameter.AsInteger();
        }

        /// <summary>
        /// 数值参数，从内部单位换算为参数的显示单位（长度毫米、角度度）；图元没有此参数时为 0
        /// </summary>
        protected double GetParamDouble(Element element, RevitParamProperty property)
        {
            var parameter = GetParameter(element, property);
            // Inverse of the write conversion: 0.984252 ft with a millimetre display unit reads as
            // 300.0.
            return parameter == null ? 0d : UnitUtils.ConvertFromInternalUnits(parameter.AsDouble(), parameter.DisplayUnitType);
        }

        /// <summary>
        /// 文字参数；图元没有此参数时为 null
        /// </summary>
        protected string GetParamString(Element element, RevitParamProperty property)
        {
            return GetParameter(element, property)?.AsString();
        }

        /// <summary>
        /// 图元 Id 参数（材质、嵌套族类型）；图元没有此参数时为 InvalidElementId
        /// </summary>
        protected ElementId GetParamElementId(Element element, RevitParamProperty property)
        {
            var parameter = GetParameter(element, property);
            return parameter == null ? ElementId.InvalidElementId : parameter.AsElementId();
        }

        /// <summary>
        /// 图元参数指向的图元；图元没有此参数或指向无效 Id 时为 null
        /// </summary>
        protected Element GetParamElement(Element element, RevitParamProperty property)
        {
            var parameter = GetParameter(element, property);
            return parameter == null ? null : element.Document.GetElement(parameter.AsElementId());
        }
        #endregion

        #region 键值对
        /// <summary>
        /// 参数表的副本（参数值对象与本实体共用），用于属性面板
        /// </summary>
        public Dictionary<RevitParamProperty, RevitParamValue> GetKeyValueDic()
        {
            // Edits through the copy's value objects bypass SetValue, so they raise no events and
            // record no history.
            return new Dictionary<RevitParamProperty, RevitParamValue>(propertyValueDic);
        }

        /// <summary>
        /// 全部参数的 Revit 参数名-当前值
        /// </summary>
        public IEnumerable<KeyValuePair<string, object>> GetKeyValues()
        {
            // ToList takes a snapshot, so later edits do not change the returned pairs.
            return propertyValueDic.Select(p => new KeyValuePair<string, object>(p.Key.RevitParamName, p.Value.Value)).ToList();
        }

        /// <summary>
        /// 取走上次取走以来的历史记录（Revit 参数名-修改前的值，按修改顺序），粘贴它即撤销这些修改
        /// </summary>
        public IEnumerable<KeyValuePair<string, object>> GetHistoryKeyValues()
        {
            // Copy then clear, so each recorded change is handed out once.
            var pairs = historyPairs.ToList();
            historyPairs.Clear();
            return pairs;
        }

        /// <summary>
        /// 按 Revit 参数名粘贴值（不发事件、不记历史）；本实体没有的键忽略，同一键出现多次时后者为准
        /// </summary>
        public void PasteValues(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // Several properties may share a Revit name, so each name maps to a list and all of
            // them receive the value; null names are left out since they cannot be dictionary
            // keys.
            var properties = propertyValueDic.Keys.GroupBy(p => p.RevitParamName).Where(g => g.Key != null).ToDictionary(g => g.Key, g => g.ToList());
            foreach (var pair in pairs)
            {
                if (pair.Key == null || !properties.TryGetValue(pair.Key, out var list))
                {
                    continue;
                }
                foreach (var property in list)
                {
                    var paramValue = propertyValueDic[property];
                    // Only values that actually differ raise PropertyChanged, compared with plain
                    // Equals.
                    if (!Equals(paramValue.Value, pair.Value))
                    {
                        paramValue.Value = pair.Value;
                        OnPropertyChanged(property.ParamName);
                    }
                }
            }
        }

        /// <summary>
        /// 与键值对比较：本实体的每个参数，只要键值对里有同名的键，值都要相同（数值允许误差）
        /// </summary>
        public bool IsSimilarTo(IEnumerable<KeyValuePair<string, object>> pairs)
        {
            // Null keys are dropped, and for a repeated key the last pair wins.
            var dstPairs = pairs.Where(p => p.Key != null).GroupBy(p => p.Key).ToDictionary(g => g.Key, g => g.Last());
            foreach (var ori in propertyValueDic)
            {
                // Only names present on both sides are compared; an empty pair list therefore
                // gives true.
                if (dstPairs.TryGetValue(ori.Key.RevitParamName, out var dst) && !OnIsSimilarTo(ori, dst))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 单个参数的相似比较，子类可放宽
        /// </summary>
        protected virtual bool OnIsSimilarTo(KeyValuePair<RevitParamProperty, RevitParamValue> ori, KeyValuePair<string, object> dst)
        {
            // An override sees the current value, not the default, on the left side.
            return IsSameValue(ori.Key, ori.Value.Value, dst.Value);
        }

        /// <summary>
        /// Two nulls are equal; doubles compare with CommonExpand's tolerance, elements by id,
        /// everything else with Equals.
        /// </summary>
        private static bool IsSameValue(RevitParamProperty property, object value1, object value2)
        {
            if (value1 == null || value2 == null)
            {
                // A null on only one side counts as different.
                return value1 == null && value2 == null;
            }
            if (property.ValueType == typeof(double) && !(value1 is string) && !(value2 is string) && value1 is IConvertible && value2 is IConvertible)
            {
                return Convert.ToDouble(value1).IsAlmostEqualTo(Convert.ToDouble(value2));
            }
            if (value1 is Element element1 && value2 is Element element2)
            {
                // Two Element objects with the same id match even when they are different objects.
                return element1.Id == element2.Id;
            }
            // ElementId, strings and any other type compare through Equals.
            return value1.Equals(value2);
        }
        #endregion

        #region 默认值
        /// <summary>
        /// 是否有参数的当前值与默认值不同
        /// </summary>
        public bool JudgeIsChanged()
        {
            // This uses the tolerant comparison, whereas RestoreToDefaultValues uses plain Equals,
            // so a value that drifted within tolerance counts as unchanged here yet is still reset
            // there.
            return propertyValueDic.Any(p => !IsSameValue(p.Key, p.Value.Value, p.Value.DefaultValue));
        }

        /// <summary>
        /// 把当前值设为默认值（读入或保存后调用）
        /// </summary>
        public void SetDefaultValues()
        {
            foreach (var paramValue in propertyValueDic.Values)
            {
                paramValue.DefaultValue = paramValue.Value;
            }
        }

        /// <summary>
        /// 把当前值恢复为默认值
        /// </summary>
        public void RestoreToDefaultValues()
        {
            foreach (var pair in propertyValueDic)
            {
                if (!Equals(pair.Value.Value, pair.Value.DefaultValue))
                {
                    pair.Value.Value = pair.Value.DefaultValue;
                    // Only properties that actually change raise PropertyChanged; no ParamChanged
                    // or history entry results.
                    OnPropertyChanged(pair.Key.ParamName);
                }
            }
        }

        /// <summary>
        /// 从图元重新读入各参数的默认值（当前值不变）
        /// </summary>
        public void ReloadPropertyDefaultValues(Element element)
        {
            foreach (var pair in propertyValueDic)
            {
                // Without an element every default becomes null, so JudgeIsChanged then reports
                // any non-null current value as changed.
                pair.Value.DefaultValue = element == null ? null : ReadParamValue(element, pair.Key);
            }
        }
        #endregion
    }
}

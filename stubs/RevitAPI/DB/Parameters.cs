// Stand-in for the Revit host (Autodesk.Revit.DB): parameters found by name, with typed values (doubles in internal units: feet, radians).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId
    }

    /// <summary>
    /// Built-in parameters; a built-in parameter's id is its (negative) value.
    /// </summary>
    public enum BuiltInParameter
    {
        INVALID = -1,
        FLOOR_HEIGHTABOVELEVEL_PARAM = -1001529,
        FAMILY_LEVEL_PARAM = -1002063,
        INSTANCE_REFERENCE_LEVEL_PARAM = -1001383
    }

    public enum DisplayUnitType
    {
        DUT_GENERAL,
        DUT_MILLIMETERS,
        DUT_DECIMAL_DEGREES
    }

    public static class UnitUtils
    {
        /// <summary>Millimetres to feet, degrees to radians; a general number stays.</summary>
        public static double ConvertToInternalUnits(double value, DisplayUnitType displayUnit)
        {
            return displayUnit == DisplayUnitType.DUT_MILLIMETERS ? value / 304.8 : displayUnit == DisplayUnitType.DUT_DECIMAL_DEGREES ? value * Math.PI / 180 : value;
        }

        public static double ConvertFromInternalUnits(double value, DisplayUnitType displayUnit)
        {
            return displayUnit == DisplayUnitType.DUT_MILLIMETERS ? value * 304.8 : displayUnit == DisplayUnitType.DUT_DECIMAL_DEGREES ? value * 180 / Math.PI : value;
        }
    }

    public abstract class Definition
    {
        internal Definition(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// The definition of a parameter of the document.
    /// </summary>
    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name) : base(name)
        {
        }

        /// <summary>Whether the parameter shows in the properties panel. Settable in the stand-in only (Revit fixes it when the parameter is made).</summary>
        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// A value of an element: read with the As* method of its storage type (the others give 0 / null /
    /// InvalidElementId), written with Set inside a transaction.
    /// </summary>
    public class Parameter
    {
        internal readonly Element element;
        internal object value;

        internal Parameter(Element element, string name, StorageType storageType, object value, BuiltInParameter builtInParameter, DisplayUnitType displayUnitType = DisplayUnitType.DUT_MILLIMETERS)
        {
            this.element = element;
            ownDefinition = new InternalDefinition(name);
            StorageType = storageType;
            this.value = value;
            BuiltInParameter = builtInParameter;
            this.displayUnitType = displayUnitType;
        }

        private readonly DisplayUnitType displayUnitType;
        private readonly InternalDefinition ownDefinition;

        /// <summary>One definition per parameter name in a document (shared by the elements that have the parameter).</summary>
        public Definition Definition
        {
            get { return element.document?.GetDefinition(ownDefinition) ?? ownDefinition; }
        }

        public StorageType StorageType { get; }

        /// <summary>The unit a double value is shown in (lengths millimetres, angles degrees, numbers general).</summary>
        public DisplayUnitType DisplayUnitType
        {
            get
            {
                if (StorageType != StorageType.Double)
                {
                    throw new InvalidOperationException("Only a double parameter has a display unit.");
                }
                return displayUnitType;
            }
        }

        internal BuiltInParameter BuiltInParameter { get; }

        /// <summary>A built-in parameter's id is its enum value; any other parameter's id is one per name in the document.</summary>
        public ElementId Id
        {
            get { return BuiltInParameter != BuiltInParameter.INVALID ? new ElementId((int)BuiltInParameter) : element.document.GetParameterId(Definition.Name); }
        }

        public double AsDouble()
        {
            return StorageType == StorageType.Double ? (double)value : 0;
        }

        public int AsInteger()
        {
            return StorageType == StorageType.Integer ? (int)value : 0;
        }

        public string AsString()
        {
            return StorageType == StorageType.String ? (string)value : null;
        }

        public ElementId AsElementId()
        {
            return StorageType == StorageType.ElementId ? (ElementId)value : ElementId.InvalidElementId;
        }

        /// <summary>The value as shown: a double in its display unit, an integer, the string, or the name of the element an id names.</summary>
        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.Double:
                    double shown = UnitUtils.ConvertFromInternalUnits((double)value, displayUnitType);
                    return displayUnitType == DisplayUnitType.DUT_DECIMAL_DEGREES ? shown.ToString("0.00") + "°" : Math.Round(shown, 2).ToString("0.##");
                case StorageType.Integer:
                    return ((int)value).ToString();
                case StorageType.String:
                    return (string)value;
                case StorageType.ElementId:
                    return element.document?.GetElement((ElementId)value)?.Name ?? "";
                default:
                    return null;
            }
        }

        public bool Set(double value)
        {
            return StorageType == StorageType.Double && Assign(value);
        }

        /// <summary>Sets an integer parameter, or a double parameter to the whole number.</summary>
        public bool Set(int value)
        {
            return StorageType == StorageType.Integer ? Assign(value) : StorageType == StorageType.Double && Assign((double)value);
        }

        public bool Set(string value)
        {
            return StorageType == StorageType.String && Assign(value);
        }

        public bool Set(ElementId value)
        {
            return StorageType == StorageType.ElementId && Assign(value);
        }

        private bool Assign(object newValue)
        {
            object old = value;
            ElementId oldLevelId = element.levelId;
            element.document.Modify(element, () =>
            {
                value = old;
                element.levelId = oldLevelId;
            });
            value = newValue;
            if (IsLevelParameter)
            {
                element.levelId = (ElementId)newValue;
            }
            return true;
        }

        /// <summary>The level parameter of a placed instance, which stands for its LevelId.</summary>
        internal bool IsLevelParameter
        {
            get { return BuiltInParameter == BuiltInParameter.FAMILY_LEVEL_PARAM || BuiltInParameter == BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM; }
        }

        internal Parameter CopyFor(Element owner)
        {
            return new Parameter(owner, Definition.Name, StorageType, value, BuiltInParameter, displayUnitType);
        }
    }

    public class ParameterSet : IEnumerable
    {
        private readonly List<Parameter> items;

        internal ParameterSet(IEnumerable<Parameter> parameters)
        {
            items = new List<Parameter>(parameters);
        }

        public int Size
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

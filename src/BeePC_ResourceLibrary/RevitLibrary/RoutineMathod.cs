/*
 * Converts lengths between millimetres and Revit feet, reads one parameter's value by name, and
 * sums a family instance's solid volume. GetPCComVolumn adds up the instance's own solids, goes
 * into nested geometry instances and sub-components, and then CubeFeetToRice turns the cubic-foot
 * total into cubic metres rounded to three decimals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 常用单位换算
    /// </summary>
    public static class RoutineMathod
    {
        /// <summary>
        /// About 3.28084 feet per metre. Its cube, about 35.3147, is the number of cubic feet in
        /// one cubic metre.
        /// </summary>
        private const double FeetPerMeter = 1 / 0.3048;

        /// <summary>
        /// 毫米转英尺（Revit 内部单位）
        /// </summary>
        public static double MMToFeet(this double mm)
        {
            // 304.8 mm make one foot, so 3048.0 gives 10.0.
            return mm / 304.8;
        }

        /// <summary>
        /// 毫米转英尺（Revit 内部单位）
        /// </summary>
        public static double MMToFeet(this int mm)
        {
            // The int is promoted to double before dividing, so nothing is truncated: 100 gives
            // about 0.328.
            return mm / 304.8;
        }

        /// <summary>
        /// 英尺转毫米
        /// </summary>
        public static double FeetToMM(this double feet)
        {
            return feet * 304.8;
        }

        /// <summary>
        /// 立方英尺转立方米，并按 digits 位小数舍入
        /// </summary>
        public static double CubeFeetToRice(double cubeFeet, int digits = 3, MidpointRounding mode = MidpointRounding.ToEven)
        {
            // For example, 35.3147 cubic feet divided by 35.3147 gives 1.000. With ToEven, a value
            // that falls exactly halfway at the last kept digit rounds to the even neighbour.
            return Math.Round(cubeFeet / Math.Pow(FeetPerMeter, 3), digits, mode);
        }

        /// <summary>
        /// 按参数名从参数集取值：长度以毫米（isInternalUnits 为 true 时以内部单位）返回，
        /// 整数、文字、图元 Id 原样返回；没有该参数时为 null
        /// </summary>
        public static object GetElementParameterValue(string parameterName, ParameterSet parameters, bool isInternalUnits)
        {
            // Only the first parameter with this name is used. Later parameters with the same name
            // are never read, and an empty set falls through to null.
            foreach (Parameter parameter in parameters)
            {
                if (parameter.Definition.Name != parameterName)
                {
                    continue;
                }
                switch (parameter.StorageType)
                {
                    case StorageType.Double:
                        return isInternalUnits ? parameter.AsDouble() : parameter.AsDouble().ConvertFromInternalUnits();
                    case StorageType.Integer:
                        return parameter.AsInteger();
                    case StorageType.String:
                        return parameter.AsString();
                    case StorageType.ElementId:
                        return parameter.AsElementId();
                    default:
                        // Any other storage type, such as None, also gives null, so a caller
                        // cannot tell it apart from a missing parameter.
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 预制构件混凝土体积（立方米）：构件及其嵌套子构件全部实体体积之和
        /// </summary>
        public static double GetPCComVolumn(Document doc, FamilyInstance instance)
        {
            return CubeFeetToRice(GetSolidVolume(doc, instance));
        }

        private static double GetSolidVolume(Document doc, FamilyInstance instance)
        {
            double volume = 0;
            // The instance may have no geometry, which is why the null check follows. Solids are
            // read at Fine detail.
            GeometryElement geometry = instance.get_Geometry(new Options { DetailLevel = ViewDetailLevel.Fine });
            if (geometry != null)
            {
                volume += GetSolidVolume(geometry);
            }
            // Each nested family instance is added through the same method, so sub-components
            // nested at any depth are counted.
            foreach (ElementId id in instance.GetSubComponentIds())
            {
                if (doc.GetElement(id) is FamilyInstance sub)
                {
                    volume += GetSolidVolume(doc, sub);
                }
            }
            return volume;
        }

        private static double GetSolidVolume(IEnumerable<GeometryObject> geometry)
        {
            double volume = 0;
            foreach (GeometryObject obj in geometry)
            {
                if (obj is Solid solid)
                {
                    volume += solid.Volume;
                }
                else if (obj is GeometryInstance geometryInstance)
                {
                    // Symbol geometry is summed without the instance transform. A rigid or
                    // mirrored placement does not change a solid's volume.
                    volume += GetSolidVolume(geometryInstance.SymbolGeometry);
                }
            }
            return volume;
        }
    }
}

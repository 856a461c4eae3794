using System;
using System.Collections.Generic;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 数值布置计算
    /// </summary>
    public static class DigitalOperationUtils
    {
        /// <summary>
        /// 两端等分：在 start 到 start + length 之间按不大于 maxDistance 的相等间距布置，
        /// 返回中间各点的位置（不含两端）
        /// </summary>
        public static List<double> Calc_两端等分_ReturnLocation(double length, double maxDistance, double start)
        {
            List<double> locations = new List<double>();
            int count = (int)Math.Ceiling(length / maxDistance - CommonExpand.DoubleDifValue);
            for (int i = 1; i < count; i++)
            {
                locations.Add(start + length * i / count);
            }
            return locations;
        }
    }
}

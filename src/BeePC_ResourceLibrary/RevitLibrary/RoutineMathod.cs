using System;

namespace BeePC_ResourceLibrary.RevitLibrary
{
    /// <summary>
    /// 常用单位换算
    /// </summary>
    public static class RoutineMathod
    {
        /// <summary>
        /// 毫米转英尺（Revit 内部单位）
        /// </summary>
        public static double MMToFeet(double mm)
        {
            return mm / 304.8;
        }
    }
}

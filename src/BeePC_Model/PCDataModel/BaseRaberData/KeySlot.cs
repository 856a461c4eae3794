/*
 * Describes a slot by its box corners MinXYZ and MaxXYZ, its width, length, depth and distance,
 * and whether it runs through; nothing here computes these values.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.PCDataModel.BaseRaberData
{
    public class KeySlot
    {
        public XYZ MinXYZ { get; set; }
        public XYZ MaxXYZ { get; set; }
        public double Width { get; set; }
        public double Length { get; set; }
        public double Depth { get; set; }
        /// <summary>
        /// 距离
        /// </summary>
        public double Distance { get; set; }
        /// <summary>
        /// 是否贯通
        /// </summary>
        public bool IsThrough { get; set; }
    }
}

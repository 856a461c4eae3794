/*
 * Plain data: LineRaber plus an end length, Radturn, Rowindex, Colindex and a centre-line length,
 * all settable, with no logic of its own.
 */
namespace BeePC_Model.PCDataModel.BaseRaberData
{
    public class BraceRebar : LineRaber
    {
        public double EndLength { get; set; }
        public double Radturn { get; set; }
        public int Rowindex { get; set; }
        public int Colindex { get; set; }
        /// <summary>
        /// 中心线长度
        /// </summary>
        public double CLength { get; set; }
    }
}

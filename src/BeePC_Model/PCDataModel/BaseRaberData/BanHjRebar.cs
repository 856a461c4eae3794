/*
 * Extends LineRaber with left and right distances and extension lengths, and overrides Clone so
 * that the copy carries these values along with the inherited diameter, name, level and end
 * points.
 */
using BeePC_ResourceLibrary.CommonLibrary;
namespace BeePC_Model.PCDataModel.BaseRaberData
{
    public class BanHjRebar : LineRaber
    {
        /// <summary>
        /// 桁架左距离
        /// </summary>
        public double Distance_Left { get; set; }
        /// <summary>
        /// 桁架右距离
        /// </summary>
        public double Distance_Right { get; set; }

        public double ExpendLen_Left { get; set; }

        public double ExpendLen_Right { get; set; }
        /// <summary>
        /// Copies every value, the extension lengths and level included.
        /// </summary>
        public override object Clone()
        {
            // Clone returns object, so callers must cast the result back to BanHjRebar; the
            // inherited RaberSp and RaberEp are assigned to the new instance as they are.
            return new BanHjRebar()
            {
                Dia = this.Dia,
                Distance_Left = this.Distance_Left,
                Distance_Right = this.Distance_Right,
                ExpendLen_Left = this.ExpendLen_Left,
                ExpendLen_Right = this.ExpendLen_Right,
                Name = this.Name,
                RebarLevel = this.RebarLevel,
                RaberEp = this.RaberEp,
                RaberSp = this.RaberSp
            };
        }
    }
}

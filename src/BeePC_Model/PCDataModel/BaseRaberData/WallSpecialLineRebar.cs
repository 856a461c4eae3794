/*
 * Adds start and end angles, lengths and expend lengths to LineRaber, and SameModel compares all
 * six within 0.00328 on top of the base comparison.
 */
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.PCDataModel.BaseRaberData
{
  public  class WallSpecialLineRebar:LineRaber
    {
        public double SpAngle { get; set; }
        public double EpAngle { get; set; }
        public double SpLength { get; set; }
        public double EpLength { get; set; }
        /// <summary>
        /// 搭接范围
        /// </summary>
        public double SExpendL { get; set; }
        /// <summary>
        /// End-side counterpart of SExpendL; both values take part in SameModel.
        /// </summary>
        public double EExpendL { get; set; }

        public override bool SameModel(object obj)
        {
            bool result = base.SameModel(obj);
            // When obj is not a WallSpecialLineRebar, the extra fields are skipped and the base
            // result is returned unchanged, so the method can still return true.
            if (result&&obj is WallSpecialLineRebar)
            {
              var t=  obj as WallSpecialLineRebar;
                if (SpAngle.IsAlmostEqualTo(t.SpAngle, 0.00328) &&
                    EpAngle.IsAlmostEqualTo(t.EpAngle, 0.00328) &&
                                      SpLength.IsAlmostEqualTo(t.SpLength, 0.00328) &&
                                      EpLength.IsAlmostEqualTo(t.EpLength, 0.00328) &&
                                      SExpendL.IsAlmostEqualTo(t.SExpendL, 0.00328) &&
                                      EExpendL.IsAlmostEqualTo(t.EExpendL, 0.00328)
                                      )
                {
                    result = true;
                }
                else
                {
                    result = false;
                }

            }
            return result;
        }
    }
}

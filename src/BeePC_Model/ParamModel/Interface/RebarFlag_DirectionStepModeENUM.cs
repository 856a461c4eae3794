/*
 * Two flag stepping modes with the values 0 and 1; the default is HToV.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public enum RebarFlag_DirectionStepModeENUM
    {
        HToV = 0,     //水平转竖直方向
        VToH = 1      //竖直转水平方向
    }
}

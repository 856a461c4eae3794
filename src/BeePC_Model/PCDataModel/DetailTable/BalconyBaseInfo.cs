/*
 * Extends BeamBaseInfo with settable Width and Length values and adds no logic of its own.
 */
using System.Runtime.CompilerServices;

namespace BeePC_Model.PCDataModel.DetailTable
{
    /// <summary>
    /// 梁配筋详图---变构件的公共属性
    /// </summary>
    public class BalconyBaseInfo : BeamBaseInfo
    {
        public double Width { get; set; }

        public double Length { get; set; }
    }
}

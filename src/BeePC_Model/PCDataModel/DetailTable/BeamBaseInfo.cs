/*
 * Adds a beam identifier and the weight of a single beam to absSinglePCBaseInfo.
 */
using BeePC_Model.CommonModel.CommonDetailTable;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BeamBaseInfo: absSinglePCBaseInfo
    {
        public string BeamIdName { get; set; }

        /// <summary>
        /// 单片梁重量
        /// </summary>
        public double BeamWeight { get; set; }
    }
}

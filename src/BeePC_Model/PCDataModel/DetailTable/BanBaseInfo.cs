/*
 * Plain data holder adding names, two heights, length, width, concrete volume and weight to
 * absSinglePCBaseInfo. The constructor sets no defaults, so doubles start at zero and strings at
 * null.
 */
using BeePC_Model.CommonModel.CommonDetailTable;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BanBaseInfo : absSinglePCBaseInfo
    {
        public string BanIdName { get; set; }

        public string BanName { get; set; }
        public double BanDiHeight { get; set; }
        public double BanDHHeight { get; set; }
        public double BanLength { get; set; }
        public double BanWidth { get; set; }
        public double ConcreteVolume { get; set; }
        public double BanWeight { get; set; }
        public BanBaseInfo()
        { }

    }
}

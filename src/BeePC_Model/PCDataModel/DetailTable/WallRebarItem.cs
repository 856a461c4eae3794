/*
 * BeamRebarItem row with one extra free-text Note, null until assigned.
 */
using BeePC_Model.CommonModel.CommonDetailTable;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class WallRebarItem : BeamRebarItem
    {
        public string Note { get; set; }
        public WallRebarItem()
        { }

    }
}

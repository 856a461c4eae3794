/*
 * Balcony rebar row carrying exactly the members inherited from BeamRebarItem.
 */
using BeePC_Model.CommonModel.CommonDetailTable;
using BeePC_ResourceLibrary.RevitLibrary;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class BalconyRebarItem : BeamRebarItem
    {
        public BalconyRebarItem()
        { }

    }
}

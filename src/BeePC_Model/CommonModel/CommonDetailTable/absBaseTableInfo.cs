/*
 * Abstract base shared by the detail-table row classes; it holds no state.
 */
namespace BeePC_Model.CommonModel.CommonDetailTable
{
    public abstract class absBaseTableInfo
    {
        protected absBaseTableInfo()
        {

        }
    }
}

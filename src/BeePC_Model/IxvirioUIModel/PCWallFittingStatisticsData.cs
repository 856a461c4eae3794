/*
 * Wall fitting report row inheriting everything from PCColumnFittingStatisticsData unchanged.
 */
namespace BeePC_Model.IxvirioUIModel
{
    public class PCWallFittingStatisticsData: PCColumnFittingStatisticsData
    {
    }
}

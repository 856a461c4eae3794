/*
 * Exterior wall fitting report row adding nothing to ReportBaseData's fields.
 */
namespace BeePC_Model.IxvirioUIModel
{
    public class PCExteriorWallFittingStatisticsData : ReportBaseData
    {
    }
}

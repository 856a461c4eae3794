/*
 * Represents one bar line of the floor slab rebar report, reading its figures from a BanRebarItem
 * plus a separately set seismic grade.
 */
using BeePC_Model.PCDataModel.DetailTable;
using System;

namespace BeePC_Model.IxvirioUIModel
{
    public class PCFloorRebarStatisticsData : ReportBaseData
    {
        public BanRebarItem FloorRebarInfo { get; set; }

        public string AseismicGrade { get; set; }

        public override string this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Id.ToString();
                    case 1:
                        // FloorRebarInfo must be set before columns 1–3 or 6–10 are read, because
                        // they dereference it directly.
                        return FloorRebarInfo.RebarIdName;
                    case 2:
                        return Math.Round(FloorRebarInfo.Dia, 0).ToString();
                    case 3:
                        return FloorRebarInfo.RebarLevel;
                    case 4:
                        return AseismicGrade;
                    case 5:
                        // Column 5 returns the fixed text "Image" rather than data.
                        return "Image";
                    case 6:
                        return FloorRebarInfo.Count.ToString();
                    case 7:
                        return Math.Round(FloorRebarInfo.Length, 2).ToString();
                    case 8:
                        // Per-bar weight is derived here, not stored: Length × 0.00617 × Dia × Dia
                        // / 1000. For example, Length 2000 and Dia 10 give 1.234, shown as "1.23".
                        return Math.Round(FloorRebarInfo.Length * 0.00617 * FloorRebarInfo.Dia * FloorRebarInfo.Dia / 1000, 2).ToString("#0.00");
                    case 9:
                        return Math.Round(FloorRebarInfo.TotalLength, 2).ToString();
                    case 10:
                        return Math.Round(FloorRebarInfo.TotalWeight, 2).ToString("#0.00");
                    default:
                        return "";
                }
            }
        }
    }
}

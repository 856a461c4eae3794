/*
 * Plain data row for a detail table that extends absBaseTableInfo with text fields and a Count
 * held as a double, so non-integer quantities fit. It carries no logic.
 */
using BeePC_BraleNo_UI.AtlaView.ViewAssists;
using BeePC_Model.CommonModel.CommonDetailTable;
using BeePC_ResourceLibrary.RevitLibrary;
using Newtonsoft.Json;

namespace BeePC_Model.PCDataModel.DetailTable
{
    public class PCFjItem : absBaseTableInfo
    {
        public string FjIdName { get; set; }

        public string FjName { get; set; }

        public string Specifications { get; set; }

        public double Count { get; set; }

        public string Beizhu { get; set; }

        public string Unit { get; set; }
       
    }
}

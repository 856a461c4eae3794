using Autodesk.Revit.DB;
using RalneNix_ResourceLibrary.RevitLibrary;
using RalneNix_BaseModel.Enum;

namespace ZalteDex.PCDataModel.GjDataModel
{
    /// <summary>
    /// 吊 模 
    /// </summary>
    public class HoistModel : GJModel
    {
        public HoistEnum EHoist { get; set; }
        public string HoistMark { get; set; }
    }
}

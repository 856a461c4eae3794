/*
 * Column key slot: a normal, min/max corners, embedded plate depth and a distance.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_KeySlot_Column : IBeePCChild
    {
        XYZ Normal { get; }
        XYZ Min { get; }
        XYZ Max { get; }
        double Depth { get; }//预埋铁件厚度
        double Distance { get; }
    }
}

/*
 * Front view of a balcony slab: outer and inner min/max corners, the flanging type, and whether
 * the inner border is dashed.
 */
using Autodesk.Revit.DB;
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_BalconyCement_Front : IBeePCChild
    {
        XYZ OutMinXYZ { get; }
        XYZ OutMaxXYZ { get; }
        XYZ InMinXYZ { get; }
        XYZ InMaxXYZ { get; }
        int FlangingType { get; }

        bool InBorderDashed { get; }



    }
}

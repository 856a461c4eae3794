/*
 * Hole child bounded by a Min and a Max corner point.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Hole : IBeePCChild
    {
        XYZ Min { get; }
        XYZ Max { get; }
    }
}

/*
 * Stair drip line given as four XYZ points plus a width and a height.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_DripLine_Stair : IBeePCChild_HaveID
    {
        XYZ XYZ1 { get; }
        XYZ XYZ2 { get; }
        XYZ XYZ3 { get; }
        XYZ XYZ4 { get; }
        double Width { get; }
        double Height { get; }
    }
}

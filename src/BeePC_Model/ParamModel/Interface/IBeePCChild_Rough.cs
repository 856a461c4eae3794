/*
 * Rough child placed at one XYZ point with a DirectionFlagMode value.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Rough : IBeePCChild
    {
        XYZ XYZ { get; }
        DirectionFlagModeENUM DirectionFlagMode { get; }
    }
}

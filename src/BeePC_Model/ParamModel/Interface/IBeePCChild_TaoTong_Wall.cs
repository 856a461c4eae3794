/*
 * Wall child bounded by two Revit points, MinXyz and MaxXyz.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_TaoTong_Wall: IBeePCChild
    {
        Autodesk.Revit.DB.XYZ MinXyz { get; }
        Autodesk.Revit.DB.XYZ MaxXyz { get; }
    }
}

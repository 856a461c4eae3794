/*
 * Stair rebar child given by five numbered Revit points, a diameter and an ExpandLength, all
 * read-only.
 */
namespace BeePC_Model.ParamModel.Interface
{
    // 梯口筋
    public interface IBeePCChild_Rebar_HangingPoint_Stair : IBeePCChild_HaveID
    {
        Autodesk.Revit.DB.XYZ XYZ1 { get; }
        Autodesk.Revit.DB.XYZ XYZ2 { get; }
        Autodesk.Revit.DB.XYZ XYZ3 { get; }
        Autodesk.Revit.DB.XYZ XYZ4 { get; }
        Autodesk.Revit.DB.XYZ XYZ5 { get; }

        double Diameter { get; }

        double ExpandLength { get; }
    }
}

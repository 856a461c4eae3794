/*
 * Stair rebar child with two upper and three lower points, a separate diameter for each group and
 * an IsUp flag, all read-only.
 */
namespace BeePC_Model.ParamModel.Interface
{
    // 箍筋
    public interface IBeePCChild_Rebar_Vertical_Stair : IBeePCChild_HaveID
    {
        Autodesk.Revit.DB.XYZ Up1 { get; }
        Autodesk.Revit.DB.XYZ Up2 { get; }

        double Up_Diameter { get; }

        Autodesk.Revit.DB.XYZ Down1 { get; }
        Autodesk.Revit.DB.XYZ Down2 { get; }
        Autodesk.Revit.DB.XYZ Down3 { get; }

        double Down_Diameter { get; }

        bool IsUp { get; }
    }
}

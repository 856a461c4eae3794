/*
 * Stair rebar child given by four upper points, three lower points and one diameter, all read-only
 * Revit XYZ values.
 */
namespace BeePC_Model.ParamModel.Interface
{
    // 箍筋
    public interface IBeePCChild_Rebar_Edge_Stair : IBeePCChild_HaveID
    {
        Autodesk.Revit.DB.XYZ Up1 { get; }
        Autodesk.Revit.DB.XYZ Up2 { get; }
        Autodesk.Revit.DB.XYZ Up3 { get; }
        Autodesk.Revit.DB.XYZ Up4 { get; }

        Autodesk.Revit.DB.XYZ Down1 { get; }
        Autodesk.Revit.DB.XYZ Down2 { get; }
        Autodesk.Revit.DB.XYZ Down3 { get; }

        double Diameter { get; }
    }
}

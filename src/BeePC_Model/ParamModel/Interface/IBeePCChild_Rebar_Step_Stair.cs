/*
 * Stair step rebar child: an origin, two min and max point pairs, a diameter, an angle and a
 * length, all read-only.
 */
namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Rebar_Step_Stair: IBeePCChild_HaveID
    {
        Autodesk.Revit.DB.XYZ Origin { get; }
        Autodesk.Revit.DB.XYZ Min { get; }
        Autodesk.Revit.DB.XYZ Max { get; }

        Autodesk.Revit.DB.XYZ Min1 { get; }
        Autodesk.Revit.DB.XYZ Max1 { get; }

        double Diameter { get; }
        double Angle { get; }
        double Length { get; }
    }
}

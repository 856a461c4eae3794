/*
 * Beam truss with an ID: an end point, a new normal, and left and right start and end points.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Truss_Beam: IBeePCChild_HaveID
    {
        Autodesk.Revit.DB.XYZ XYZ_EndXYZ { get; }

        Autodesk.Revit.DB.XYZ XYZ_NewNormal { get; }

        XYZ LeftStart { get; }

        XYZ LeftEnd { get; }

        XYZ RightStart { get; }

        XYZ RightEnd { get; }
    }
}

/*
 * Stair anti-skid slot geometry: three XYZ_Dottom_Left/XYZ_Top_Left point pairs, two widths, a
 * height, and distances to the bottom and top.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_AntiSkidSlot_Stair : IBeePCChild_HaveID
    {
        XYZ XYZ_Dottom_Left1 { get; }
        XYZ XYZ_Top_Left1 { get; }

        XYZ XYZ_Dottom_Left2 { get; }
        XYZ XYZ_Top_Left2 { get; }

        XYZ XYZ_Dottom_Left3 { get; }
        XYZ XYZ_Top_Left3 { get; }

        double Width1 { get; }
        double Width2 { get; }
        double Height { get; }

        double Distance_ToBottom { get; }
        double Distance_ToTop { get; }
    }
}

/*
 * Read-only geometry for a stair pin key child that inherits IBeePCChild_HaveID. It has three
 * Revit points with separate upper and lower diameters, then an upper and a lower center, each
 * with five U points, and one U diameter and one angle diameter.
 */
namespace BeePC_Model.ParamModel.Interface
{
    // 销键
    public interface IBeePCChild_PinKey_Stair : IBeePCChild_HaveID
    {
        Autodesk.Revit.DB.XYZ XYZ1_PinKey { get; }
        Autodesk.Revit.DB.XYZ XYZ2_PinKey { get; }
        Autodesk.Revit.DB.XYZ XYZ3_PinKey { get; }
        /// <summary>
        /// Only the pin key itself has separate up and down diameters; both sets of U points share
        /// the single Diameter_U.
        /// </summary>
        double Diameter_PinKey_Up { get; }
        double Diameter_PinKey_Down { get; }

        Autodesk.Revit.DB.XYZ Center_Up { get; }
        Autodesk.Revit.DB.XYZ Center_Down { get; }
        Autodesk.Revit.DB.XYZ XYZ1_U_Up { get; }
        Autodesk.Revit.DB.XYZ XYZ2_U_Up { get; }
        Autodesk.Revit.DB.XYZ XYZ3_U_Up { get; }
        Autodesk.Revit.DB.XYZ XYZ4_U_Up { get; }
        Autodesk.Revit.DB.XYZ XYZ5_U_Up { get; }
        Autodesk.Revit.DB.XYZ XYZ1_U_Down { get; }
        Autodesk.Revit.DB.XYZ XYZ2_U_Down { get; }
        Autodesk.Revit.DB.XYZ XYZ3_U_Down { get; }
        Autodesk.Revit.DB.XYZ XYZ4_U_Down { get; }
        Autodesk.Revit.DB.XYZ XYZ5_U_Down { get; }
        double Diameter_U { get; }
        double Diameter_Angle { get; }
    }
}

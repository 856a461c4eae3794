/*
 * Beam hanging point with an ID: an origin, three left and three right min/max point pairs, a
 * diameter and a side flag.
 */
using Autodesk.Revit.DB;


namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 吊点
    /// </summary>
    public interface IBeePCChild_HangingPoint_Beam: IBeePCChild_HaveID
    {
        XYZ Origin { get; }

        /// <summary>
        /// This is an int code, not the HangingPointTypeENUM used by the floor and general hanging
        /// points.
        /// </summary>
        int HangingPointType { get; }
        XYZ Min_Left1 { get; }
        XYZ Max_Left1 { get; }
        XYZ Min_Left2 { get; }
        XYZ Max_Left2 { get; }
        XYZ Min_Left3 { get; }
        XYZ Max_Left3 { get; }
        XYZ Min_Right1 { get; }
        XYZ Max_Right1 { get; }
        XYZ Min_Right2 { get; }
        XYZ Max_Right2 { get; }
        XYZ Min_Right3 { get; }
        XYZ Max_Right3 { get; }

        double Diameter { get; }
        bool IsLeft { get; }
    }
}

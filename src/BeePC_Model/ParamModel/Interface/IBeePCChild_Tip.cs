/*
 * Text tip child: an XYZ origin, its text, and X and Y offsets.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Tip : IBeePCChild
    {
        XYZ Origin { get; }
        string Text { get; }
        double Offset_X { get; }
        double Offset_Y { get; }
    }
}

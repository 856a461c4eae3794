/*
 * Drip line with an ID: a location, a bottom width, a top offset, a height and an int direction
 * code.
 */
using BeePC_BaseModel;
using BeePC_Model.ParamModel.Base;
using BeePC_ResourceLibrary;
using Newtonsoft.Json;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Dripline : IBeePCChild_HaveID
    {
        Autodesk.Revit.DB.XYZ Location { get; }
        double BottomWidth { get; }
        double TopOffset { get; }//Wall=200（顶部缩进值）
        double Height { get; }//Wall=200（高度）
        int Direction { get; }//0=左 1=右
    }
}

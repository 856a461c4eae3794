/*
 * Hanging point child with an origin, a type, an up flag and creation-time data. It extends
 * IBeePCChild directly rather than the ID interface.
 */
using Autodesk.Revit.DB;


namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 吊点，
    /// 因为还涉及WallHole，所以不能直接从IBeePCChild_HaveID继承
    /// </summary>
    public interface IBeePCChild_HangingPoint : IBeePCChild
    {
        XYZ Origin { get; }
        HangingPointTypeENUM HangingPointType { get; }
        bool IsUp { get; }
        object Data { get; }//在创建的时 适用
    }
}

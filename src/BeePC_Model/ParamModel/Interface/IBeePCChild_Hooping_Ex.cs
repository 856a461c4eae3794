using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 弯钩箍筋
    /// </summary>
    public interface IBeePCChild_Hooping_Ex : IBeePCChild_HaveID
    {
        /// <summary>
        /// 最小XYZ点
        /// </summary>
        XYZ Min { get; }

        /// <summary>
        /// 最大XYZ点
        /// </summary>
        XYZ Max { get; }

        /// <summary>
        /// 箍筋线条粗细 单位mm
        /// </summary>
        double Diameter { get; }

        /// <summary>
        /// 转角直径 
        /// </summary>
        double TurnRadius { get; }

        /// <summary>
        /// 弯钩方向 
        /// </summary>
        int MinType { get; }

        /// <summary>
        /// 弯钩方向 
        /// </summary>
        int MaxType { get; }

        /// <summary>
        /// 箍筋直段最小长度 
        /// </summary>
        double EndHookLength { get; }

    }
}

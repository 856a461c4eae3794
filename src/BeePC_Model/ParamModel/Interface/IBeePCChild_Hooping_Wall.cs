using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Hooping_Wall : IBeePCChild_HaveID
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
        /// 套筒线条粗细 单位mm
        /// </summary>
        double Diameter { get; }

        /// <summary>
        /// 转角直径 
        /// </summary>
        double TurnRadius { get; }

        /// <summary>
        /// CloseType and OpeningType are integer codes.
        /// </summary>
        int CloseType { get; }
        int OpeningType { get; }

        double EndLength { get; }

    }
}

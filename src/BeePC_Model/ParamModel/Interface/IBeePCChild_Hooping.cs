using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 箍筋
    /// </summary>
    public interface IBeePCChild_Hooping : IBeePCChild_HaveID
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
        /// Straight end length and bend angle in degrees.
        /// </summary>
        double EndLength { get; }

        double Angle { get; }//弯曲度数 
    }
}

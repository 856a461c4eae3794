/*
 * Beam stirrup with an ID: bounding corners, diameter, close type, bend angle, end length, break
 * points, a flip flag and branch settings.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 箍筋
    /// </summary>
    public interface IBeePCChild_Hooping_Beam : IBeePCChild_HaveID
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

        int CloseType { get; }

        double Angle { get; }//弯曲度数 

        double EndLength { get; }

        int BruchCount { get; }//折线点数量

        XYZ BruchXYZ1 { get; }

        XYZ BruchXYZ2 { get; }

        bool HoopFlip { get; }//是否为异形窗洞处的翻转、反向箍筋，否则为自动识别是否需要

        /// <summary>
        /// The branch settings are BeePC_Param objects rather than plain numbers. They cover the
        /// third branch's direction and distance and the fourth branch's left and right distances.
        /// </summary>
        BeePC_Param Hooping_Branch3_Direction { get; }

        BeePC_Param Hooping_Branch_Distance3 { get; }

        BeePC_Param Hooping_Branch_Distance4_Left { get; }

        BeePC_Param Hooping_Branch_Distance4_Right { get; }

    }
}

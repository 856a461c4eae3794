using Autodesk.Revit.DB;
using BeePC_BaseModel;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 箍筋
    /// </summary>
    public interface IBeePCChild_Hooping_Column : IBeePCChild
    {
        /// <summary>
        /// The role of the bar: sleeve, upper or lower dense zone, or plain.
        /// </summary>
        Column_HoopingTypeENUM HoopingType { get; }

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
        double EndLength { get; }
        double Angle { get; }//弯曲度数 
        /// <summary>
        /// TurnDiameter sits beside Angle and EndLength for the bend.
        /// </summary>
        double TurnDiameter { get; }


        /// <summary>
        /// The can-flags enable the shift buttons, and each Set call moves the bar one step.
        /// </summary>
        Column_HoopingModifyTypeENUM Column_HoopingModifyType { get; }//是否某方向调整中

        bool IsCanLeft_Location { get; }//向x轴左偏移按钮是否可用
        bool IsCanRight_Location { get; }//向x轴右偏移按钮是否可用

        bool IsCanLeft_SizeLocation { get; }//向y轴左偏移按钮是否可用
        bool IsCanRight_SizeLocation { get; }//向y轴右偏移按钮是否可用

        /// <summary>
        /// The Location methods shift sideways and the SizeLocation ones shift vertically.
        /// </summary>
        void SetLeft_Location();//横 左
        void SetRight_Location();//横 右

        void SetLeft_SizeLocation();//竖 左
        void SetRight_SizeLocation();//竖 右
    }
}

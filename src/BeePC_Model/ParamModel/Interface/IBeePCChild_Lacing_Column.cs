/*
 * Column lacing bar between two points with bend data and a side flag. IsCanLeft and IsCanRight
 * report whether SetLeft and SetRight are available, and the modify type shows which direction is
 * being adjusted.
 */
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_Lacing_Column : IBeePCChild
    {
        XYZ XYZ1 { get; }
        XYZ XYZ2 { get; }
        double Diameter { get; }
        double TurnDiameter { get; }

        double Angle { get; }//弯曲度数 
        double EndLength { get; }

        bool IsLeft { get; }

        Column_HoopingModifyTypeENUM Column_HoopingModifyType { get; }//调整类型

        bool IsCanLeft { get; }//向左是否可用
        bool IsCanRight { get; }//向右是否可用

        void SetLeft();//左
        void SetRight();//右
    }
}

using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Interface;

namespace BeePC_Model.ParamModel
{
    /// <summary>
    ///     墙板孔洞信息
    /// </summary>
    public interface IBeePCChild_Instance_Hole : IBeePCChild_HaveID
    {
        /// <summary>
        ///     洞口属性信息
        ///     洞口是否是圆形洞口
        ///     0：矩形洞口
        ///     1：圆形洞口
        /// </summary>
        bool IsRect { get; }

        /// <summary>
        ///     洞口下标
        /// </summary>
        int Index { get; }

        /// <summary>
        ///     洞口信息
        /// </summary>
        string HoleInfo { get; set; }

        /// <summary>
        ///     洞口点
        /// </summary>
        XYZ XYZ { get; set; }

        /// <summary>
        ///     洞口宽度
        /// </summary>
        double Width_Hole { get; set; }

        /// <summary>
        ///     洞口高度
        /// </summary>
        double Height_Hole { get; set; }

        /// <summary>
        ///     洞口附加钢筋宽度
        /// </summary>
        double Width_Rebar { get; set; }

        /// <summary>
        ///     洞口附加钢筋高度
        /// </summary>
        double Height_Rebar { get; set; }

        /// <summary>
        ///     洞口附加钢筋x参照距离
        /// </summary>
        double Distance_X_Rebar { get; set; }

        /// <summary>
        ///     洞口附加钢筋y参照距离
        /// </summary>
        double Distance_Y_Rebar { get; set; }

        /// <summary>
        /// Rebinds the hole position and size to four parameter properties.
        /// </summary>
        void Reset(RevitParamProperty xProperty, RevitParamProperty yProperty, RevitParamProperty widthProperty,
            RevitParamProperty heightProperty);

        void Delete();
    }

    /// <summary>
    ///     墙板外页孔洞信息
    /// </summary>
    public interface IBeePCChild_Instance_Hole_ExteriorWall : IBeePCChild_HaveID
    {
        int HoleLocation { get; set; }
        bool IsHas { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        double Location_X { get; set; }
    }
}

/*
 * Numbered mark with an ID. It holds leader geometry from start points and two normal vectors, the
 * title and its size, the related element IDs, and rebar details shown with the mark.
 */
using System.Collections.Generic;
using System.Windows;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 标号
    /// </summary>
    public interface IBeePCChild_Mark : IBeePCChild_HaveID
    {
        /// <summary>
        /// These are System.Windows.Vector 2D WPF vectors, while StartPoints are Revit XYZ points.
        /// </summary>
        Vector NormalVector1 { get; }
        Vector NormalVector2 { get; }
        double NormalPercent { get; }
        List<Autodesk.Revit.DB.XYZ> StartPoints { get; }

        double Distance { get; }

         string Title { get; }

        double Width { get; }

        /// <summary>
        /// 标号的高度（距离主线的距离）
        /// </summary>
        double Height { get; }

        double FontSize { get; }

        /// <summary>
        /// 标号类型 默认-1楼板标号 已知2结构柱标号 已知3梁标号 未知4墙标号
        /// </summary>
        int MarkType { get; }

        double LineRadius { get; }

        /// <summary>
        /// 筋编号关联的构建ID集合
        /// </summary>
        IEnumerable<int> RelationIds { get; }

        double Diameter { get; }
        string RebarLevel { get; }
        int RebarRow { get; }
        double LeftOutStyle { get; }
        double RightOutStyle { get; }
        double LeftHookingLine { get; }
        double RightHookingLine { get; }
    }
}

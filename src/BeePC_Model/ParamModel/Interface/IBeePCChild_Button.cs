/*
 * Button on the 2D UI placed at a Revit point. It has text, a tooltip, WPF back and border colors,
 * a bound Revit parameter and entity, and a Command method to invoke.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using System.Windows.Media;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 使用二维UI类型的按钮
    /// </summary>
    public interface IBeePCChild_Button : IBeePCChild
    {
        Autodesk.Revit.DB.XYZ Origin { get; }
        string Text { get; }
        string Tip { get; }

        System.Windows.Media.Color BackColor { get; }

        System.Windows.Media.Color BorderColor { get; }

        RevitParamProperty RevitParam { get; }

        void Command();
        BaseElementParamEnt Ent { get; }
    }
}

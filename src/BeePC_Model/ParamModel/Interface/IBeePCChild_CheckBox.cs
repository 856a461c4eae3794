/*
 * Check box on the 2D UI with text, an orientation flag, a vertical offset, its checked state and
 * an Action<bool> callback.
 */
using Autodesk.Revit.DB;
using BeePC_Model.ParamModel.Base;
using System;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 使用二维UI类型的复选框
    /// </summary>
    public interface IBeePCChild_CheckBox : IBeePCChild
    {
        string Text { get; }
        bool Vertical { get; }
        double OffsetY { get; }
        Action<bool> Checked { get; }
        bool IsChecked { get; }


    }
}

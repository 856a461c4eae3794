/*
 * Tip child that mixes Revit and WPF types: a 3D XYZ origin but a 2D System.Windows Vector
 * direction and a WPF Color. It also has a distance, text, font size and an int Type.
 */
using Autodesk.Revit.DB;
using System.Windows;

namespace BeePC_Model.ParamModel.Interface
{
    public interface IBeePCChild_TipEx : IBeePCChild
    {
        XYZ Origin { get; }
        double Distance { get; }
        string Text { get; }
        Vector TipDirection { get; }

        /// <summary>
        /// 落地后的字高
        /// </summary>
        double FontSize { get; }

        System.Windows.Media.Color TipColor { get; }
        int Type { get; }
    }
}

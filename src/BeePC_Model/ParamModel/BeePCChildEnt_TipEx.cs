/*
 * Holds a text tip for a host. It has a model-space XYZ origin, the text, a WPF Vector direction
 * and a distance along it, plus writable font size, colour and Type. Origin, text, direction and
 * distance are fixed by the constructor.
 */
using BeePC_Model.ParamModel.Interface;
using System.Windows;
using Point = System.Windows.Point;
using System.Windows.Media;
using System.Windows.Controls;
using Autodesk.Revit.DB;

namespace BeePC_Model.ParamModel
{
    public class BeePCChildEnt_TipEx : IBeePCChild_TipEx
    {

        #region -- 构造函数 --

        /// <summary>
        /// type defaults to 0 when it is omitted.
        /// </summary>
        public BeePCChildEnt_TipEx(IBeePCHost host, XYZ origin, string text, Vector direction, double distance, int type = 0)
        {
            BeePCHost = host;
            Origin = origin;
            Text = text;
            TipDirection = direction;
            Distance = distance;
            Type = type;
        }

        #endregion

        #region -- Interface --

        public IBeePCHost BeePCHost { get; private set; }

        public BeePCChildModeEnum BeePCChildModeEnum => BeePCChildModeEnum.Tip;

        #endregion

        #region -- 基础参数 --

        /// <summary>
        /// 位置
        /// </summary>
        public XYZ Origin { get; private set; }
        public string Text { get; private set; }

        public Vector TipDirection { get; private set; }

        /// <summary>
        /// The only constructor always assigns Distance, so the 200 initializer is overwritten for
        /// every instance.
        /// </summary>
        public double Distance { get; private set; } = 200;


        public double FontSize { get; set; } = 60;

        #endregion

        #region -- 自定义参数 --

        public System.Windows.Media.Color TipColor { get; set; } = System.Windows.Media.Colors.Black;

        public int Type { get; set; }

        #endregion

    }
}

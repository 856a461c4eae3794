/*
 * Drawing contract for a WPF page. The background can be drawn from a bitmap, from a bitmap by GM,
 * or as GM, with a GM line routine sized by gmX, gmY and the drawing width and height.
 * SetGetPenSetting supplies a callback that maps two ints to a string dictionary. SetPenSetting
 * takes the Pen by ref, so it can replace the caller's pen.
 */
using System.Windows.Media;

namespace BeePC_Model.ParamModel.Interface
{
    /// <summary>
    /// 在WPF页面上绘制
    /// </summary>
    public interface IUIPaint
    {
        void DrawBackgroundBitmap();
        void DrawBackgroundBitmapByGM();
        void DrawBackgroundGM();
        void DrawBackgroundGMLine(int gmX, int gmY, int drawingWidth, int drawingHeight);

        void DrawForegroundGM();

        /// <summary>
        /// 根据图形设置Pen
        /// 有些属性是在BeePCChild_Dimension、BeePCChild_ParamSet内，获取方式不同，需要单独处理
        /// </summary>
        void SetPenSetting(ref Pen pen, int boneColorMode, BeePCGraphicElementPropertieEnt beePCGraphicElementProperties);

        /// <summary>
        /// 设置获取Pen配置的函数，
        /// 有些属性是在BeePCChild_Dimension、BeePCChild_ParamSet内，获取方式不同，需要单独处理
        /// </summary>
        void SetGetPenSetting(System.Func<int, int, System.Collections.Generic.Dictionary<string, string>> getConfigValueDictionaryHandle);
    }
}

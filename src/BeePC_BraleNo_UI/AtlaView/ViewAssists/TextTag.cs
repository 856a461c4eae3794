using Autodesk.Revit.DB;

namespace BeePC_BraleNo_UI.AtlaView.ViewAssists
{
    /// <summary>
    /// 详图上的一段文字
    /// </summary>
    public class TextTag
    {
        /// <param name="text">文字</param>
        /// <param name="insertPtMode">文字与插入点的对齐方式</param>
        /// <param name="insertPt">插入点（英尺）</param>
        /// <param name="fontSize">字号</param>
        public TextTag(string text, TextInsertPtMode insertPtMode, XYZ insertPt, FontSize fontSize = FontSize.Number)
        {
            Text = text;
            InsertPtMode = insertPtMode;
            InsertPt = insertPt;
            FontSize = fontSize;
        }

        /// <summary>
        /// 文字
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// 文字与插入点的对齐方式
        /// </summary>
        public TextInsertPtMode InsertPtMode { get; }

        /// <summary>
        /// 插入点（英尺）
        /// </summary>
        public XYZ InsertPt { get; }

        /// <summary>
        /// 字号
        /// </summary>
        public FontSize FontSize { get; }
    }
}

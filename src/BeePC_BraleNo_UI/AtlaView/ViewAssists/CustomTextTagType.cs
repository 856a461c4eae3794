/*
 * Collects the text and curve tags of one detail, each in insertion order, in two separate lists,
 * so the relative order between a text and a curve is not kept.
 */
using System.Collections.Generic;

namespace BeePC_BraleNo_UI.AtlaView.ViewAssists
{
    /// <summary>
    /// 一幅详图（如明细表中的钢筋简图）：文字和线，按加入的顺序保存
    /// </summary>
    public class CustomTextTagType
    {
        private readonly List<TextTag> _textTags = new List<TextTag>();
        private readonly List<CurveTag> _curveTags = new List<CurveTag>();

        /// <summary>
        /// 文字
        /// </summary>
        public IList<TextTag> TextTags
        {
            // AsReadOnly wraps the live list, so callers see later additions but can only add
            // through AddTag.
            get { return _textTags.AsReadOnly(); }
        }

        /// <summary>
        /// 线（含虚线）
        /// </summary>
        public IList<CurveTag> CurveTags
        {
            get { return _curveTags.AsReadOnly(); }
        }

        /// <summary>
        /// 加入文字
        /// </summary>
        public void AddTag(TextTag textTag)
        {
            _textTags.Add(textTag);
        }

        /// <summary>
        /// 加入线
        /// </summary>
        public void AddTag(CurveTag curveTag)
        {
            _curveTags.Add(curveTag);
        }
    }
}

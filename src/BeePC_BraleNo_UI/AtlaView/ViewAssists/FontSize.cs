/*
 * Detail-text font sizes with implicit values from zero; Number is 0, so it equals
 * default(FontSize) and TextTag's default.
 */
namespace BeePC_BraleNo_UI.AtlaView.ViewAssists
{
    /// <summary>
    /// 详图文字的字号
    /// </summary>
    public enum FontSize
    {
        /// <summary>
        /// 尺寸数字（默认字号）
        /// </summary>
        Number,
        small,
        small1,
        small2,
        FS6,
        FS10,
        TH30,
        TW35,
        Sixty,
        SeventyFive,
        OneHundred,
    }
}

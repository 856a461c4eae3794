/*
 * Shared detail helpers; RebarLevelChar maps a rebar grade to its symbol-font character through an
 * exact, case-sensitive switch.
 */
namespace BeePC_BraleNo_UI.AtlaView.ViewAssists
{
    /// <summary>
    /// 详图公用方法
    /// </summary>
    public static class RevitGlobalUtils
    {
        /// <summary>
        /// 钢筋等级在钢筋符号字体中的字符：HPB300 A，HRB335 B，HRB400 C，HRB500 D，CRB550 E；
        /// 其他等级原样返回
        /// </summary>
        public static string RebarLevelChar(string rebarLevel)
        {
            switch (rebarLevel)
            {
                case "HPB300":
                    return "A";
                case "HRB335":
                    return "B";
                case "HRB400":
                    return "C";
                case "HRB500":
                    return "D";
                case "CRB550":
                    return "E";
                // Any other grade, including differently cased text such as "hrb400", comes back
                // unchanged; null also reaches this branch and returns null.
                default:
                    return rebarLevel;
            }
        }
    }
}

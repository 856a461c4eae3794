// Stand-in for BeePC_WebInteractive.dll, the product's sign-in service (not rebuilt here).
// It declares only what BeePCFamilySymbolEnt reads by reflection for the watermark rule.
// Nobody signs in here: AccountInfo stays null and nothing in the project sets it,
// so the watermark stays shown.
using System.Collections.Generic;

namespace BeePC_WebInteractive.Login
{
    /// <summary>
    /// 登录命令
    /// </summary>
    public class LoginExternalCmd
    {
        /// <summary>
        /// 当前登录账号，未登录时为 null
        /// </summary>
        public static AccountInfo AccountInfo;
    }

    /// <summary>
    /// 登录账号信息
    /// </summary>
    public class AccountInfo
    {
        /// <summary>
        /// 账号类型
        /// </summary>
        public int AccountTypeId { get; set; }

        /// <summary>
        /// 各构件类型的深化权限（键: 板、梁、柱、阳台版、楼梯、内墙、外墙）
        /// </summary>
        public Dictionary<string, bool> DeepenAuthorityDic { get; set; }

        /// <summary>
        /// 专用水印类型
        /// </summary>
        public int HasSpecialWatermark { get; set; }
    }
}

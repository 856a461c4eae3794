using System.Windows.Forms;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 插件统一的消息框（WinForms）
    /// </summary>
    public static class BeePCMessageBox
    {
        private const string Caption = "提示";

        /// <summary>
        /// 提示信息
        /// </summary>
        public static void Show(string message)
        {
            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 警告信息
        /// </summary>
        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 是/否询问，返回 DialogResult.Yes 或 DialogResult.No
        /// </summary>
        public static DialogResult ShowQuestion(string message)
        {
            return MessageBox.Show(message, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}

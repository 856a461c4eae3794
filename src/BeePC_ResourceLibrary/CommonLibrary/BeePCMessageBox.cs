/*
 * Routes the add-in's information, warning and yes/no prompts through one private Show. That
 * method uses one caption for all of them and falls back to standard error when WinForms cannot
 * start.
 */
using System;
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
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 警告信息
        /// </summary>
        public static void ShowWarning(string message)
        {
            Show(message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 是/否询问，返回 DialogResult.Yes 或 DialogResult.No
        /// </summary>
        public static DialogResult ShowQuestion(string message)
        {
            return Show(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 没有图形界面时（WinForms 无法初始化，如无显示的命令行宿主）消息写到标准错误，询问无人回答，返回 DialogResult.None
        /// </summary>
        private static DialogResult Show(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            try
            {
                return MessageBox.Show(message, Caption, buttons, icon);
            }
            catch (TypeInitializationException)
            {
                Console.Error.WriteLine(Caption + "：" + message);
                // None is neither Yes nor No, so a caller that tests for Yes treats an unanswered
                // question as declined.
                return DialogResult.None;
            }
        }
    }
}

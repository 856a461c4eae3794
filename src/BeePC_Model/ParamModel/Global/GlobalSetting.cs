/*
 * Holds process-wide settings in one eagerly created instance; the private constructor leaves
 * Instance as the only way to reach it.
 */
using BeePC_ResourceLibrary.CommonLibrary;

namespace BeePC_Model.ParamModel.Global
{
    /// <summary>
    /// 全局控制参数
    /// </summary>
    public class GlobalSetting : NotifyPropertyChangedClass
    {
        public static GlobalSetting Instance => instance;
        private static GlobalSetting instance = new GlobalSetting();
        private GlobalSetting()
        {

        }

        /// <summary>
        /// Defaults to true until set.
        /// </summary>
        public bool IsOn_ClickToOpenAssign
        {
            get;
            set;
        } = true;
    }
}

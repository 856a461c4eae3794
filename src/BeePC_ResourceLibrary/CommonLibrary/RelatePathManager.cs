using System;
using System.IO;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 插件相对路径
    /// </summary>
    public static class RelatePathManager
    {
        /// <summary>
        /// 插件程序集所在文件夹（本库与 BeePC_Model.dll、BeePC_Service.dll 同目录）。
        /// 取程序集的原始位置，程序集被影像复制（shadow copy）后仍指向安装目录。
        /// </summary>
        public static string CurrentDllPath
        {
            get { return Path.GetDirectoryName(new Uri(typeof(RelatePathManager).Assembly.CodeBase).LocalPath); }
        }
    }
}

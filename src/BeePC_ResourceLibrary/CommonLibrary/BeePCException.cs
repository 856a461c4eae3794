/*
 * An exception that carries a level from ExceptionLevelENUM. Warn is the only level, and handlers
 * can read it to tell a partial failure that needs only a notice.
 */
using System;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 带严重级别的插件异常
    /// </summary>
    public class BeePCException : Exception
    {
        public enum ExceptionLevelENUM
        {
            /// <summary>
            /// 部分失败，提示即可
            /// </summary>
            Warn
        }

        public BeePCException(string message, ExceptionLevelENUM exceptionLevel) : base(message)
        {
            ExceptionLevel = exceptionLevel;
        }

        public ExceptionLevelENUM ExceptionLevel { get; }
    }
}

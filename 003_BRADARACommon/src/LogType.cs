namespace BRADARA.Common
{
    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 信息：黑色
        /// </summary>
        Trace,

        /// <summary>
        /// 警告：蓝色
        /// </summary>
        Warning,

        /// <summary>
        /// 错误：红色
        /// </summary>
        Error,

        /// <summary>
        /// SQL：棕色
        /// </summary>
        SQL,

        /// <summary>
        /// 异常
        /// </summary>
        Exception
    }
}

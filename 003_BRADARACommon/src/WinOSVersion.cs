namespace BRADARA.Common
{
    /// <summary>
    /// Windows 操作系统版本类型
    /// </summary>
    public enum WinOSVersion
    {
        /// <summary>
        /// 未知的Windows操作系统版本
        /// </summary>
        Unknow = 0,

        /// <summary>
        /// Windows 2000
        /// </summary>
        Win2000,

        /// <summary>
        /// Windows XP
        /// </summary>
        WinXP,

        /// <summary>
        /// Windows Vista
        /// </summary>
        Vista,

        /// <summary>
        /// Windows 7
        /// </summary>
        Win7,

        /// <summary>
        /// Windows 8
        /// </summary>
        Win8,

        /// <summary>
        /// Windows 10
        /// </summary>
        Win10
    }
}

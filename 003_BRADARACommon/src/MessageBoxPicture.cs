namespace BRADARA.Common
{
    /// <summary>
    /// 消息框图片
    /// </summary>
    public enum MessageBoxPicture
    {
        /// <summary>
        /// 无图片
        /// </summary>
        None = 0,

        /// <summary>
        /// 一般信息，淡蓝色的背景
        /// </summary>
        Information,

        /// <summary>
        /// 成功消息，淡绿色背景
        /// </summary>
        OK,

        /// <summary>
        /// 提出问题，淡蓝色背景
        /// </summary>
        Question,

        /// <summary>
        /// 警告消息，淡红色背景
        /// </summary>
        Warning,

        /// <summary>
        /// 错误消息，黑色背景
        /// </summary>
        Error
    }

    /// <summary>
    /// 消息显示的级别
    /// </summary>
    public enum MessageLevel
    {
        /// <summary>
        /// 信息
        /// </summary>
        Info,

        /// <summary>
        /// 成功消息
        /// </summary>
        Ok,

        /// <summary>
        /// 错误消息
        /// </summary>
        Error,

        /// <summary>
        /// 警告消息
        /// </summary>
        Warning,

        /// <summary>
        /// 提问
        /// </summary>
        Question,

        /// <summary>
        /// 成功完成
        /// </summary>
        Successful,

        /// <summary>
        /// 提醒
        /// </summary>
        Alert
    }
}

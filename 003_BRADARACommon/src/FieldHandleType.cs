namespace BRADARA.Common
{
    /// <summary>
    /// 允许并行的筛选条件操作类型
    /// </summary>
    public enum FieldHandleType
    {
        /// <summary>
        /// 包含
        /// </summary>
        [ManualName("包含")]
        Include = 0,

        /// <summary>
        /// 排除
        /// </summary>
        [ManualName("排除")]
        Exclude = 1,

        /// <summary>
        /// 不处理
        /// </summary>
        [ManualName("不处理")]
        None = 2,
    }
}

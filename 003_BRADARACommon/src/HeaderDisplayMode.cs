namespace BRADARA.Common
{
    /// <summary>
    /// Excel文件的列名显示方式
    /// </summary>
    /// <remarks>
    /// 1. None 表示没有列名
    /// 2. EN 表示显示英文列名，如：AddTime 
    /// 3. CN 表示显示中文列名, 如：添加时间
    /// 4. Both 表示同时显示英文和中文列名, 如：AddTime[添加时间]
    /// </remarks>
    public enum HeaderDisplayMode
    {
        /// <summary>
        /// 不显示列名
        /// </summary>
        [ManualName("不显示列名")]
        None = 0,

        /// <summary>
        /// 显示英文列名
        /// </summary>
        [ManualName("显示英文列名")]
        EN = 1,

        /// <summary>
        /// 显示中文列名
        /// </summary>
        [ManualName("显示中文列名")]
        CN = 2,

        /// <summary>
        /// 显示英文和中文列名
        /// </summary>
        [ManualName("显示英文和中文列名")]
        Both = 3,

        /// <summary>
        /// 仅显示列名
        /// </summary>
        [ManualName("仅显示列名")]
        Only = 4
    }
}

namespace BRADARA.Common.Controls.DSkinExt
{
    /// <summary>
    /// DSkin按钮状态类型
    /// </summary>
    public enum ButtonStateType
    {
        /// <summary>
        /// 普通状态
        /// </summary>
        Normal,

        /// <summary>
        /// 正在购买
        /// </summary>
        Running,

        /// <summary>
        /// 完成
        /// </summary>
        Complete,

        /// <summary>
        /// 用于发生错误
        /// </summary>
        Error,
    }
}

namespace BRADARA.Common.Controls.DSkinExt
{
    /// <summary>
    /// 常用的校验正则表达式
    /// </summary>
    public enum ValidRegexPattern
    {
        /// <summary>
        /// 无
        /// </summary>
        None,

        /// <summary>
        /// 验证Email地址
        /// </summary>
        Email,

        /// <summary>
        /// 验证密码：只能是大/小写字母、数字和下划线_
        /// </summary>
        Password,

        /// <summary>
        /// 验证用户名：只能是汉字、英文字母、数字和下划线_
        /// </summary>
        UserName
    }
}

using System;

namespace BRADARA.Common
{
    /// <summary>
    /// 文本框录入类型
    /// </summary>
    public enum TextBoxInputType
    {
        /// <summary>
        /// 字符串
        /// </summary>
        String,

        /// <summary>
        /// 正整数
        /// </summary>
        PositiveInteger,

        /// <summary>
        /// 正小数
        /// </summary>
        PositiveDecimal,

        /// <summary>
        /// 邮件地址
        /// </summary>
        Email,

        /// <summary>
        /// 统一资源定位
        /// </summary>
        Url,

        /// <summary>
        /// IP 地址
        /// </summary>
        Ip,

        /// <summary>
        /// 日期 时间
        /// </summary>
        DateTime,

        /// <summary>
        /// 日期
        /// </summary>
        Date,

        /// <summary>
        /// 时间
        /// </summary>
        Time,

        /// <summary>
        /// 手机号码
        /// </summary>
        Mobile,

        /// <summary>
        /// 电话号码
        /// </summary>
        TelPhone,

        /// <summary>
        /// 邮政编码
        /// </summary>
        ZipCode,

        /// <summary>
        /// 货币金额（正小数）
        /// </summary>
        /// <remarks>*要求保留两位*</remarks>
        Money,

        /// <summary>
        /// 自定义正则表达式
        /// </summary>
        Regexp,

        /// <summary>
        /// 指定取值范围
        /// </summary>
        Range,

        /// <summary>
        /// 数字或字母
        /// </summary>
        DigitOrLetter
    }
}

namespace BRADARA.Common.FormsCommon
{
    /// <summary>
    /// 天猫淘宝登录远端标记
    /// </summary>
    /// <remarks>
    /// 用于如果是从地铁上点击进入的，需要添加广告统计
    /// </remarks>
    public enum TaobaoLoginReferer
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal,

        /// <summary>
        /// 来间地铁网
        /// </summary>
        /// <remarks>用于在登录成功后得到广告统计</remarks>
        Subway,
        MyTaobao
    }
}

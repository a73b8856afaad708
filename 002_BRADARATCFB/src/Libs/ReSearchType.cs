/*
 * Lists search retry choices; None is 0, so it is the default value.
 */
namespace BRADARA.TCFB.Libs
{
    public enum ReSearchType
    {
        /// <summary>
        /// 不重试
        /// </summary>
        None=0,
        /// <summary>
        /// 重新计算RS
        /// </summary>
        ReScan=1
    }
}

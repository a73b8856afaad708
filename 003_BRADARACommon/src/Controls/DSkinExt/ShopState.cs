namespace BRADARA.Common.Controls.DSkinExt
{
    /// <summary>
    /// 店铺执行状态
    /// </summary>
    public enum ShopState
    {
        /// <summary>
        /// 未执行
        /// </summary>
        Normal,

        /// <summary>
        /// 正执行
        /// </summary>
        Started,

        /// <summary>
        /// 已执行
        /// </summary>
        Stoped,

        /// <summary>
        /// 已托管
        /// </summary>
        BeTakenOver,

        /// <summary>
        /// 已取消托管
        /// </summary>
        CancleTakenOver
    }
}

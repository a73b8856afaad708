namespace BRADARA.TCFB.Models
{
    /// <summary>
    /// 淘宝搜索地区实体类
    /// </summary>
    public class TaobaoSugArea
    {
        /// <summary>
        /// 淘宝的地区代码
        /// </summary>
        public string AreaCode { get; set; }

        /// <summary>
        /// 地区名称
        /// </summary>
        public string AreaName { get; set; }


        /// <summary>
        /// 权重(文章输出的数量 = 预设数量 * 权重)
        /// </summary>
        public int WeightLevel { get; set; }
    }
}

using Newtonsoft.Json;

namespace BRADARA.TCFB.Models
{
    /// <summary>
    /// 淘宝搜索类目指数(地铁图)(实体类)
    /// </summary>
    public class TaobaoSubwayMarketAnalysisReport
    {
        /// <summary>
        /// 关键词
        /// </summary>
        [JsonProperty("bidwordstr")]
        public string BIDWordStr { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }

        /// <summary>
        /// 展现
        /// </summary>
        [JsonProperty("impression")]
        public decimal Impression { get; set; }

        /// <summary>
        /// 点击量
        /// </summary>
        [JsonProperty("click")]
        public decimal Click { get; set; }

        /// <summary>
        /// 市场均价
        /// </summary>
        [JsonProperty("price")]
        public decimal Price { get; set; }

        /// <summary>
        /// 点击率
        /// </summary>
        [JsonProperty("ctr")]
        public decimal Ctr { get; set; }

        /// <summary>
        /// 竞争指数
        /// </summary>
        [JsonProperty("competition")]
        public decimal Competition { get; set; }

        /// <summary>
        /// 转化指数
        /// </summary>
        [JsonProperty("cvr")]
        public decimal Cvr { get; set; }

        /// <summary>
        /// 推广平均价格
        /// </summary>
        [JsonProperty("avgPrice")]
        public decimal AvgPrice { get; set; }
    }
}

using Newtonsoft.Json;
using BRADARA.Common;

namespace BRADARA.TCFB.Models
{
    /// <summary>
    /// 淘宝关键词原始对象
    /// </summary>
    public class TaobaoKeywordModel
    {
        /// <summary>
        /// 关键词
        /// </summary>
        [JsonProperty("bidwordstr")]
        [ManualName("关键词")]
        public string BIDWordStr { get; set; }

        /// <summary>
        /// 宝贝数量
        /// </summary>
        [ManualName("宝贝数量")]
        public int GoodsCount { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        [ManualName("来源")]
        public string Source { get; set; }

        /// <summary>
        /// 筛选权重（SUG一级词=0，SUG二级词=1）
        /// </summary>
        [ManualName("筛选权重")]
        public int WeightLevel { get; set; }

        /// <summary>
        /// 展现指数（淘宝原始字段）
        /// </summary>
        [ManualName("展现指数")]
        [JsonProperty("impression")]
        public decimal Impression { get; set; }

        /// <summary>
        /// 点击指数（淘宝原始字段）
        /// </summary>
        [JsonProperty("click")]
        [ManualName("点击指数")]
        public decimal Click { get; set; }

        /// <summary>
        /// 点击率（淘宝原始字段）
        /// </summary>
        [JsonProperty("ctr")]
        [ManualName("点击率")]
        public decimal Ctr { get; set; }

        /// <summary>
        /// 点击率（格式化）
        /// </summary>
        [ManualName("点击率")]
        public decimal CtrPercent { get; set; }

        /// <summary>
        /// 点击率（格式化）
        /// </summary>
        [ManualName("点击率")]
        public string CtrPercentFormat { get; set; }

        /// <summary>
        /// 周平均展现指数
        /// </summary>
        [ManualName("周平均展现指数")]
        public decimal AvgImpression { get; set; }


        /// <summary>
        /// 周平均点击指数
        /// </summary>
        [ManualName("周平均点击指数")]
        public decimal AvgClick { get; set; }

        /// <summary>
        /// 周平均点击率
        /// </summary>
        [ManualName("周平均点击率")]
        public decimal AvgCtr { get; set; }

        /// <summary>
        /// 周平均点击率
        /// </summary>
        [ManualName("周平均点击率")]
        public decimal AvgCtrPercent { get; set; }

        /// <summary>
        /// 周平均点击率
        /// </summary>
        [ManualName("周平均点击率")]
        public string AvgCtrPercentFormat { get; set; }

        /// <summary>
        /// 竞争度（淘宝原始字段）
        /// </summary>
        [JsonProperty("competition")]
        public decimal Competition { get; set; }

        /// <summary>
        /// 转化率（淘宝原始字段）
        /// </summary>
        [JsonProperty("cvr")]
        public decimal Cvr { get; set; }

        /// <summary>
        /// 平均出价（淘宝原始字段）
        /// </summary>
        [JsonProperty("price")]
        public decimal Price { get; set; }

        /// <summary>
        /// （淘宝原始字段）
        /// </summary>
        [JsonProperty("avgPrice")]
        public decimal AvgPrice { get; set; }
    }
}

using Newtonsoft.Json;
using ProtoBuf;

namespace BRADARA.Common.Models
{
    /// <summary>
    /// 淘宝地铁信息
    /// </summary>
    [ProtoContract]
    public class TaobaoSubwayInfo
    {
        /// <summary>
        /// 商家旺旺名
        /// </summary>
        [JsonProperty(PropertyName = "nickName")]
        [ProtoMember(1)]
        public string NickName { get; set; }
        /// <summary>
        /// 商家类型
        /// </summary>
        [ProtoMember(2)]
        [JsonProperty(PropertyName = "tbsellerType")]
        public string TBSellerType { get; set; }
        /// <summary>
        /// 淘宝卖家ID
        /// </summary>
        [JsonProperty(PropertyName = "operId")]
        [ProtoMember(3)]
        public string OperId { get; set; }
        /// <summary>
        /// 本账户号
        /// </summary>
        [JsonProperty(PropertyName = "custId")]
        [ProtoMember(4)]
        public string CustId { get; set; }
        /// <summary>
        /// 第二账户ID
        /// </summary>
        [ProtoMember(5)]
        [JsonProperty(PropertyName = "outsideNumID")]
        public string OutsideNumID { get; set; }
        /// <summary>
        /// 老sessionCode
        /// </summary>
        [JsonProperty(PropertyName = "oldToken")]
        [ProtoMember(6)]
        public string OldToken { get; set; }
        /// <summary>
        /// sessionCode
        /// </summary>
        [ProtoMember(7)]
        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }
    }
}

using Newtonsoft.Json;

namespace BRADARA.Common.Models
{
    /// <summary>
    /// 用户详细信息
    /// </summary>
    public class UserInfo : User
    {
        /// <summary>
        /// 真实姓名
        /// </summary>
        [JsonProperty("truename")]
        public string TrueName { get; set; }
        /// <summary>
        /// 加入时间
        /// </summary>
        [JsonProperty("addtime")]
        public string AddTime { get; set; }
        /// <summary>
        /// 是否需要安全提问
        /// </summary>
        [JsonProperty("has_aq_qa")]
        public string HasSafeQA { get; set; }
        /// <summary>
        /// 身份证号(已打码)。如 '2532312*********1'
        /// </summary>
        public string IDCard { get; set; }
        /// <summary>
        /// 是否锁定辅助登录。0：未锁定；
        /// </summary>
        [JsonProperty("lock_machine")]
        public string LockMachine { get; set; }
        /// <summary>
        /// 锁定地区
        /// </summary>
        [JsonProperty("lock_location")]
        public string LockLocation { get; set; }
        /// <summary>
        /// 上次登陆时间
        /// </summary>
        [JsonProperty("last_time")]
        public string LastTime { get; set; }
        /// <summary>
        /// 上次登陆地区
        /// </summary>
        [JsonProperty("last_location")]
        public string LastLocation { get; set; }
        /// <summary>
        /// QQ号
        /// </summary>
        public string QQ { get; set; }
        /// <summary>
        /// 旺旺号
        /// </summary>
        public string WangWang { get; set; }
        /// <summary>
        /// 省份/直辖市
        /// </summary>
        [JsonProperty("province")]
        public string Province { get; set; }
        /// <summary>
        /// 城市/自治区
        /// </summary>
        [JsonProperty("city")]
        public string City { get; set; }
    }
}

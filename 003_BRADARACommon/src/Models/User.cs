/*
 * Account data that Json.NET reads from the JSON keys shown; only UserID, Mobile, Email and
 * NickName are also in the protobuf contract.
 */
using Newtonsoft.Json;
using ProtoBuf;
using System.Drawing;

namespace BRADARA.Common.Models
{
    [ProtoContract]
    public class User
    {
        private string token;
        private Image avatarImage;
        [ProtoMember(1)]
        [JsonProperty("userid")]
        public int UserID { get; set; }
        [ProtoMember(2)]
        [JsonProperty("mobile")]
        public string Mobile { get; set; }
        [ProtoMember(3)]
        [JsonProperty("email")]
        public string Email { get; set; }
        [ProtoMember(4)]
        [JsonProperty("nickname")]
        public string NickName { get; set; }
        /// <summary>
        /// Token and every property after it have no ProtoMember tag, so a protobuf round trip
        /// drops them and only JSON fills them.
        /// </summary>
        [JsonProperty("token")]
        public string Token { 
            get {
                return token;
            }
            set {
                token = value;
            } 
        }
        [JsonProperty("avatar")]
        public string Avatar { get; set; }

        /// <summary>
        /// Holds an Image object next to the Avatar string; it has no JSON key or protobuf tag, and
        /// nothing in this class links the two.
        /// </summary>
        public Image AvatarImage
        {
            get
            {
                return avatarImage;
            }
            set
            {
                avatarImage = value;
            }
        }
        [JsonProperty("level")]
        public string Level { get; set; }
        [JsonProperty("download_url")]
        public string DownloadUrl { get; set; }
        [JsonProperty("update_url")]
        public string UpdateUrl { get; set; }
        [JsonProperty("latest_version")]
        public string LatestVersion { get; set; }
        [JsonProperty("PublicKey")]
        public string PublicKey { get; set; }
    }
}

/*
 * Base for request bodies whose read-only properties are recomputed on every read, so each
 * serialization carries the current user id (0 when none is logged in), token, app id and a
 * 17-digit timestamp down to milliseconds.
 */
using Newtonsoft.Json;
using BRADARA.Common.Libs;

namespace BRADARA.Common.Models
{
    public class BaseRequestModel
    {
        [JsonProperty("userid")]
        public int Userid
        {
            get
            {
                return Config.GetLoginedUser()?.UserID ?? 0;
            }
        }

        [JsonProperty("token")]
        public string Token
        {
            get
            {
                return Config.Token;
            }
        }

        [JsonProperty("_app_id")]
        public int _App_ID
        {
            get { return Config.APP_ID; }
        }

        [JsonProperty("_time")]
        public string _Time
        {
            get { return DateTimeUtils.GetDateTimeNowString("yyyyMMddHHmmssfff"); }
        }

    }
}

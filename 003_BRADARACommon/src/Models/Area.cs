/*
 * JSON model for one area record, mapping the wire keys id, name and zip onto string properties.
 */
using Newtonsoft.Json;
using System.Web;

namespace BRADARA.Common.Models
{
    public class Area : BaseResponseModel
    {
        [JsonProperty("id")]
        public string ID { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

    }
}

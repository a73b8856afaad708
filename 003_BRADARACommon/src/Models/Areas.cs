/*
 * JSON model whose "areas" array deserializes into a list of Area records.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web;

namespace BRADARA.Common.Models
{
    public class Areas : BaseResponseModel
    {
        [JsonProperty("areas")]
        public List<Area> ListDatas { get; set; }
    }
}

/*
 * Json.NET reads one page of results into this model, on top of BaseResponseModel, from the JSON
 * keys list, total_count, page_no and max_page_no.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BRADARA.Common.Models
{
    public class ListResultModel<T> : BaseResponseModel
    {
        private List<T> listDatas;
        [JsonProperty("list")]
        public List<T> ListDatas { get => listDatas; set => listDatas = value; }
        /// <summary>
        /// Counts and page numbers stay strings as received, so callers must parse them before
        /// doing arithmetic.
        /// </summary>
        private string totalCount;
        [JsonProperty("total_count")]
        public string TotalCount { get => totalCount; set => totalCount = value; }
        private string pageNo;
        [JsonProperty("page_no")]
        public string PageNo { get => pageNo; set => pageNo = value; }
        private string maxPageNo;
        [JsonProperty("max_page_no")]
        public string MaxPageNo { get => maxPageNo; set => maxPageNo = value; }        
    }
}

/*
 * Expands seed keywords through the marketplace's suggestion service and its related-search
 * service, using background tasks. Each Start method builds unstarted tasks, starts them together
 * and blocks until they finish or the token is cancelled. Suggestion tasks run once per keyword
 * for each entry of TAOBAO_SUG_AREAS. Related-search tasks pass the words they find into a new
 * suggestion batch tagged ReScan. Results go to the caller's taskCompleted callback on pool
 * threads, one list per request, so the callback must tolerate concurrent calls.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using BRADARA.Common.Helpers;
using BRADARA.Common.Libs;
using BRADARA.Common.Models;
using BRADARA.TCFB.Models;

namespace BRADARA.TCFB.Libs
{
    /// <summary>
    /// 淘宝搜索类
    /// </summary>
    public class TaobaoSearcher
    {
        /// <summary>
        /// URL，参数：1.关键词词，2.地域代码
        /// </summary>
        public static string TAOBAO_SUG_URL = "http://sug.search.taobao.com/sug?q={0}&code=utf-8&callback=__jsonp_cb_sug_{1}";

        /// <summary>
        ///  参数关键词
        /// </summary>
        public static string TAOBAO_SEARCH_URL = "http://rs.taobao.com/rs?key={0}&_ksTS={1}_387&callback=__jp1&v=refine&cat=50010402&ie=gbk&type=nrefine&k=0&s=0";

        /// <summary>
        /// SUG查询地域
        /// </summary>
        public static TaobaoSugArea[] TAOBAO_SUG_AREAS = new TaobaoSugArea[]{
            new TaobaoSugArea(){ AreaCode ="370100",AreaName="济南",WeightLevel=0},
            new TaobaoSugArea(){ AreaCode ="230100",AreaName="哈尔滨",WeightLevel=1}
        };

        /// <summary>
        /// 开始查询taobao关键词工作任务
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="taskStarted"></param>
        /// <param name="taskCompleted"></param>
        /// <param name="cancelToken"></param>
        /// <param name="reSearchType"></param>
        public static void StartTaobaoSugKeywordsTask(string[] keywords, Action<object> taskStarted, Action<List<TaobaoKeywordModel>> taskCompleted, CancellationToken cancelToken, ReSearchType reSearchType = ReSearchType.None)
        {
            // Tasks are created unstarted so the whole batch exists before any request is sent;
            // with two areas, three non-blank keywords give six tasks.
            var sugTasks = new List<Task>();
            foreach (var keyword in keywords)
            {
                // Blank entries are skipped; if every entry is blank, the list stays empty and
                // WaitAll returns at once.
                if (string.IsNullOrWhiteSpace(keyword)) continue;
                foreach (var sugArea in TAOBAO_SUG_AREAS)
                {
                    sugTasks.Add(CreateTaobaoSugKeywordsTask(sugArea, keyword.Trim(), taskStarted, taskCompleted, cancelToken, reSearchType));
                }
            }
            sugTasks.ForEach((t) => t.Start());
            // This blocks the caller. A cancelled token makes it throw OperationCanceledException,
            // and a faulted task, such as one with a failed download, makes it throw
            // AggregateException.
            Task.WaitAll(sugTasks.ToArray(), cancelToken);
        }

        /// <summary>
        /// 开始查询淘宝关联搜索词
        /// </summary>
        /// <param name="keywords"></param>
        /// <param name="taskStarted"></param>
        /// <param name="taskCompleted"></param>
        /// <param name="cancelToken"></param>
        public static void StartTaobaoRSKeywordsTask(string[] keywords, Action<object> taskStarted, Action<List<TaobaoKeywordModel>> taskCompleted, CancellationToken cancelToken)
        {
            var rsTasks = new List<Task>();
            foreach (var keyword in keywords)
            {
                if (string.IsNullOrWhiteSpace(keyword)) continue;
                // Each related-search result list is fed straight into a new suggestion batch for
                // every area.
                rsTasks.Add(CreateTaobaoRSKeywordsTask(keyword.Trim(), taskStarted, (items) =>
                {
                    // The nested call blocks the related-search task until its own suggestion
                    // tasks finish, so the WaitAll below returns only after both stages; a seed
                    // that yields 30 words leads to 60 suggestion requests.
                    StartTaobaoSugKeywordsTask(items.ConvertAll<string>((k) => k.BIDWordStr).ToArray(), taskStarted, taskCompleted, cancelToken, ReSearchType.ReScan);
                }, cancelToken));
            }
            rsTasks.ForEach((t) => t.Start());
            Task.WaitAll(rsTasks.ToArray(), cancelToken);
        }

        /// <summary>
        /// 创建淘宝SUG查询任务
        /// </summary>
        /// <param name="sugArea"></param>
        /// <param name="keyword"></param>
        /// <param name="taskStarted"></param>
        /// <param name="taskCompleted"></param>
        /// <param name="cancelToken"></param>
        /// <param name="reSearchType"></param>
        /// <returns></returns>
        public static Task CreateTaobaoSugKeywordsTask(TaobaoSugArea sugArea,
            string keyword,
            Action<object> taskStarted,
            Action<List<TaobaoKeywordModel>> taskCompleted,
            CancellationToken cancelToken,
            ReSearchType reSearchType = ReSearchType.None)
        {
            // Passing the token lets ThrowIfCancellationRequested end this task as canceled rather
            // than faulted.
            Task task = new Task(() =>
            {
                if (taskStarted != null)
                {
                    taskStarted(keyword);
                }
                // The keyword is trimmed again because this method is public and can be called
                // without the Start methods.
                keyword = keyword.Trim();
                // The keyword goes into the query URL-encoded as UTF-8 (code=utf-8), and the area
                // code only fills the callback-name suffix.
                var request = new HttpRequestModel
                {
                    Encoding = Encoding.UTF8,
                    Url = string.Format(TAOBAO_SUG_URL, HttpUtility.UrlEncode(keyword), sugArea.AreaCode),
                    Referer = "http://sug.search.taobao.com"
                };
                // Cancellation is checked once, before the download, and is not observed while the
                // download runs.
                cancelToken.ThrowIfCancellationRequested();
                var response = HttpUtils.DownloadString(request);
                // The reply is wrapped in the callback the URL names, so the JSON is the text after
                // the first '(' without the closing ')'. If the parsed response is not an object
                // with a result array, the task ends without calling taskCompleted.
                var responseString = response.ResponseString.Trim();
                var jSource = (JsonConvertExt.DeserializeObject(responseString.Substring(responseString.IndexOf('(') + 1).TrimEnd(';', ')')) as JObject);
                if (jSource != null && jSource["result"] != null)
                {
                    var result = jSource["result"] as JArray;
                    if (result != null && result.Count > 0)
                    {
                        var items = new List<TaobaoKeywordModel>();
                        foreach (var item in result)
                        {
                            // Each result entry is an array whose element 0 is the keyword text,
                            // stripped of HTML, and whose element 1 is the item count.
                            var resultItem = new TaobaoKeywordModel
                            {
                                BIDWordStr = HTMLHelper.NoHTML(item[0].TryParseToString()),
                                GoodsCount = item[1].TryParseToInt(),
                                Source = sugArea.AreaName,
                                WeightLevel = sugArea.WeightLevel
                            };
                            // Re-scanned words get weight 3 in place of the area weight, and the
                            // tag is appended to the area name in Source.
                            if (reSearchType == ReSearchType.ReScan)
                            {
                                resultItem.Source += "(淘宝相关搜素)";
                                resultItem.WeightLevel = 3;
                            }
                            items.Add(resultItem);
                        }
                        if (taskCompleted != null)
                        {
                            // This is called once per keyword and area, with the whole list.
                            taskCompleted(items);
                        }
                    }
                }
            }, cancelToken);
            // The task is returned unstarted, so the caller must Start it.
            return task;
        }

        /// <summary>
        /// 创建淘宝相关搜素任务，关键词最多返回30个
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="taskStarted"></param>
        /// <param name="taskCompleted"></param>
        /// <param name="cancelToken"></param>
        /// <returns></returns>
        public static Task CreateTaobaoRSKeywordsTask(string keyword,
            Action<object> taskStarted,
            Action<List<TaobaoKeywordModel>> taskCompleted,
            CancellationToken cancelToken)
        {
            // The token is not passed to this constructor, so the throw below ends this task as
            // faulted rather than canceled.
            Task task = new Task(() =>
            {
                if (taskStarted != null)
                {
                    taskStarted(keyword);
                }
                // The keyword is URL-encoded as GBK, the input encoding the URL declares (ie=gbk).
                // The current time as HHmmss fills _ksTS; at 14:05:09 the parameter becomes
                // 140509_387.
                var request = new HttpRequestModel
                {
                    Encoding = Encoding.UTF8,
                    Url = string.Format(TAOBAO_SEARCH_URL, HttpUtility.UrlEncode(keyword.Trim(), Encoding.GetEncoding("GBK")), DateTime.Now.ToString("HHmmss")),
                    Referer = "http://www.taobao.com"
                };
                cancelToken.ThrowIfCancellationRequested();
                var response = HttpUtils.DownloadString(request);
                // The text between the callback prefix and the next ')' is taken and a ']'
                // appended before parsing, so the array's closing bracket is restored.
                var jsonString = StringUtils.SearchString(response.ResponseString, "__jp1(", ")") + "]";
                var jSource = JsonConvertExt.DeserializeObject(jsonString) as JArray;
                // A parse result that is not an array, or an empty array, ends the task without a
                // callback.
                if (jSource != null && jSource.Count > 0)
                {
                    var items = new List<TaobaoKeywordModel>();
                    foreach (var item in jSource)
                    {
                        // Entries are plain strings with no item count, so the count is 0, and the
                        // source and weight are fixed.
                        var resultItem = new TaobaoKeywordModel
                        {
                            BIDWordStr = HTMLHelper.NoHTML(item.TryParseToString()),
                            GoodsCount = 0,
                            Source = "搜索关键词查询",
                            WeightLevel = 3
                        };
                        items.Add(resultItem);
                    }
                    if (taskCompleted != null)
                    {
                        taskCompleted(items);
                    }
                }
            });
            // The task is returned unstarted, just like the suggestion task.
            return task;
        }
    }
}

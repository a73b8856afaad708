/*
 * Turns each entered keyword into suggested keywords. It builds unstarted tasks that download
 * either the suggestion service's JSON or the search results page, parse it, and pass each keyword
 * found to the caller's callback. The two Start methods build every task first, start them
 * together and block until all finish, so the callback runs concurrently on pool threads. In the
 * related-search path each keyword found is sent back as a new suggestion query under area code
 * -1, so its results arrive in two stages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Web;
using System.Threading;

using BRADARA.TCFB.Libs;
using BRADARA.Common.Models;
using BRADARA.Common.Helpers;
using BRADARA.Common.Libs;
using BRADARA.TCFB.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace BRADARA.TCFB.Libs
{
    /// <summary>
    /// 淘宝关键词SUG搜索
    /// </summary>
    public class TaobaoSearcherBAK
    {
        /// <summary>
        /// 淘宝SUG查询的URL
        /// </summary>
        public static string TAOBAO_SUG_URL = "http://suggest.taobao.com/sug?code=utf-8&q={0}&area={1}";

        /// <summary>
        /// 淘宝搜索的URL
        /// </summary>
        public static string TAOBAO_SEARCH_URL = "http://s.taobao.com/search?q={0}&commend=all&ssid=s5-e&search_type=item&sourceId=tb.index&initiative_id=tbindexz_{1}&tab=all&pid=mm_00000000_0_0";

        /// <summary>
        /// 淘宝SUG的地区列表
        /// </summary>
        public static TaobaoSugArea[] TAOBAO_SUG_AREAS = new TaobaoSugArea[] {
            new TaobaoSugArea() { AreaCode = "-1", AreaName = "淘宝RS搜索", WeightLevel = 0 },
            new TaobaoSugArea() { AreaCode = "99", AreaName = "天猫SUG搜索", WeightLevel = 1 }
        };


        /// <summary>
        /// 开启淘宝SUG的查询任务(所谓任务，就是文章来源渠道和关键词的组合)
        /// </summary>
        public static void StartTaobaoSugKeywordsTask(string[] keywords, Action<TaobaoKeywordModel> singleGetCompleted, CancellationToken cancellationToken)
        {
            // Tasks are collected unstarted so that none begins until the whole list is built.
            var allTaskArr = new List<Task>();
            foreach (var keyword in keywords)
            {
                // Blank entries are skipped, so an empty or all-blank array starts no task and
                // WaitAll returns at once.
                if (string.IsNullOrWhiteSpace(keyword))
                    continue;
                // One task is made for each keyword and area pair: three keywords and two areas
                // give six tasks.
                foreach (var area in TAOBAO_SUG_AREAS)
                {
                    allTaskArr.Add(CreateTaobaoSugKeywordsTask(area, keyword.Trim(), singleGetCompleted, cancellationToken));
                }
            }
            allTaskArr.ForEach(t => t.Start());
            // Blocks the caller until every task ends; a task that faulted or was cancelled makes
            // WaitAll throw an AggregateException.
            Task.WaitAll(allTaskArr.ToArray());
        }

        /// <summary>
        /// 开启淘宝RS的查询任务(所谓任务，就是文章来源渠道和关键词的组合)
        /// </summary>
        public static void StartTaobaoRSKeywordsTask(string[] keywords, Action<TaobaoKeywordModel> singleGetCompleted, CancellationToken cancellationToken)
        {
            var allTaskArr = new List<Task>();
            foreach (var keyword in keywords)
            {
                if (string.IsNullOrWhiteSpace(keyword))
                    continue;
                // Each related-search keyword found starts a nested suggestion query inside the
                // outer task's callback.
                allTaskArr.Add(CreateTaobaoRSKeywordsTask(keyword.Trim(), item =>
                {
                    // The last character of the found keyword is dropped before the nested query,
                    // so a found word of six characters is queried by its first five.
                    var task = CreateTaobaoSugKeywordsTask(new TaobaoSugArea()
                    {
                        AreaCode = "-1",
                        AreaName = item.Source,
                        WeightLevel = 0
                    }, item.BIDWordStr.Substring(0, item.BIDWordStr.Length - 1), singleGetCompleted, cancellationToken);
                    // Once the token is cancelled, further nested queries are skipped, while
                    // results already delivered stay delivered.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        task.Start();
                        // Waiting here keeps the outer task running until its nested query ends,
                        // so the outer WaitAll also covers the nested results.
                        task.Wait();
                    }
                }, cancellationToken));
            }
            allTaskArr.ForEach(t => t.Start());
            Task.WaitAll(allTaskArr.ToArray());
        }


        /// <summary>
        /// 根据淘宝sug区域代码，创建查询任务
        /// </summary>
        public static Task CreateTaobaoSugKeywordsTask(TaobaoSugArea sugArea, string keyword, Action<TaobaoKeywordModel> singleGetCompleted, CancellationToken cancellationToken)
        {
            // The token goes to the Task constructor, so cancelling before Start keeps the body
            // from running; a body that is already running is not interrupted.
            var task = new Task(() =>
            {
                var request = new HttpRequestModel()
                {
                    Encoding = Encoding.UTF8,
                    Url = string.Format(TaobaoSearcherBAK.TAOBAO_SUG_URL, keyword.Trim(), sugArea.AreaCode),
                    Referer = "http://www.taobao.com/"
                };
                var response = HttpUtils.DownloadString(request);
                // The reply is read as a JSON object whose result array holds pairs of keyword and
                // item count.
                var obj = JsonConvertExt.DeserializeObject(response.ResponseString.Trim()) as JObject;
                if (obj != null && obj["result"] != null)
                {
                    var jArray = (obj["result"]) as JArray;
                    if (jArray != null)
                    {
                        foreach (var item in jArray)
                        {
                            // Each pair becomes one callback, tagged with the area's name and
                            // weight; the item count defaults to 0.
                            singleGetCompleted(new TaobaoKeywordModel()
                            {
                                BIDWordStr = HTMLHelper.NoHTML(item[0].TryParseToString("")),
                                GoodsCount = item[1].TryParseToInt(0),
                                Source = sugArea.AreaName,
                                WeightLevel = sugArea.WeightLevel
                            });
                        }
                    }
                }
            }, cancellationToken);
            return task;
        }



        /// <summary>
        /// 创建搜索任务
        /// </summary>
        public static Task CreateTaobaoRSKeywordsTask(string keyword, Action<TaobaoKeywordModel> singleGetCompleted, CancellationToken cancellationToken)
        {
            // This task is built without the cancellation token, so cancelling does not stop it
            // from running once it is started.
            var task = new Task(() =>
            {
                // The URL carries a date-and-hour stamp, so the value of that parameter changes
                // every hour.
                var request = new HttpRequestModel()
                {
                    Encoding = Encoding.UTF8,
                    Url = string.Format(TaobaoSearcherBAK.TAOBAO_SEARCH_URL, keyword.Trim(), DateTime.Now.ToString("yyyyMMddhh")),
                    Referer = "http://www.taobao.com/"
                };
                var response = HttpUtils.DownloadString(request);
                // The text between the page-config marker and the statistics key is cut out and a
                // closing brace is appended before it is parsed.
                var jsonString = StringUtils.SearchString(response.ResponseString, "g_page_config = ", "\"statisticsUrl\"") + "}";
                var jSource = JsonConvertExt.DeserializeObject(jsonString) as JArray;
                // If the cut text does not parse to an array, no keywords are reported.
                if (jSource != null)
                {
                    foreach (var item in jSource)
                    {
                        // Related-search results carry no item count and a fixed weight of 3,
                        // which is above both area weights.
                        singleGetCompleted(new TaobaoKeywordModel()
                        {
                            BIDWordStr = HTMLHelper.NoHTML(item.TryParseToString("")),
                            GoodsCount = 0,
                            Source = "淘宝RS搜索",
                            WeightLevel = 3
                        });
                    }
                }
            });
            return task;
        }
    }
}

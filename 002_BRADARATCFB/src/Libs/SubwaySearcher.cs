/*
 * Queries the advertising service over HTTP with the user's cookie: one call fetches the logged-in
 * advertiser's account info, the other fetches market statistics for each bid keyword. For
 * statistics, an unstarted task is built for each non-blank keyword, then all of them are started
 * together and awaited. Each task parses the JSON rows, writes averages, first-row figures and
 * formatted click rates back into its keyword model, then reports the rows. The account call
 * returns only after its callback has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;
using BRADARA.Common.Libs;
using BRADARA.Common.Models;
using BRADARA.TCFB.Models;

namespace BRADARA.TCFB.Libs
{
    public class SubwaySearcher
    {
        public static string TAOBAO_SUBWAY_LOGIN_URL = "http://subway.simba.taobao.com/v1.2/login.htm";

        /// <summary>
        /// Report request template whose three string.Format placeholders are filled by
        /// CreateMarketAnalysisReportTask; the rest of the query is already URL-encoded and is sent
        /// exactly as written.
        /// </summary>
        public static string TAOBAO_SUBWAY_REPORT_MARKET_ANALYSIS_URL = "http://subway.simba.taobao.com/v1.2/report/getMarketAnalysisReport.htm?_input_charset=utf-8&reportTypes=%5B%221%22%2C%22ctr%22%2C%22click%22%2C%22impression%22%2C%22competition%22%2C%22requestnum%22%2C%22cost%22%2C%22cvr%22%2C%22roi%22%2C%22pay%22%2C%22avgpos%22%2C%22paycount%22%2C%22price%22%2C%22ppayrate%22%2C%22ppayamt%22%2C%22ppaycount%22%5D&aggrType=%5B%22avg%22%5D&reportTime=popular&reportStart={1}&reportEnd={2}&widgets=%5B%22marketAnalysisSubwayReport%22%5D&request=%7B%22_path_%22%3Anull%2C%22marketAnalysisSubwayReportRequestInfo%22%3A%7B%22campaignId%22%3A1045269980%2C%22marketAnalysisSubwayReportRequestInfolist%22%3A%5B%7B%22name%22%3A%22score%22%2C%22ranges%22%3A%5B%5B0.000001%2C1%5D%5D%7D%2C%7B%22name%22%3A%22click%22%2C%22ranges%22%3A%5B%5B0.000001%2C1%5D%5D%7D%2C%7B%22name%22%3A%22impression%22%2C%22ranges%22%3A%5B%5B1%2C1%5D%5D%7D%2C%7B%22name%22%3A%22tag%22%2C%22ranges%22%3A%5B%5B0%2C1%5D%5D%7D%5D%2C%22rebuildHead%22%3Afalse%2C%22topAccountIds%22%3A%226p%22%2C%22wordPackageIds%22%3A%22%22%7D%7D&keyword={0}";

        /// <summary>
        /// Queried by GetSubwayUserInfo with only the cookie and referer.
        /// </summary>
        public static string TAOBAO_SUBWAY_USER_INFO_URL = "http://subway.simba.taobao.com/v1.2/user/getLoginUser.htm?_input_charset=utf-8";

        /// <summary>
        /// Hands the response's result token, or null, to the callback, which has run by the time
        /// the method returns.
        /// </summary>
        public static void GetSubwayUserInfo(Action<object> getSubwayUserInfoCompleted, TaobaoUser taobaoUser)
        {
            // Without a user or a non-blank cookie no request is made, and the callback gets null
            // at once on the calling thread.
            if (taobaoUser == null || string.IsNullOrWhiteSpace(taobaoUser.TaobaoCookie))
            {
                if (getSubwayUserInfoCompleted != null)
                {
                    getSubwayUserInfoCompleted.Invoke(null);
                }
            }
            else
            {
                // Wait blocks the caller until the task ends, so an exception from the download or
                // parsing surfaces here wrapped in an AggregateException.
                Task.Factory.StartNew(() =>
                {
                    var request = new HttpRequestModel()
                    {
                        Encoding = Encoding.UTF8,
                        Url = TAOBAO_SUBWAY_USER_INFO_URL,
                        Referer = "http://subway.simba.taobao.com/",
                        Cookie = taobaoUser.TaobaoCookie
                    };
                    var responseModel = HttpUtils.DownloadString(request);
                    object result = null;
                    // The result field is read only when the text holds "loginuser" and lacks
                    // "login_prompt"; otherwise result stays null and the callback receives null.
                    if (responseModel.ResponseString.Contains("loginuser") && !responseModel.ResponseString.Contains("login_prompt"))
                    {
                        // A body that is not a JSON object gives null here, which also leaves
                        // result null.
                        var jResp = JsonConvertExt.DeserializeObject(responseModel.ResponseString.Trim()) as JObject;
                        if (jResp != null && jResp["result"] != null)
                        {
                            result = jResp["result"];
                        }
                    }
                    if (getSubwayUserInfoCompleted != null)
                    {
                        getSubwayUserInfoCompleted.Invoke(result);
                    }
                }).Wait();
            }
        }

        public static void StartMarketAnalysisReportTask(List<TaobaoKeywordModel> keywordList, Action<object> taskStarted, Action<List<TaobaoSubwayMarketAnalysisReport>> taskCompleted, TaobaoUser taobaoUser, System.Threading.CancellationToken cancelToken)
        {
            var taskList = new List<Task>();
            foreach (var k in keywordList)
            {
                // Blank keywords get no task, so no callbacks fire for them.
                if (string.IsNullOrWhiteSpace(k.BIDWordStr))
                {
                    continue;
                }
                taskList.Add(CreateMarketAnalysisReportTask(k, taskStarted, taskCompleted, taobaoUser, cancelToken));
            }
            // The tasks are created unstarted, so they all begin here, only after the whole list
            // is built.
            taskList.ForEach(t => t.Start());
            // An empty list returns at once. Cancellation makes WaitAll throw
            // OperationCanceledException while started tasks may keep running, and a task that
            // threw surfaces as an AggregateException.
            Task.WaitAll(taskList.ToArray(), cancelToken);
        }

        /// <summary>
        /// Returns an unstarted task that the caller must Start. The task updates
        /// taobaoKeywordModel in place.
        /// </summary>
        public static Task CreateMarketAnalysisReportTask(TaobaoKeywordModel taobaoKeywordModel, Action<object> taskStarted, Action<List<TaobaoSubwayMarketAnalysisReport>> taskCompleted, TaobaoUser taobaoUser, System.Threading.CancellationToken cancelToken)
        {
            var task = new Task(() =>
            {
                if (taskStarted != null)
                {
                    taskStarted.Invoke(taobaoKeywordModel);
                }
                // The date arguments span seven days back through yesterday, as yyyy-MM-dd.
                // taobaoUser.SubwayInfo must be set, because its Token goes into the posted body.
                var request = new HttpRequestModel()
                {
                    Encoding = Encoding.UTF8,
                    Url = string.Format(TAOBAO_SUBWAY_REPORT_MARKET_ANALYSIS_URL, 
                    HttpUtility.UrlEncode("{\"wordType\":\"idea\",\"wordStr\":\"" + taobaoKeywordModel.BIDWordStr.Trim() + "\",\"group\":0}"),
                    DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"),
                    DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")),
                    PostString = "_tb_token_=" + taobaoUser.SubwayInfo.Token + "&wordPackages=" + HttpUtility.UrlEncode("[{\"name\":\"day\",\"wordType\":\"idea\",\"wordStr\":\"" + taobaoKeywordModel.BIDWordStr.Trim() + "\"}]"),
                    Referer = "http://subway.simba.taobao.com/",
                    Cookie = taobaoUser.TaobaoCookie
                };
                // A cancelled run stops here, before the request is sent, by throwing
                // OperationCanceledException; the token is not checked again once the upload
                // starts.
                cancelToken.ThrowIfCancellationRequested();
                var responseModel = HttpUtils.UploadData(request);
                if (responseModel.ResponseString.Contains("loginuser"))//token合法
                {
                }
                // Nothing is parsed, and taskCompleted never fires, unless the response contains
                // the putTotalPayAvgPost key.
                if (responseModel.ResponseString.Contains("putTotalPayAvgPost"))
                {
                    var jResp = JsonConvertExt.DeserializeObject(responseModel.ResponseString.Trim()) as JObject;
                    if (jResp != null && jResp["result"] != null && jResp["result"].Count() > 0)
                    {
                        // Rows are read from the first result element only; a missing or non-array
                        // value ends the task without a callback.
                        var putContainer = jResp["result"][0]["putTotalPayAvgPost"] as JArray;
                        if (putContainer != null && putContainer.Count > 0)
                        {
                            var report = putContainer.ToObject<List<TaobaoSubwayMarketAnalysisReport>>();
                            if (report != null && report.Count > 0)
                            {
                                // Averages cover every row and are rounded to two places, with
                                // midpoints going to even; e.g. impressions of 100, 150 and 200
                                // give 150.
                                taobaoKeywordModel.AvgImpression = Math.Round(report.Average(p => p.Impression), 2);
                                taobaoKeywordModel.AvgClick = Math.Round(report.Average(p => p.Click), 2);
                                taobaoKeywordModel.AvgCtr = Math.Round(report.Average(p => p.Ctr), 2);
                                // The single-value figures come from the first row alone.
                                var d = report[0];
                                taobaoKeywordModel.Impression = d.Impression;
                                taobaoKeywordModel.Click = d.Click;
                                taobaoKeywordModel.Ctr = d.Ctr;
                                taobaoKeywordModel.Competition = d.Competition;
                                taobaoKeywordModel.Cvr = d.Cvr;
                                taobaoKeywordModel.Price = d.Price;
                                taobaoKeywordModel.AvgPrice = d.AvgPrice;
                                // Ctr is divided by 100 and rounded; e.g. a Ctr of 250 gives a
                                // CtrPercent of 2.50 and the text "2.50%".
                                taobaoKeywordModel.CtrPercent = Math.Round(taobaoKeywordModel.Ctr / 100M, 2);
                                taobaoKeywordModel.CtrPercentFormat = taobaoKeywordModel.CtrPercent.ToString("0.00") + "%";
                                taobaoKeywordModel.AvgCtrPercent = Math.Round(taobaoKeywordModel.AvgCtr / 100M, 2);
                                taobaoKeywordModel.AvgCtrPercentFormat = taobaoKeywordModel.AvgCtrPercent.ToString("0.00") + "%";
                                string[] NOT_IMP_CTR = { "-0", "0.00%" };
                                // A zero rate, which renders as "0.00%", is shown as "0.0%"
                                // instead.
                                if (NOT_IMP_CTR.Contains(taobaoKeywordModel.CtrPercentFormat))
                                    taobaoKeywordModel.CtrPercentFormat = "0.0%";
                                if (NOT_IMP_CTR.Contains(taobaoKeywordModel.AvgCtrPercentFormat))
                                    taobaoKeywordModel.AvgCtrPercentFormat = "0.0%";
                                // The callback receives the full row list, after the keyword model
                                // has already been updated.
                                if (taskCompleted != null)
                                {
                                    taskCompleted.Invoke(report);
                                }
                            }//end if report
                        }//end if date[0][putTotalPayAvgPost] exist
                    }//end if result[0] exist
                }//end if exist putTotalPayAvgPost
            });
            return task;
        }
    }
}

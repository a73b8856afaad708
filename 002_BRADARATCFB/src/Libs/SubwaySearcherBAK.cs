/*
 * Sends POST requests carrying the user's stored cookie to the advertising backend and parses the
 * JSON replies. GetSubwayUserInfo fetches account data on a worker task, waits for it, and passes
 * the parsed reply to a callback. StartMarketAnalysisReportTask uses
 * CreateMarketAnalysisReportTask to build one unstarted task per keyword, then starts them
 * together and waits for all of them. Each task writes last week's figures onto its own keyword
 * model and then hands them to an optional callback. The user's cookie and SubwayInfo token must
 * be set before any request is made.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BRADARA.Common.Models;
using BRADARA.TCFB.Models;
using System.Linq;
using BRADARA.Common.Libs;

namespace BRADARA.TCFB.Libs
{
    public class SubwaySearcherBAK
    {
        public static string TAOBAO_SUBWAY_LOGIN_URL = "https://subway.simba.taobao.com/manage/initial.htm";//获取token的api,状态码303
        /// <summary>
        /// The placeholders take the URL-encoded query JSON, then the start and end dates formatted
        /// as yyyy-MM-dd.
        /// </summary>
        public static string TAOBAO_SUBWAY_REPORT_MARKET_ANALYSIS_URL = "https://subway.simba.taobao.com/report/market/analysis.htm?query={0}&start={1}&end={2}";//搜索词分析worclove,300,查的时候一次性最多4000个查询
        public static string TAOBAO_SUBWAY_USER_INFO_URL = "https://subway.simba.taobao.com/manage/account.htm";//地铁用户信息

        /// <summary>
        /// 获取用户信息
        /// 用户名，姓名，性别，账户ID，电话
        /// </summary>
        public static void GetSubwayUserInfo(Action<JObject> getSubwayUserInfoCompleted, TaobaoUser taobaoUser)
        {
            var task = Task.Factory.StartNew(() =>
              {
                  HttpRequestModel hrm = new HttpRequestModel()
                  {
                      Encoding = System.Text.Encoding.UTF8,
                      Url = TAOBAO_SUBWAY_USER_INFO_URL,
                      PostString = "{\"tag\":\"TAG_USER_INFO\",\"args\":[],\"path\":\"/manage/account.htm\"}",
                      Referer = "https://subway.simba.taobao.com/index.html?spm=a213v.7662253.a214hra.7",
                      Cookie = taobaoUser.TaobaoCookie
                  };
                  var subwayUserInfoHttpResponseModel = HttpUtils.UploadData(hrm);
                  // If the trimmed reply is not a JSON object or has no "data", the callback is
                  // never called and the method returns silently.
                  JObject jsonJo = JsonConvertExt.DeserializeObject(subwayUserInfoHttpResponseModel.ResponseString.Trim()) as JObject;
                  if (jsonJo != null && jsonJo["data"] != null)
                  {
                      getSubwayUserInfoCompleted(jsonJo);
                  }
              });
            // Blocks the caller until the request finishes, so the callback has already run on the
            // worker thread when this method returns. An exception inside the task is rethrown
            // here, wrapped in an AggregateException.
            task.Wait();
        }

        /// <summary>
        /// 开始抓市场分析报表, 300, 查的时候一次性最多4000个查询
        /// </summary>
        /// <param name="keywordList"></param>
        /// <param name="singleGetCompleted"></param>
        /// <param name="taobaoUser"></param>
        /// <returns></returns>
        public static void StartMarketAnalysisReportTask(List<TaobaoKeywordModel> keywordList, Action<TaobaoSubwayMarketAnalysisReport> singleGetCompleted, TaobaoUser taobaoUser)
        {
            List<Task> taskList = new List<Task>();
            foreach (var taobaoKeywordModel in keywordList)
            {
                // Blank keywords get no request, and their figures stay as they were.
                if (string.IsNullOrWhiteSpace(taobaoKeywordModel.BIDWordStr))
                {
                    continue;
                }
                taskList.Add(CreateMarketAnalysisReportTask(taobaoKeywordModel, singleGetCompleted, taobaoUser));
            }
            // The tasks are created cold with new Task, so they must be started here, or WaitAll
            // would never return. With no keywords, WaitAll gets an empty array and returns at
            // once.
            taskList.ForEach(t => t.Start());
            Task.WaitAll(taskList.ToArray());
        }

        public static Task CreateMarketAnalysisReportTask(TaobaoKeywordModel taobaoKeywordModel, Action<TaobaoSubwayMarketAnalysisReport> singleGetCompleted, TaobaoUser taobaoUser)
        {
            var task = new Task(() =>
            {
                HttpRequestModel hrm = new HttpRequestModel()
                {
                    Encoding = System.Text.Encoding.UTF8,
                    Url = string.Format(TAOBAO_SUBWAY_REPORT_MARKET_ANALYSIS_URL,
                    System.Web.HttpUtility.UrlEncode("{\"query\": \"" + taobaoKeywordModel.BIDWordStr.Trim() + "\"}"),
                    DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd"),
                    DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")),
                    PostString = "{\"tag\":\"TAG_GET_ANALYSIS_REPORT\",\"args\":[\"" + taobaoUser.SubwayInfo.Token + "\", \"{\\\"query\\\": \\\"" + System.Web.HttpUtility.UrlEncode(taobaoKeywordModel.BIDWordStr.Trim()) + "\\\"}\"],\"path\":\"/report/market/analysis.htm\"}",
                    Referer = "https://subway.simba.taobao.com/index.html?spm=a213v.7662253.a214hra.7",
                    Cookie = taobaoUser.TaobaoCookie
                };
                var responseModel = HttpUtils.UploadData(hrm);
                // This substring check skips parsing replies that cannot hold the report tag.
                if (responseModel.ResponseString.Contains("TAG_GET_ANALYSIS_REPORT"))
                {
                    var jsonJo = JsonConvertExt.DeserializeObject(responseModel.ResponseString.Trim()) as JObject;
                    if (jsonJo != null && jsonJo["data"] != null && jsonJo["data"].Count() > 0)
                    {
                        // Only the first data entry is read. If it has no array under the tag, the
                        // cast yields null and nothing is written.
                        var jsonJArray = jsonJo["data"][0]["TAG_GET_ANALYSIS_REPORT"] as JArray;
                        if (jsonJArray != null && jsonJArray.Count > 0)
                        {
                            // Only the first report row is used. The fields are written from a
                            // worker thread, so a model that appears twice in the list is written
                            // by two tasks.
                            var report = jsonJArray[0].ToObject<TaobaoSubwayMarketAnalysisReport>();
                            taobaoKeywordModel.Impression = report.Impression;
                            taobaoKeywordModel.Click = report.Click;
                            taobaoKeywordModel.Ctr = report.Ctr;
                            taobaoKeywordModel.Competition = report.Competition;
                            taobaoKeywordModel.Cvr = report.Cvr;
                            taobaoKeywordModel.Price = report.Price;
                            taobaoKeywordModel.AvgPrice = report.AvgPrice;

                            // This callback may be null. When it is set, it runs on worker
                            // threads, possibly for several keywords at once.
                            if (singleGetCompleted != null)
                            {
                                singleGetCompleted(report);
                            }
                        }
                    }
                }
            });
            return task;
        }
    }
}

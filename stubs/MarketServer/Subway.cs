/*
 * Stand-in for the marketplace's advertising service ("subway") and its sign-in; not the real service.
 * - Sign-in (/v1.2/login.htm, /member/login.jhtml): signs the visitor in at once (no form), issues a
 *   session, sets the cookies sec_token, service_token and cna, and redirects to the user-info page.
 *   The parameter omit=NAME leaves that cookie out; nick=NAME names the user.
 * - User-info page (/l/, shown as /l/#!/user/index): for a signed-in session, a page whose script holds
 *   `g_user = {...}` with the token the sign-in issued; otherwise a page asking to sign in.
 * - Login user (/v1.2/user/getLoginUser.htm): the session's user info under "result" with the marker
 *   "loginuser", or no result with "login_prompt".
 * - Market-analysis report (/v1.2/report/getMarketAnalysisReport.htm, POST with _tb_token_ and the
 *   word package JSON): for an issued token, one row a day from reportEnd back to reportStart, computed from the keyword (its count in
 *   the catalogue and a hash of it) and the date; without an issued token, no report.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;

namespace MarketServer
{
    /// <summary>One day of the market-analysis report, named as the report's JSON names it.</summary>
    public class SubwayReportRow
    {
        [JsonProperty("bidwordstr")] public string Keyword;
        [JsonProperty("date")] public string Date;
        [JsonProperty("impression")] public decimal Impression;
        [JsonProperty("click")] public decimal Click;
        [JsonProperty("ctr")] public decimal Ctr;
        [JsonProperty("competition")] public decimal Competition;
        [JsonProperty("cvr")] public decimal Cvr;
        [JsonProperty("price")] public decimal Price;
        [JsonProperty("avgPrice")] public decimal AvgPrice;
    }

    public partial class MarketServer
    {
        private class SubwaySession
        {
            public string Nick, SellerType, OperId, CustId, OutsideNumId, OldToken, Token;
        }

        /// <summary>Sessions by their service_token cookie, and the same sessions by their issued token.</summary>
        private readonly ConcurrentDictionary<string, SubwaySession> subwaySessions = new ConcurrentDictionary<string, SubwaySession>();
        private readonly ConcurrentDictionary<string, SubwaySession> subwayTokens = new ConcurrentDictionary<string, SubwaySession>();
        private int subwaySignIns;

        /// <summary>The user-info page's address, where the sign-in sends the browser.</summary>
        public string SubwayUserInfoUrl { get { return BaseUrl + "/l/#!/user/index"; } }

        partial void MapSubway()
        {
            Map("/v1.2/login.htm", SubwaySignIn);
            Map("/member/login.jhtml", SubwaySignIn);
            Map("/l/", SubwayUserInfoPage);
            Map("/v1.2/user/getLoginUser.htm", SubwayLoginUser);
            Map("/v1.2/report/getMarketAnalysisReport.htm", SubwayMarketAnalysisReport);
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        private string SubwaySignIn(HttpListenerContext ctx)
        {
            var p = Params(ctx);
            int n = Interlocked.Increment(ref subwaySignIns);
            var session = new SubwaySession
            {
                Nick = p["nick"] ?? "subway_user_" + n,
                SellerType = n % 2 == 0 ? "C" : "B",
                OperId = (100000 + n).ToString(),
                CustId = (200000 + n).ToString(),
                OutsideNumId = (300000 + n).ToString(),
                OldToken = NewToken().Substring(0, 8),
                Token = NewToken().Substring(0, 12)
            };
            string serviceToken = NewToken();
            subwaySessions[serviceToken] = session;
            subwayTokens[session.Token] = session;
            var cookies = new Dictionary<string, string> { { "sec_token", NewToken() }, { "service_token", serviceToken }, { "cna", NewToken().Substring(0, 16) } };
            foreach (var c in cookies.Where(c => c.Key != p["omit"]))
            {
                ctx.Response.Headers.Add(HttpResponseHeader.SetCookie, c.Key + "=" + c.Value + "; path=/");
            }
            ctx.Response.StatusCode = 302;
            ctx.Response.RedirectLocation = SubwayUserInfoUrl;
            return "";
        }

        private SubwaySession SessionOf(HttpListenerContext ctx)
        {
            var cookie = ctx.Request.Cookies["service_token"];
            SubwaySession session;
            return cookie != null && subwaySessions.TryGetValue(cookie.Value, out session) ? session : null;
        }

        private string SubwayUserInfoPage(HttpListenerContext ctx)
        {
            var s = SessionOf(ctx);
            if (s == null)
            {
                return "<html><body><p>Please sign in.</p></body></html>";
            }
            // Each field is followed by a comma, as the page's readers expect.
            string user = "{\"userNick\":" + JsonConvert.ToString(s.Nick) + ",\"tbSellerType\":\"" + s.SellerType + "\",\"operId\":\"" + s.OperId
                + "\",\"custId\":\"" + s.CustId + "\",\"outsideNumId\":\"" + s.OutsideNumId + "\",\"oldToken\":\"" + s.OldToken
                + "\",\"token\":\"" + s.Token + "\",\"time\":" + DateTimeOffset.UtcNow.ToUnixTimeSeconds() + "}";
            return "<html><head><script>var g_user = " + user + ";</script></head><body><p>" + HttpUtility.HtmlEncode(s.Nick) + "</p></body></html>";
        }

        private string SubwayLoginUser(HttpListenerContext ctx)
        {
            ctx.Response.ContentType = "application/json; charset=utf-8";
            var s = SessionOf(ctx);
            if (s == null)
            {
                return "{\"code\":\"601\",\"msg\":\"not signed in\",\"type\":\"login_prompt\"}";
            }
            return JsonConvert.SerializeObject(new
            {
                code = "200",
                type = "loginuser",
                result = new { code = "200", nickName = s.Nick, tbsellerType = s.SellerType, operId = s.OperId, custId = s.CustId, outsideNumID = s.OutsideNumId, oldToken = s.OldToken, token = s.Token }
            });
        }

        private string SubwayMarketAnalysisReport(HttpListenerContext ctx)
        {
            ctx.Response.ContentType = "application/json; charset=utf-8";
            var p = Params(ctx);
            if (p["_tb_token_"] == null || !subwayTokens.ContainsKey(p["_tb_token_"]))
            {
                return "{\"code\":\"601\",\"msg\":\"token invalid\"}";
            }
            // The keyword comes from the posted word package (a JSON array, its first entry's wordStr),
            // else from the query's keyword object; a malformed one gives no keyword.
            string keyword = null;
            try
            {
                keyword = p["wordPackages"] != null ? (string)Newtonsoft.Json.Linq.JArray.Parse(p["wordPackages"])[0]["wordStr"]
                    : p["keyword"] != null ? (string)Newtonsoft.Json.Linq.JObject.Parse(p["keyword"])["wordStr"] : null;
            }
            catch (JsonException) { }
            DateTime start, end;
            if (string.IsNullOrWhiteSpace(keyword)
                || !DateTime.TryParseExact(p["reportStart"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out start)
                || !DateTime.TryParseExact(p["reportEnd"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out end))
            {
                return "{\"code\":\"400\",\"msg\":\"keyword, reportStart and reportEnd (yyyy-MM-dd) are needed\"}";
            }
            return JsonConvert.SerializeObject(new
            {
                code = "200",
                result = new[] { new { putTotalPayAvgPost = SubwayMarketAnalysis(keyword.Trim(), start, end) } }
            });
        }

        /// <summary>
        /// The report's rows, one a day from end back to start (at most 366): figures computed from the
        /// keyword's count in the catalogue, a hash of the keyword and the day.
        /// </summary>
        public List<SubwayReportRow> SubwayMarketAnalysis(string keyword, DateTime start, DateTime end)
        {
            int count = Catalogue.Count(i => i.Title.Contains(keyword));
            uint h = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(keyword)) h = (h ^ b) * 16777619;
            var rows = new List<SubwayReportRow>();
            for (DateTime d = end.Date; d >= start.Date && rows.Count < 366; d = d.AddDays(-1))
            {
                int day = (d - new DateTime(2000, 1, 1)).Days;
                decimal impression = 200 * (count + 1) + h % 997 + (uint)(day * 37 + h) % 300;
                decimal click = Math.Floor(impression * (20 + h % 60) / 1000) + day % 5;
                decimal price = Math.Round((50 + h % 300 + day % 20) / 100m, 2);
                rows.Add(new SubwayReportRow
                {
                    Keyword = keyword,
                    Date = d.ToString("yyyy-MM-dd"),
                    Impression = impression,
                    Click = click,
                    Ctr = Math.Round(click * 10000 / impression, 2),
                    Competition = count * 10 + (h + (uint)day) % 50,
                    Cvr = Math.Round(((h >> 3) + (uint)day) % 500 / 100m, 2),
                    Price = price,
                    AvgPrice = Math.Round(price * 1.1m, 2)
                });
            }
            return rows;
        }
    }
}

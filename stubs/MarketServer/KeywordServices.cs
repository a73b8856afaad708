/*
 * Stand-in for the marketplace's keyword suggestion service (/sug) and related-search service (/rs)
 * that the keyword program (002, TaobaoSearcher) reads. Both answer from the query word over the
 * catalogue: a title matches when it holds every word of the query.
 *  /sug?q=WORD&callback=CB -> CB({"result":[["WORD other", count], ...]}) (without a callback the bare
 *                 object): the query joined with each other word of the matching titles, count =
 *                 titles holding all those words (most first, 10 at most).
 *  /rs?key=WORD&ie=gbk -> __jp1(["title", ...)  : the matching titles (30 at most), in the form the
 *                 program's related-search parsing reads (the text up to the first ')' plus ']'); the
 *                 key is decoded in the encoding ie names (UTF-8 without it).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using Newtonsoft.Json;

namespace MarketServer
{
    public partial class MarketServer
    {
        partial void MapKeywordServices()
        {
            Map("/sug", ctx =>
            {
                var p = Params(ctx);
                string q = (p["q"] ?? "").Trim();
                var result = Suggestions(q).Select(s => new object[] { s.Key, s.Value }).ToList();
                ctx.Response.ContentType = "application/json; charset=utf-8";
                string json = JsonConvert.SerializeObject(new { result });
                return p["callback"] == null ? json : p["callback"] + "(" + json + ")";
            });
            Map("/rs", ctx =>
            {
                string raw = ctx.Request.RawUrl;
                var query = HttpUtility.ParseQueryString(raw.Substring(raw.IndexOf('?') + 1), Encoding.GetEncoding(Params(ctx)["ie"] ?? "utf-8"));
                string key = (query["key"] ?? "").Trim();
                return "__jp1([" + string.Join(",", Related(key).Select(t => JsonConvert.SerializeObject(t))) + ")";
            });
        }

        private static string[] Words(string text)
        {
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Catalogue items whose title holds every word of the query (none for a blank query).</summary>
        public List<CatalogueItem> Matching(string query)
        {
            var words = Words(query);
            return words.Length == 0 ? new List<CatalogueItem>()
                : Catalogue.Where(i => words.All(w => Words(i.Title).Contains(w))).ToList();
        }

        /// <summary>The related searches for a query word, as /rs answers them.</summary>
        public List<string> Related(string query)
        {
            return Matching(query).Select(i => i.Title).Where(t => t != query && !t.Contains(")")).Distinct().Take(30).ToList();
        }

        /// <summary>The suggestions for a query word with their item counts, as /sug answers them.</summary>
        public List<KeyValuePair<string, int>> Suggestions(string query)
        {
            var words = Words(query);
            return Matching(query)
                .SelectMany(i => Words(i.Title).Where(w => !words.Contains(w)))
                .Distinct()
                .Select(w => string.Join(" ", words) + " " + w)
                .Select(s => new KeyValuePair<string, int>(s, Matching(s).Count))
                .OrderByDescending(p => p.Value).ThenBy(p => p.Key, StringComparer.Ordinal)
                .Take(10).ToList();
        }
    }
}

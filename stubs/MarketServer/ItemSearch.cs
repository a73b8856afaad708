/*
 * Stand-in for the marketplace's item search and item pages, as 001's SearchManager calls them:
 *   /search?q=KEYWORD  -> {"keyword":..,"total":n,"items":[{"id":..,"title":..,"detail_url":..}]}
 *                         the catalogue items whose title contains the keyword (none for a blank one)
 *   /item?id=N         -> {"id":N,"title":..,"list_time":seconds}, the listing time in epoch seconds
 *                         counted as UTC+8 (what 001's UnixTime reads back); 404 for an unknown id
 */
using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json;

namespace MarketServer
{
    public partial class MarketServer
    {
        partial void MapItemSearch()
        {
            Map("/search", ctx =>
            {
                string q = (Params(ctx)["q"] ?? "").Trim();
                string site = ctx.Request.Url.GetLeftPart(UriPartial.Authority);
                var items = Catalogue.Select((item, id) => new { id, item.Title })
                    .Where(x => q.Length > 0 && x.Title.Contains(q))
                    .Select(x => new { x.id, title = x.Title, detail_url = site + "/item?id=" + x.id })
                    .ToList();
                return ItemJson(ctx, new { keyword = q, total = items.Count, items });
            });
            Map("/item", ctx =>
            {
                int id;
                if (!int.TryParse(Params(ctx)["id"], out id) || id < 0 || id >= Catalogue.Count) return null;
                var item = Catalogue[id];
                long seconds = (long)(item.ListTime - new DateTime(1970, 1, 1)).TotalSeconds - 8 * 3600;
                return ItemJson(ctx, new { id, title = item.Title, list_time = seconds });
            });
        }

        private static string ItemJson(HttpListenerContext ctx, object reply)
        {
            ctx.Response.ContentType = "application/json; charset=utf-8";
            return JsonConvert.SerializeObject(reply);
        }
    }
}

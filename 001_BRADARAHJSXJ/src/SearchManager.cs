/*
 * Runs a keyword search for MainFormDSkin on its search task: asks the marketplace's item search
 * for the keyword, then each found item's page for its listing time, works out when the item next
 * delists on the seven-day relisting cycle and hands one DataUpDown per item to the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;

namespace BRADARA.HJSXJ
{
    public class SearchManager
    {
        /// <summary>
        /// 宝贝搜索URL，参数：关键词；回复 {"items":[{"title":..,"detail_url":..}]}，宝贝页回复 {"title":..,"list_time":秒}。
        /// App.config 的 SearchUrl 可替换它
        /// </summary>
        public static string SEARCH_URL = "https://s.taobao.com/search?q={0}&ajax=true";

        /// <summary>
        /// 宝贝上架周期
        /// </summary>
        private static readonly TimeSpan Cycle = TimeSpan.FromDays(7);

        public void DoSearchByKeywords(string keywords, Action<int, int> progress, Action<DataUpDown> record)
        {
            string json = RequestHelper.DoGet(string.Format(SEARCH_URL, Uri.EscapeDataString(keywords.Trim())), Encoding.UTF8);
            if (string.IsNullOrEmpty(json)) return;

            var items = new List<DataTempItem>();
            foreach (var item in JObject.Parse(json)["items"])
            {
                items.Add(new DataTempItem { Name = (string)item["title"], DetailUrl = (string)item["detail_url"] });
            }

            var now = DateTime.Now;
            for (int i = 0; i < items.Count; i++)
            {
                string detail = RequestHelper.DoGet(items[i].DetailUrl, Encoding.UTF8);
                if (!string.IsNullOrEmpty(detail))
                {
                    DateTime downTime = NextDownTime(UnixTime.FromUnixTime((long)JObject.Parse(detail)["list_time"]), now);
                    record(new DataUpDown
                    {
                        FaceTitle = items[i].Name,
                        HStatus = downTime.ToString("MM-dd HH:mm") + " 下架",
                        HPercent = (int)((now - (downTime - Cycle)).Ticks * 100 / Cycle.Ticks) + "%",
                        LastModifyTime = downTime - Cycle,
                        DownTime = downTime
                    });
                }
                progress(i + 1, items.Count);
            }
        }

        /// <summary>
        /// 下一次下架时间：上架后每七天下架并重新上架，取晚于 now 的第一个
        /// </summary>
        private static DateTime NextDownTime(DateTime listTime, DateTime now)
        {
            DateTime downTime = listTime + Cycle;
            if (downTime <= now)
            {
                downTime += TimeSpan.FromTicks(((now - downTime).Ticks / Cycle.Ticks + 1) * Cycle.Ticks);
            }
            return downTime;
        }
    }
}

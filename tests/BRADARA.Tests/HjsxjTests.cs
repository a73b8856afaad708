/*
 * 001 BRADARA.HJSXJ: jobs H1-H4 through the program's own windows (H2 against the stand-in
 * marketplace server), then the rules they rest on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BRADARA.Common.FormsAlert;
using BRADARA.HJSXJ;
using BRADARA.HJSXJ.UserControls;
using Xunit;

namespace BRADARA.Tests
{
    /// <summary>
    /// Drives the main window, its search, analysis and paging controls on the test thread, pumping
    /// the message loop with Application.DoEvents or a Timer wherever work finishes asynchronously.
    /// </summary>
    public class HjsxjTests
    {
        /// <summary>
        /// Searches the whole control tree under parent; Single throws when the name matches no
        /// control or more than one, and the cast throws on another type, so a renamed or
        /// duplicated control fails the test here.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static string[] Row(DataGridView grid, int row)
        {
            // Reads each cell's FormattedValue, the text the grid displays, so tests see the marks
            // the grid shows in place of some raw counts.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue.ToString()).ToArray();
        }

        /// <summary>The main window's analysis view, shown and bound to delisting times (2026-12-21 is a Monday).</summary>
        private static AnalyseControl BoundAnalyse(Form form, params string[] downTimes)
        {
            var days = new DataOneDayCollection();
            // Only DownTime is set on each entry, and it is all the week-by-hour counts below are
            // checked against.
            days.Adds(downTimes.Select(t => new DataUpDown { DownTime = DateTime.Parse(t) }).ToList());
            var analyse = Find<AnalyseControl>(form, "analyseControl1");
            // The form is shown and the view made visible before binding, then DoEvents runs any
            // queued window messages before the caller inspects the controls.
            form.Show();
            analyse.Visible = true;
            analyse.CustomBindingData(days);
            Application.DoEvents();
            return analyse;
        }

        /// <summary>
        /// Three Monday times in the 10 o'clock hour across two weeks (21st 10:05 and 10:30, 28th
        /// 10:59) and one Tuesday 10:00, so hour 10 should count Monday 3, Tuesday 1, total 4.
        /// </summary>
        private static readonly string[] Monday10 = { "2026-12-21 10:05", "2026-12-28 10:59", "2026-12-21 10:30", "2026-12-22 10:00" };

        [Fact]
        public void H1_Main_opens_the_main_window_and_runs_until_it_closes()
        {
            bool shown = false;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Main runs its own message loop, so this tick fires inside it every 300 ms until
                // a window named MainFormDSkin is open.
                var main = Application.OpenForms["MainFormDSkin"];
                if (main == null) return;
                timer.Stop();
                // The window must be visible and hold exactly one search control; closing it ends
                // Main's loop and lets Invoke return.
                shown = main.Visible && main.Controls.Find("searchControl1", true).Length == 1;
                main.Close();
            };
            timer.Start();
            // Invoke blocks until the entry point returns; the timer is disposed even if Main
            // throws.
            try { typeof(MainFormDSkin).Assembly.EntryPoint.Invoke(null, null); }
            finally { timer.Dispose(); }
            Assert.True(shown);
        }

        [Fact]
        public void H2_search_lists_the_found_items_ten_a_page_again_and_again_and_a_blank_keyword_starts_nothing()
        {
            var server = new MarketServer.MarketServer(MarketServer.MarketServer.FreePort()).Start();
            // SEARCH_URL is a format string whose {0} takes the keyword, so the window's searches
            // go to the local server.
            SearchManager.SEARCH_URL = server.BaseUrl + "/search?q={0}";
            var form = new MainFormDSkin();
            try
            {
                form.Show();
                var search = Find<SearchControl>(form, "searchControl1");
                var content = Find<Panel>(form, "panelContent");
                // A lower child index puts the progress bar ahead of the search control in the
                // panel's z-order.
                Assert.True(content.Controls.GetChildIndex(Find<ProgressBar>(form, "progressSearch")) < content.Controls.GetChildIndex(search));
                var submit = search.Controls.OfType<Button>().Single();
                search.SearchText = "  ";
                submit.PerformClick();
                // A blank keyword must leave the search control enabled, showing that no search
                // started.
                Assert.True(search.Enabled);

                var grid = Find<DataGridView>(form, "dataGridView1");
                Action<string> searchFor = keyword =>
                {
                    search.SearchText = keyword;
                    submit.PerformClick();
                    // The control disables itself as soon as a search starts; the loop then pumps
                    // messages until it is enabled again and the first title begins with the
                    // keyword, or 30 seconds pass, so an earlier search's rows are not mistaken
                    // for this one.
                    Assert.False(search.Enabled);
                    var until = DateTime.Now.AddSeconds(30);
                    while (!(search.Enabled && grid.Rows.Count > 0 && Row(grid, 0)[0].StartsWith(keyword)) && DateTime.Now < until) Application.DoEvents();
                    Assert.StartsWith(keyword, Row(grid, 0)[0]);
                    Assert.Equal(10, grid.Rows.Count);
                };
                searchFor("连衣裙");
                // 连衣裙 女 夏季 was listed 2026-11-10 12:41:03: it delists every seven days from then, next within the coming week.
                var downTime = ((DataUpDown)grid.Rows[0].DataBoundItem).DownTime;
                Assert.InRange(downTime, DateTime.Now, DateTime.Now.AddDays(7));
                // The tick remainder against seven days is zero only when the gap is a whole
                // number of weeks.
                Assert.Equal(0, (downTime - new DateTime(2026, 11, 10, 12, 41, 3)).Ticks % TimeSpan.FromDays(7).Ticks);

                // The page buttons live in the navigator's first child; clicking page 2 rebinds
                // the grid, which then shows seven rows.
                Find<PageNavigator>(form, "pageNavigator1").Controls[0].Controls.OfType<Button>().Single(b => b.Text == "2").PerformClick();
                Assert.Equal(7, grid.Rows.Count);
                // A new search after paging must again fill a page of ten.
                searchFor("手机壳");

                // A reply that is no search result fails the search: its error shows, the default picture comes back and the inputs are free.
                SearchManager.SEARCH_URL = server.BaseUrl + "/l/?q={0}";
                string error = null;
                var closer = new Timer { Interval = 50 };
                // Each 50 ms tick closes any open message box by setting its DialogResult, which
                // ends its modal loop, and keeps its text for the check below.
                closer.Tick += (s, e) => { foreach (var box in Application.OpenForms.OfType<FrmZZMessageBox>().ToArray()) { error = box.Msg; box.DialogResult = DialogResult.OK; } };
                closer.Start();
                search.SearchText = "连衣裙";
                submit.PerformClick();
                var end = DateTime.Now.AddSeconds(15);
                while (!(search.Enabled && error != null) && DateTime.Now < end) Application.DoEvents();
                closer.Dispose();
                Assert.StartsWith("搜索失败", error);
                // After the failure the default picture is back and the grid and progress bar are
                // hidden.
                Assert.True(search.Enabled && Find<PictureBox>(form, "pic_default").Visible && !grid.Visible && !Find<ProgressBar>(form, "progressSearch").Visible);
            }
            finally
            {
                // Closing the form and stopping the server run even when an assertion fails.
                form.Close();
                server.Stop();
            }
        }

        [Fact]
        public void H5_a_header_button_shows_its_hover_image_again_when_released_over_it()
        {
            using (var form = new MainFormDSkin())
            {
                var min = Find<ImageButton>(form, "btnMin");
                var at = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                // Calls the protected mouse handlers by reflection in the order a click raises
                // them, all at (5,5) inside the button; the pointer is still over it on release,
                // so the hover image must be back, checked by reference.
                foreach (var name in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUp" })
                    min.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(min, new object[] { at });
                Assert.Same(min.BgImageHover, min.Image);
            }
        }

        [Fact]
        public void Requests_decode_the_reply_in_the_given_encoding_or_the_default()
        {
            var gbk = System.Text.Encoding.GetEncoding("GBK");
            var path = System.IO.Path.GetTempFileName();
            // The temp file holds GBK bytes, so only decoding with the given encoding gives the
            // keyword back.
            System.IO.File.WriteAllBytes(path, gbk.GetBytes("连衣裙"));
            var server = new MarketServer.MarketServer(MarketServer.MarketServer.FreePort()).Start();
            // A concurrent bag because the asynchronous callbacks may run off the test thread.
            var replies = new System.Collections.Concurrent.ConcurrentBag<string>();
            try
            {
                var url = new Uri(path).AbsoluteUri;
                Assert.Equal("连衣裙", RequestHelper.DoGet(url, gbk));
                RequestHelper.AsyncDoGet(url, gbk, null, null, replies.Add);
                // With no encoding passed the POST reply is decoded with the default and must
                // begin as a JSON object with a result member.
                RequestHelper.DoPost(server.BaseUrl + "/sug", "q=x", null, null, null, replies.Add);
                var end = DateTime.Now.AddSeconds(10);
                while (replies.Count < 2 && DateTime.Now < end) Application.DoEvents();
                Assert.Contains("连衣裙", replies);
                Assert.Contains(replies, r => r.StartsWith("{\"result\""));
            }
            finally
            {
                server.Stop();
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void H3_analysis_table_counts_the_delisting_hours_and_marks_low_counts()
        {
            using (var form = new MainFormDSkin())
            {
                var grid = Find<DataGridView>(BoundAnalyse(form, Monday10), "dgviewSearchResult");
                // 24 hour rows plus a totals row.
                Assert.Equal(25, grid.Rows.Count);
                // Rows run from hour 23 down to hour 0, so hour 10 sits at index 23 - 10 = 13;
                // Monday's 3 shows as a number while Tuesday's 1 and the zero counts show as
                // marks.
                Assert.Equal(new[] { "10:00-11:00", "3", "封", "锁", "锁", "锁", "锁", "锁", "4" }, Row(grid, 23 - 10));
                // The totals row at index 24 sums each weekday column and keeps raw numbers:
                // Monday 3, Tuesday 1, overall 4.
                Assert.Equal(new[] { "总计", "3", "1", "0", "0", "0", "0", "0", "4" }, Row(grid, 24));
            }
        }

        [Fact]
        public void H4_chart_has_one_line_per_weekday_over_the_24_hours()
        {
            using (var form = new MainFormDSkin())
            {
                var analyse = BoundAnalyse(form, Monday10);
                Find<RadioButton>(analyse, "dataImage").Checked = true;
                var chart = Find<Chart>(analyse, "chartSearchResult");
                // The chart must be shown and fit inside the view's width; the message gives both
                // sizes when it doesn't.
                Assert.True(chart.Visible && chart.Right <= analyse.ClientSize.Width, chart.Bounds + " in " + analyse.ClientSize);
                Assert.Equal(7, chart.Series.Count);
                Assert.All(chart.Series, s => Assert.Equal(24, s.Points.Count));
                Assert.StartsWith("星期一", chart.Series[0].Name);
                // Points are indexed by hour from 0, so point 10 of the first two series holds
                // Monday's 3 and Tuesday's 1 from Monday10.
                Assert.Equal(new[] { 3.0, 1.0 }, chart.Series.Take(2).Select(s => s.Points[10].YValues[0]));
            }
        }

        [Fact]
        public void Week_slots_run_Monday_to_Sunday_whatever_today_is_and_the_totals_sum_them()
        {
            var days = new DataOneDayCollection();
            // 2026-12-20 is a Sunday and 2026-12-19 a Saturday: Sunday 23:10 lands in row 0 (hour
            // 23), column 7; Saturday 00:05 in row 23 (hour 0), column 6; the totals row's last
            // column counts both.
            days.Adds(new List<DataUpDown> { new DataUpDown { DownTime = new DateTime(2026, 12, 20, 23, 10, 0) }, new DataUpDown { DownTime = new DateTime(2026, 12, 19, 0, 5, 0) } });
            var table = days.GenerateDataTable();
            Assert.Equal(new[] { "23:00-00:00", "0", "0", "0", "0", "0", "0", "1", "1" }, table.Rows[0].ItemArray.Cast<string>());
            Assert.Equal("1", table.Rows[23][6]);
            Assert.Equal("2", table.Rows[24][8]);
            var chart = days.GenerateDataChart();
            // After the hour column come seven weekday columns in the same order as the table's.
            Assert.Equal(new[] { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" },
                chart.Columns.Cast<System.Data.DataColumn>().Skip(1).Select(c => c.ColumnName.Substring(0, 3)));
        }

        [Fact]
        public void Page_navigator_sets_the_page_before_it_raises_the_change()
        {
            using (var form = new Form())
            {
                var pages = new PageNavigator { Size = new System.Drawing.Size(500, 35) };
                form.Controls.Add(pages);
                form.Show();
                var seen = new List<int>();
                // The handler reads PageIndex inside the event, so each recorded value shows the
                // page was already set when the change was raised.
                pages.OnPageChanged += (s, e) => seen.Add(pages.PageIndex);
                // 25 items at 10 a page give three page buttons between previous and next,
                // starting on page 1, where previous is disabled.
                pages.InitNavigator(25, 1, 10);
                Func<string, Button> button = text => pages.Controls[0].Controls.OfType<Button>().Single(b => b.Text == text);
                Assert.Equal(new[] { "上一页", "1", "2", "3", "下一页" }, pages.Controls[0].Controls.Cast<Control>().Select(c => c.Text));
                Assert.False(button("上一页").Enabled);
                button("下一页").PerformClick();
                button("3").PerformClick();
                // Clicking the current page again raises no change, so seen holds only 2 and 3,
                // and next is disabled on the last page.
                button("3").PerformClick();
                Assert.Equal(new[] { 2, 3 }, seen);
                Assert.False(button("下一页").Enabled);
            }
        }
    }
}

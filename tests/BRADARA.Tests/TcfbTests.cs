/*
 * The keyword program (002, T1-T4, T6, T7) through its main window FrmMain, against the stand-in
 * marketplace server, and SubwaySearcher's refusal of a token the server did not issue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRADARA.Common;
using BRADARA.Common.CEFExt;
using BRADARA.Common.FormsAlert;
using BRADARA.Common.FormsCommon;
using BRADARA.Common.Libs;
using BRADARA.Common.Models;
using BRADARA.Common.NPOIExt;
using BRADARA.Common.ZZControls;
using BRADARA.TCFB;
using BRADARA.TCFB.Libs;
using BRADARA.TCFB.Models;
using DSkin.Controls;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using Xunit;

namespace BRADARA.Tests
{
    /// <summary>
    /// Drives the keyword program's windows through private fields and simulated clicks against a
    /// local marketplace server. xUnit builds a new instance per test, so each test gets its own
    /// server and URL setup.
    /// </summary>
    public class TcfbTests : IDisposable
    {
        /// <summary>
        /// Started at construction on a free port and stopped in Dispose.
        /// </summary>
        private readonly MarketServer.MarketServer server = new MarketServer.MarketServer(MarketServer.MarketServer.FreePort()).Start();
        /// <summary>The texts of the alerts and message boxes shown so far (each is closed, a question answered OK).</summary>
        private readonly List<string> alerts = new List<string>();
        /// <summary>
        /// Created only by Open; tests that never call Open leave it null, hence the check in
        /// Dispose.
        /// </summary>
        private System.Windows.Forms.Timer closer;
        private readonly string desktop = ProgramData.GetDesktopFolderPath();
        /// <summary>
        /// Snapshot of the desktop files, so Dispose deletes only files that appeared during the
        /// test.
        /// </summary>
        private readonly string[] filesBefore;

        public TcfbTests()
        {
            // The stand-in answers on this process's thread pool, where the program's searches block
            // pool threads: without spare threads its answers come late and connections are reset.
            ThreadPool.SetMinThreads(64, 64);
            // These URLs are static, so from here on every suggestion, search, login and report
            // request in the process goes to the local server. The {0} and {1} placeholders keep
            // the shape the searchers fill in.
            TaobaoSearcher.TAOBAO_SUG_URL = server.BaseUrl + "/sug?q={0}&code=utf-8&callback=__jsonp_cb_sug_{1}";
            TaobaoSearcher.TAOBAO_SEARCH_URL = server.BaseUrl + "/rs?key={0}&_ksTS={1}_387&callback=__jp1&ie=gbk";
            SubwaySearcher.TAOBAO_SUBWAY_LOGIN_URL = server.BaseUrl + "/v1.2/login.htm";
            SubwaySearcher.TAOBAO_SUBWAY_USER_INFO_URL = server.BaseUrl + "/v1.2/user/getLoginUser.htm";
            SubwaySearcher.TAOBAO_SUBWAY_REPORT_MARKET_ANALYSIS_URL = server.BaseUrl + "/v1.2/report/getMarketAnalysisReport.htm?keyword={0}&reportStart={1}&reportEnd={2}";
            // The login window reads its own user-info URL, so it is redirected separately.
            FrmTaobaoLogin.TAOBAO_SUBWAY_USER_INFO_URL = server.SubwayUserInfoUrl;
            Directory.CreateDirectory(desktop);
            filesBefore = Directory.GetFiles(desktop);
        }

        public void Dispose()
        {
            if (closer != null) closer.Dispose();
            foreach (var file in Directory.GetFiles(desktop).Except(filesBefore)) File.Delete(file);
            server.Stop();
        }

        private static T Get<T>(object form, string field)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, and
            // the call then throws NullReferenceException.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Raises the control's Click, as a mouse click on it does.</summary>
        private static void Click(Control control)
        {
            // OnClick is protected, hence the reflection. Handlers run synchronously, so if one
            // opens a modal dialog, this call returns only after the closer has dismissed it.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void HeaderClick(DataGridView grid, int column)
        {
            // Row index -1 marks the header row; the mouse arguments describe one left click.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        private static void Pump(Func<bool> done)
        {
            // Pumps messages for up to 60 seconds so async completions and the closer timer can
            // run on this thread, then fails with "timed out" if the condition still does not
            // hold.
            var until = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }

        private static List<string> Column(DataGridView grid, int column)
        {
            // Convert.ToString turns a null cell into "", so empty cells compare as empty strings.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        /// <summary>Shows a main window; from now on alerts and message boxes are read and closed on this thread.</summary>
        private FrmMain Open()
        {
            // A WinForms timer ticks on this thread only while messages are pumped, whether by
            // Pump, DoEvents or a modal dialog's loop.
            closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // ToArray takes a copy because closing a form changes Application.OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f is FrmAlertInfo) { alerts.Add(((FrmAlertInfo)f).Msg); f.Close(); }
                    // Setting DialogResult closes a modal box and returns OK to whoever opened it.
                    if (f is FrmZZMessageBox) { alerts.Add(((FrmZZMessageBox)f).Msg); f.DialogResult = DialogResult.OK; }
                }
            };
            closer.Start();
            var form = new FrmMain();
            form.Show();
            // Processes the messages Show queued before the test starts touching controls.
            Application.DoEvents();
            return form;
        }

        private static TaobaoKeywordModel K(string word, int goods, int weight = 0)
        {
            // Every test keyword gets the same source, so grid and sheet checks know the text to
            // expect.
            return new TaobaoKeywordModel { BIDWordStr = word, GoodsCount = goods, WeightLevel = weight, Source = "济南" };
        }

        private static ISheet Sheet(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                // Only the first sheet is read. WorkbookFactory detects the workbook format, so
                // either Excel extension the program writes can be opened.
                return WorkbookFactory.Create(stream).GetSheetAt(0);
            }
        }

        private static List<string> Row(ISheet sheet, int row)
        {
            // Cells are read through ToString, so numbers come back as text such as "5" or "120".
            return sheet.GetRow(row).Cells.Select(c => c.ToString()).ToList();
        }

        [Fact]
        public void T1_T7_TheProgramsWindowsOpen()
        {
            new Launcher().Run();
            // Run is expected to leave exactly one FrmMain open; Single throws otherwise.
            var main = Application.OpenForms.OfType<FrmMain>().Single();
            try
            {
                Assert.True(main.Visible);
                Assert.Equal(0, Get<DSkinTabControl>(main, "dSkinTabControl1").SelectedIndex);
                Assert.Equal(0, Get<DSkinComboBox>(main, "cmbCountType").SelectedIndex);
            }
            finally
            {
                // Disposed in finally so a failed assertion does not leave the window among
                // OpenForms for later tests.
                main.Dispose();
            }
            using (var form1 = new Form1())
            using (var controls = new FrmControlsShow())
            {
                form1.Show();
                controls.Show();
                // Both forms are disposed at the end of the using blocks.
                Assert.True(form1.Visible && controls.Visible);
            }
        }

        [Fact]
        public void T2_SearchFillsGrid1_StopsAndRunsAgain()
        {
            using (var form = Open())
            {
                var box = Get<DSkinTextBox>(form, "txtNeedToSearch");
                var button = Get<DSkinButton>(form, "btnOneKeySearch");
                var grid = Get<DSkinDataGridView>(form, "dgvTBKeywordsList1");
                var list = Get<List<TaobaoKeywordModel>>(form, "KeywordList");

                // Whitespace and line breaks only, so the click just raises a single alert and
                // starts nothing.
                box.Text = " \r\n ";
                Click(button);
                Assert.Equal(new[] { "请至少在第一个输入框内添加一个一淘关键词。" }, alerts);

                // Each keyword: its suggestions in two areas, and those of each related search in two areas;
                // a keyword with '&' reaches both services whole.
                string[] words = { "连衣裙", "手机壳", "碎花&长款" };
                box.Text = string.Join("\r\n", words);
                Click(button);
                // The caption switches to the stop text as soon as the search starts.
                Assert.Equal("停止搜索", button.Text);
                // alerts[0] is the empty-input alert; the second alert is the completion message.
                Pump(() => alerts.Count == 2);
                // Rebuilds the rule above from the server's own data, so the counts need no fixed
                // numbers. Each suggestion is a key/value pair, which is why the grid check joins
                // the first two columns.
                var expected = words.SelectMany(w => new[] { w }.Concat(server.Related(w)))
                    .SelectMany(w => server.Suggestions(w)).SelectMany(s => new[] { s, s }).ToList();
                Assert.Equal("搜索词下载完成(全部下载完毕) - 共 " + expected.Count + " 条。", alerts[1]);
                Assert.Equal(expected.Count, grid.RowCount);
                // Both sides are sorted strings, so the row order does not matter.
                Assert.Equal(expected.Select(s => s.Key + s.Value).OrderBy(s => s), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "" + r.Cells[1].Value).OrderBy(s => s));
                Assert.Equal("共 " + expected.Count + " 个关键词", Get<ZZImageLabel>(form, "lblCount1").LabelText);
                // The related searches' suggestions are tagged as such, with weight 3.
                Assert.Equal(words.SelectMany(w => server.Related(w)).Sum(r => 2 * server.Suggestions(r).Count),
                    list.Count(k => k.Source.EndsWith("(淘宝相关搜素)") && k.WeightLevel == 3));
                Assert.Equal("开始搜索", button.Text);
                Assert.True(button.Enabled);

                // A second search asks first; the second count type adds a suggestion pass over the results.
                var found = list.Select(k => k.BIDWordStr).Distinct().ToList();
                // Distinct words from the first search, then count type 1. The extra pass adds two
                // rows per suggestion of each word.
                Get<DSkinComboBox>(form, "cmbCountType").SelectedIndex = 1;
                Click(button);
                // alerts[2] is the confirmation question, answered OK by the closer, and alerts[3]
                // is the completion message.
                Pump(() => alerts.Count == 4);
                Assert.StartsWith("这是一个耗时操作", alerts[2]);
                // Total = first result + 2 × the suggestions of every distinct found word, so the
                // earlier rows are kept.
                Assert.Equal(expected.Count + found.Sum(w => 2 * server.Suggestions(w).Count), list.Count);
                Assert.Equal(list.Count, grid.RowCount);

                // The stop caption cancels the running search.
                Click(button);
                // The click before this one starts another search after its question is answered;
                // this click lands on the stop caption, and the button stays disabled until the
                // search has wound down.
                Click(button);
                Assert.Equal("正在停止", button.Text);
                Assert.False(button.Enabled);
                // alerts[4] is the question and alerts[5] the paused completion message.
                Pump(() => alerts.Count == 6);
                Assert.StartsWith("搜索词下载完成(已暂停)", alerts[5]);
                Assert.Equal("开始搜索", button.Text);
                Assert.True(button.Enabled);
            }
        }

        [Fact]
        public void T3_Step2RefinesTheList()
        {
            using (var form = Open())
            {
                // "连衣裙 女" appears twice, as goods 5 with weight 1 and goods 3 with weight 0, for
                // the dedup check.
                Get<List<TaobaoKeywordModel>>(form, "KeywordList").AddRange(new[] { K("连衣裙 女", 5, 1), K("连衣裙 女", 3), K("手机壳", 9), K("手机壳 透明", 2, 1), K("连衣裙 碎花 长款", 7) });
                var grid = Get<DSkinDataGridView>(form, "dgvTBKeywordsList2");
                var filter = Get<DSkinButton>(form, "btnFilter2");
                var revert = Get<DSkinButton>(form, "btnRevert2");
                // Copies the list into step 2 and switches to the second tab.
                Click(Get<DSkinButton>(form, "btnAddToStep2"));
                Assert.Equal(1, Get<DSkinTabControl>(form, "dSkinTabControl1").SelectedIndex);
                Assert.Equal("共 5 个关键词", Get<ZZImageLabel>(form, "lblCount2").LabelText);

                // Dedup keeps the lowest weight, then the lowest goods count, of each word.
                Click(Get<DSkinButton>(form, "btnRemoval"));
                // Five rows become four. The weight-0 entry of "连衣裙 女" stays, so column 1 of the
                // first row reads 3.
                Assert.Equal(new[] { "连衣裙 女", "连衣裙 碎花 长款", "手机壳", "手机壳 透明" }, Column(grid, 0));
                Assert.Equal("3", Column(grid, 1)[0]);

                Click(filter);
                Assert.Equal("请至少在筛选框内添加一个筛选关键词", alerts.Last());
                // The blank line between the terms is not taken as a term, so only words
                // containing 碎花 or 透明 stay.
                Get<DSkinTextBox>(form, "txtNeedToFilter").Text = "碎花\r\n\r\n透明";
                Click(filter);
                Assert.Equal(new[] { "连衣裙 碎花 长款", "手机壳 透明" }, Column(grid, 0));
                // Revert brings back the four deduplicated rows before the next filter.
                Click(revert);
                // Remove mode keeps the complement: the words that contain neither term.
                Get<DSkinRadioButton>(form, "rdoRemoveWord").Checked = true;
                Click(filter);
                Assert.Equal(new[] { "连衣裙 女", "手机壳" }, Column(grid, 0));
                Click(revert);
                Assert.Equal(4, grid.RowCount);

                var range = Get<ZZNumericRange>(form, "zzNumericRange1");
                // Only "连衣裙 女" (5 characters, space included) and "手机壳 透明" (6) fall in 4..6, while
                // their goods counts, 3 and 2, do not. So the range is matched against word
                // length.
                range.NumMinValue = 4;
                range.NumMaxValue = 6;
                Click(Get<DSkinButton>(form, "btnStayWords"));
                Assert.Equal(new[] { "连衣裙 女", "手机壳 透明" }, Column(grid, 0));

                // Goods counts are 3 and 2. The first header click sorts ascending, the second
                // descending, and the glyph follows.
                HeaderClick(grid, 1);
                Assert.Equal(new[] { "2", "3" }, Column(grid, 1));
                HeaderClick(grid, 1);
                Assert.Equal(new[] { "3", "2" }, Column(grid, 1));
                Assert.Equal(SortOrder.Descending, grid.Columns[1].HeaderCell.SortGlyphDirection);

                Click(Get<DSkinButton>(form, "btnClear2"));
                Assert.Equal(0, grid.RowCount);
                Assert.Equal("共 0 个关键词", Get<ZZImageLabel>(form, "lblCount2").LabelText);
                // With the list cleared, the filter reports the missing keywords before it checks
                // for missing terms.
                Click(filter);
                Assert.Equal("请先添加关键词。", alerts.Last());
            }
        }

        [Fact]
        public void T4_Step3FetchesTheMarketReportOfEveryKeyword()
        {
            // Initialised before any window that may host the embedded browser, such as the login
            // window opened below.
            CEFWebBrowserHelper.InitializeCef();
            // Deleting the saved user data forces the login path on the first query.
            File.Delete(ProgramData.TaobaoUserDataPath);
            using (var form = Open())
            {
                Get<List<TaobaoKeywordModel>>(form, "KeywordList").AddRange(new[] { K("连衣裙 碎花", 3), K("手机壳", 9), K("雨伞", 0) });
                var grid = Get<DSkinDataGridView>(form, "dgvTBKeywordsList3");
                var button = Get<DSkinButton>(form, "btnSearchSubway");
                // Keywords reach step 3 through step 2; this click opens the third tab.
                Click(Get<DSkinButton>(form, "btnAddToStep2"));
                Click(Get<DSkinButton>(form, "btnAddToStep3"));
                Assert.Equal(2, Get<DSkinTabControl>(form, "dSkinTabControl1").SelectedIndex);
                Assert.Equal("共 3 个关键词", Get<ZZImageLabel>(form, "lblCount3").LabelText);

                // No saved user: the login window signs in at the stand-in, then the report runs.
                Click(button);
                // The caption shows the cancel text while the query runs.
                Assert.Equal("取消地铁查询", button.Text);
                Pump(() => alerts.Count == 1);
                Assert.Equal("数据全部搜索完成", alerts[0]);
                Assert.Equal("开始地铁查询", button.Text);
                // Signing in stored a subway token in the user data.
                Assert.NotNull(ProgramData.GetTaobaoUserData().SubwayInfo.Token);
                // Yesterday's figures; the report's Ctr is in hundredths of a percent, the grid shows percent.
                Func<string, List<MarketServer.SubwayReportRow>> report = w => server.SubwayMarketAnalysis(w, DateTime.Now.AddDays(-7), DateTime.Now.AddDays(-1));
                // Covers the report's seven days ending yesterday, the same range the grid values
                // are checked against.
                string yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
                foreach (DataGridViewRow row in grid.Rows)
                {
                    var days = report((string)row.Cells[0].Value);
                    Assert.Equal(7, days.Count);
                    var day = days.Single(d => d.Date == yesterday);
                    // Example: a report Ctr of 523 shows as 5.23 in the grid (523/100, rounded to
                    // 2 places).
                    Assert.Equal(new object[] { day.Impression, day.Click, Math.Round(day.Ctr / 100, 2) }, new[] { row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value });
                }

                // The week average shows at once; a header click sorts by it.
                Get<DSkinRadioButton>(form, "rdoWeekAvg").Checked = true;
                // Under the week-average view the cells hold decimals, so they are unboxed
                // directly.
                Func<int, IEnumerable<decimal>> cells = c => grid.Rows.Cast<DataGridViewRow>().Select(r => (decimal)r.Cells[c].Value);
                // The Ctr average is rounded to 2 places before dividing by 100, then rounded
                // again. For example, 512.3456 becomes 512.35, then 5.1235, then 5.12.
                Assert.Equal(Column(grid, 0).Select(w => Math.Round(Math.Round(report(w).Average(d => d.Ctr), 2) / 100, 2)), cells(4));
                var averages = Column(grid, 0).Select(w => Math.Round(report(w).Average(d => d.Impression), 2)).ToList();
                Assert.Equal(averages, cells(2));
                HeaderClick(grid, 2);
                // The first header click on the impression column sorts the averages ascending.
                Assert.Equal(averages.OrderBy(a => a), cells(2));

                // Again with the saved user (no login window: its token stays), cancelled at once.
                string token = ProgramData.GetTaobaoUserData().SubwayInfo.Token;
                // The token was captured first, to show that this run reuses the saved user
                // instead of signing in again.
                Click(button);
                // This second click lands on the cancel caption and interrupts the run right away.
                Click(button);
                Assert.Equal("正在中断...", button.Text);
                Pump(() => alerts.Count == 2);
                // The stop message, not the completion message, confirms the cancel.
                Assert.Equal("数据已停止搜索", alerts[1]);
                Assert.Equal(token, ProgramData.GetTaobaoUserData().SubwayInfo.Token);
                Assert.Equal("开始地铁查询", button.Text);
                Assert.True(button.Enabled);
            }
        }

        [Fact]
        public void T6_EachSaveWritesItsListToAnExcelFile()
        {
            using (var form = Open())
            {
                var list = Get<List<TaobaoKeywordModel>>(form, "KeywordList");
                var save1 = Get<DSkinButton>(form, "btnSaveToDesktop1");
                Click(save1);
                // With an empty list, saving only raises this alert.
                Assert.Equal(new[] { "没有数据，请先执行检索" }, alerts);

                list.AddRange(new[] { K("连衣裙 女", 5), K("手机壳", 9) });
                // The figures are set directly because no report has run; the step-3 sheet reads
                // them.
                list[0].Impression = 120; list[0].Click = 6; list[0].CtrPercent = 5; list[0].AvgImpression = 100; list[0].AvgClick = 4; list[0].AvgCtrPercent = 4.5m;
                string caption = save1.Text;
                Click(save1);
                // The caption changes while the save runs and is back once the success alert has
                // appeared.
                Assert.Equal("正在保存...", save1.Text);
                Pump(() => alerts.Count == 2);
                Assert.Equal("评价成功！", alerts[1]);
                Assert.Equal(caption, save1.Text);
                // Opens the most recently written desktop file matching the pattern, since several
                // runs can leave files that match.
                Func<string, ISheet> newest = pattern => Sheet(Directory.GetFiles(desktop, pattern).OrderBy(File.GetLastWriteTime).Last());
                var sheet = newest("阿里妈妈-淘宝关键词列表-2*");
                // The step-1 sheet has three columns: word, goods count and source.
                Assert.Equal(new[] { "关键词", "宝贝数量", "来源" }, Row(sheet, 0));
                Assert.Equal(new[] { "连衣裙 女", "5", "济南" }, Row(sheet, 1));
                Assert.Equal(new[] { "手机壳", "9", "济南" }, Row(sheet, 2));

                Click(Get<DSkinButton>(form, "btnAddToStep2"));
                Click(Get<DSkinButton>(form, "btnSaveToDesktop2"));
                Pump(() => alerts.Count == 3);
                sheet = newest("阿里妈妈-淘宝关键词列表-数据分析处理后-*");
                // The step-2 sheet has no source column.
                Assert.Equal(new[] { "关键词", "宝贝数量" }, Row(sheet, 0));
                Assert.Equal(new[] { "手机壳", "9" }, Row(sheet, 2));

                // Step 3: eight columns, the two rate columns as percent.
                Click(Get<DSkinButton>(form, "btnAddToStep3"));
                Click(Get<DSkinButton>(form, "btnSaveToDesktop3"));
                Pump(() => alerts.Count == 4);
                Assert.Equal("评价成功！", alerts[3]);
                // The step-3 file name is fixed by today's date and the form's Excel extension, so
                // it is opened directly.
                sheet = Sheet(Path.Combine(desktop, string.Format("Taobao-Subway-{0}.{1}", DateTime.Now.ToString("yyyy年M月d日"), form.GetExcelExtensionName())));
                Assert.Equal(new[] { "关键词", "来源", "展现指数", "点击指数", "点击率", "周平均展现指数", "周平均点击指数", "周平均点击率" }, Row(sheet, 0));
                Assert.Equal(new[] { "连衣裙 女", "济南", "120", "6" }, Row(sheet, 1).Take(4));
                // CtrPercent 5 is stored as the fraction 0.05 and AvgCtrPercent 4.5 as 0.045; the
                // cell format displays them as percentages.
                Assert.Equal(0.05, sheet.GetRow(1).GetCell(4).NumericCellValue, 6);
                Assert.Equal(0.045, sheet.GetRow(1).GetCell(7).NumericCellValue, 6);
                Assert.Equal("0.00%", sheet.GetRow(1).GetCell(7).CellStyle.GetDataFormatString());
            }
        }

        [Fact]
        public void SubwaySearcher_FillsNoFiguresForATokenItDidNotIssue()
        {
            // A token the local server never issued.
            var user = new TaobaoUser { TaobaoCookie = "service_token=none", SubwayInfo = new TaobaoSubwayInfo { Token = "not-issued" } };
            var model = new TaobaoKeywordModel { BIDWordStr = "连衣裙" };
            // The task comes back unstarted, since Start throws on a task that is already running,
            // so the test starts it and waits for it here.
            var task = SubwaySearcher.CreateMarketAnalysisReportTask(model, null, null, user, CancellationToken.None);
            task.Start();
            task.Wait();
            // Expected outcome: the model's figures stay at their defaults, with impression 0 and
            // no formatted CTR.
            Assert.Equal(0, model.Impression);
            Assert.Null(model.CtrPercentFormat);
        }
    }
}

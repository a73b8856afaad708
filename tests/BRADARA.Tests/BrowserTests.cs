/*
 * The library's browser (C4: FrmWhiteBrowser, CEFWebBrowserHelper / CEFWebBrowser) and the marketplace
 * login window (T5: FrmTaobaoLogin), run against the stand-in marketplace server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BRADARA.Common.CEFExt;
using BRADARA.Common.FormsCommon;
using BRADARA.Common.Libs;
using BRADARA.Common.ZZControls;
using CefSharp;
using DSkin.Controls;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRADARA.Tests
{
    public class BrowserTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own server with
        /// empty session maps, listening on a loopback port that FreePort has just obtained from
        /// the system.
        /// </summary>
        private readonly MarketServer.MarketServer server = new MarketServer.MarketServer(MarketServer.MarketServer.FreePort()).Start();

        public BrowserTests()
        {
            // The browsers of a process share one cookie store: each test starts from an empty one.
            Cef.GetGlobalCookieManager().DeleteCookiesAsync("", "").Wait();
        }

        public void Dispose()
        {
            // Closing the listener makes the server's pending GetContext throw, and its background
            // accept loop then returns.
            server.Stop();
        }

        /// <summary>
        /// Runs the message loop on this thread until done is true or 20 seconds pass, so window
        /// messages keep flowing while the test waits. On a timeout it returns without a signal,
        /// and the assertion that follows fails.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                // The short sleep keeps the polling loop from spinning a core between checks.
                Thread.Sleep(10);
            }
        }

        /// <summary>Shows the window modally; a guard closes it after 20 s, and then timedOut is true.</summary>
        private static DialogResult ShowDialog(Form form, out bool timedOut)
        {
            bool late = false;
            // A WinForms timer ticks on the UI thread, inside the modal loop that ShowDialog runs,
            // so the guard can close the form from the thread that owns it.
            using (var guard = new System.Windows.Forms.Timer { Interval = 20000 })
            {
                // The guard stops before closing so it fires once. late records that the guard
                // ended the dialog, not the window itself.
                guard.Tick += (s, e) => { guard.Stop(); late = true; form.Close(); };
                guard.Start();
                var result = form.ShowDialog();
                // An out parameter can't be captured by a lambda, so the flag goes through a local
                // and is copied after ShowDialog returns.
                timedOut = late;
                return result;
            }
        }

        [Fact]
        public void C4_WhiteBrowserLoadsTheAddressAndGivesItsSource()
        {
            // The constructor emptied the cookie store, so the request carries no service_token
            // and the server answers with its sign-in prompt page.
            using (var form = new FrmWhiteBrowser(server.SubwayUserInfoUrl))
            {
                // Find with searchAll true also searches nested containers. Single fails when no
                // control, or more than one, has that name.
                var browser = (CEFWebBrowser)form.Controls.Find("CEFWebBrowser", true).Single();
                string ended = null, source = null;
                browser.OnFrameLoadEnd += (s, e) => ended = e.Url;
                form.Show();
                Pump(() => ended != null);
                Assert.Equal(server.SubwayUserInfoUrl, ended);

                // The source arrives through a callback, so the test pumps messages until it is
                // set.
                browser.GetSourceCodeAsync(s => source = s);
                Pump(() => source != null);
                Assert.Contains("Please sign in.", source);
            }
        }

        [Fact]
        public void C4_CreatedBrowserRaisesItsEventsAndHidesLoadingWhenDone()
        {
            using (var form = new Form())
            {
                var host = new ControlHost { Dock = DockStyle.Fill };
                form.Controls.Add(host);
                string ended = null, address = null;
                bool? loading = null;
                var browser = CEFWebBrowserHelper.CreateCEFWebBrowser(host, server.SubwayUserInfoUrl, null, (s, e) => ended = e.Url, (s, e) => address = e.Address);
                browser.OnLoadingStateChanged += (s, e) => loading = e.IsLoading;
                form.Show();
                // The test waits for the loading state to become false. null means that no loading
                // event has arrived yet.
                Pump(() => loading == false);
                Assert.Equal(server.SubwayUserInfoUrl, ended);
                Assert.Equal(ended, address);
                // The helper puts one ZZLoadingCircle in the host, and it must be hidden once
                // loading ends.
                Assert.False(host.Controls.OfType<ZZLoadingCircle>().Single().Visible);
            }
        }

        [Fact]
        public void C4_CookieCallsEndOnAnEmptyStore()
        {
            // No cookie to visit: the host's callback still hears that the visit ended.
            var browser = new CEFWebBrowser();
            // null separates a callback that never ran from one that ran with no cookies.
            System.Collections.Generic.IEnumerable<CefSharp.Cookie> got = null;
            browser.OnGotAllCookies = c => got = c;
            // The assertions follow with no pumping, so the callback must already have run when
            // VisitAllCookies returns.
            browser.VisitAllCookies();
            Assert.NotNull(got);
            Assert.Empty(got);

            // Writing, deleting and flushing through the library's cookie manager end.
            var manager = new CookieManager();
            // Wait(5000) is false if a task has not finished within 5 s. The array therefore
            // checks that all three calls complete, not what they return.
            Assert.Equal(new[] { true, true, true }, new[] { manager.SetCookieAsync(server.BaseUrl, new CefSharp.Cookie()).Wait(5000),
                manager.DeleteCookiesAsync("", "").Wait(5000), manager.FlushStoreAsync().Wait(5000) });
        }

        [Fact]
        public void T5_LoginWindowSavesTheSignedInUserWithTheIssuedToken()
        {
            // The parameterless window loads its Url property, which falls back to the login address.
            FrmTaobaoLogin.TAOBAO_LOGIN_URL = server.BaseUrl + "/member/login.jhtml";
            FrmTaobaoLogin.TAOBAO_SUBWAY_USER_INFO_URL = server.SubwayUserInfoUrl;
            // File.Delete does nothing when the file is absent. Removing the file first means the
            // later read can only see what this sign-in saved.
            File.Delete(ProgramData.TaobaoUserDataPath);
            using (var form = new FrmTaobaoLogin())
            {
                bool timedOut;
                Assert.Equal(DialogResult.OK, ShowDialog(form, out timedOut));
                var saved = ProgramData.GetTaobaoUserData();
                Assert.Equal(form.LoginTaobaoUser.SubwayInfo.Token, saved.SubwayInfo.Token);
                using (var client = new WebClient())
                {
                    // The saved cookie string is replayed against getLoginUser.htm. Only a
                    // service_token the server issued yields a result, so this checks the saved
                    // cookie and nick against the live session.
                    client.Headers[HttpRequestHeader.Cookie] = saved.TaobaoCookie;
                    var reply = JObject.Parse(client.DownloadString(server.BaseUrl + "/v1.2/user/getLoginUser.htm"));
                    Assert.Equal((string)reply["result"]["token"], saved.SubwayInfo.Token);
                    Assert.Equal((string)reply["result"]["nickName"], saved.NickName);
                }
            }
        }

        [Fact]
        public void T5_FailedChecksCloseTheLoginWindowWithoutOk()
        {
            FrmTaobaoLogin.TAOBAO_SUBWAY_USER_INFO_URL = server.SubwayUserInfoUrl;
            bool timedOut;
            // A sign-in that sets no sec_token.
            using (var form = new FrmTaobaoLogin(server.BaseUrl + "/v1.2/login.htm?omit=sec_token"))
            {
                // With omit=sec_token the sign-in sets only service_token and cna. The window must
                // close by itself, not through the guard, and without OK.
                Assert.NotEqual(DialogResult.OK, ShowDialog(form, out timedOut));
                Assert.False(timedOut);
                Assert.Null(form.LoginTaobaoUser);
            }
            // The user-info page with no cookie at all: the cookie visit still ends.
            Cef.GetGlobalCookieManager().DeleteCookiesAsync("", "").Wait();
            // With no service_token cookie, the user-info page is the sign-in prompt and holds no
            // g_user.
            using (var form = new FrmTaobaoLogin(server.SubwayUserInfoUrl))
            {
                Assert.NotEqual(DialogResult.OK, ShowDialog(form, out timedOut));
                Assert.False(timedOut);
            }
        }
    }
}

// C5: the shared library's HTTP calls against a small echo server the tests start on 127.0.0.1.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using BRADARA.Common.Class;
using BRADARA.Common.Controls.DSkinExt;
using BRADARA.Common.Libs;
using BRADARA.Common.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRADARA.Tests
{
    /// <summary>
    /// Runs the HTTP helpers against a real loopback listener, so requests, cookies and charsets
    /// actually cross the wire.
    /// </summary>
    public class LibraryHttpTests
    {
        /// <summary>/img answers a 2x2 PNG, /raw the request body, anything else
        /// {"code":"200","msg":Cookie header,"data":POST body or query q + 中文} in the ?cs= charset.</summary>
        private sealed class EchoServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            /// <summary>
            /// Each server picks its port from FreePort when it is constructed.
            /// </summary>
            public readonly string Url = "http://127.0.0.1:" + MarketServer.MarketServer.FreePort() + "/";
            /// <summary>
            /// Static so that tests can compare downloaded bytes with exactly what /img sends.
            /// </summary>
            public static readonly byte[] Png = MakePng();

            public EchoServer()
            {
                listener.Prefixes.Add(Url);
                listener.Start();
                // Serves one request at a time on a background thread. When Dispose closes the
                // listener, GetContext throws, the empty catch swallows it and the loop ends.
                new Thread(() => { try { while (true) Answer(listener.GetContext()); } catch { } }) { IsBackground = true }.Start();
            }

            private static byte[] MakePng()
            {
                using (var bmp = new Bitmap(2, 2)) using (var ms = new MemoryStream()) { bmp.Save(ms, ImageFormat.Png); return ms.ToArray(); }
            }

            private static void Answer(HttpListenerContext c)
            {
                var q = HttpUtility.ParseQueryString(c.Request.Url.Query);
                // The reply charset comes from ?cs= and defaults to UTF-8, so a test can ask for
                // GBK and check that the client decodes it.
                Encoding enc = Encoding.GetEncoding(q["cs"] ?? "utf-8");
                var body = new MemoryStream();
                // The whole body is read first, because /raw returns it verbatim and a POST echoes
                // it as data.
                c.Request.InputStream.CopyTo(body);
                // Example: GET /json?cs=gbk&q=ab with Cookie uid=7 returns
                // {"code":"200","msg":"uid=7","data":"ab中文"}, encoded in GBK.
                byte[] reply = c.Request.Url.AbsolutePath == "/img" ? Png : c.Request.Url.AbsolutePath == "/raw" ? body.ToArray()
                    : enc.GetBytes(new JObject { ["code"] = "200", ["msg"] = c.Request.Headers["Cookie"],
                        ["data"] = c.Request.HttpMethod == "POST" ? enc.GetString(body.ToArray()) : q["q"] + "中文" }.ToString());
                // Every reply sets sid=s1, so tests can check that clients expose cookies the
                // server sent.
                c.Response.AppendHeader("Set-Cookie", "sid=s1; path=/");
                // With ?chunked= the body goes out without a Content-Length header; otherwise the
                // exact length is declared.
                if (q["chunked"] != null) c.Response.SendChunked = true;
                else c.Response.ContentLength64 = reply.Length;
                c.Response.OutputStream.Write(reply, 0, reply.Length);
                c.Response.Close();
            }

            /// <summary>
            /// Closing the listener makes the accept loop exit through its catch.
            /// </summary>
            public void Dispose() { listener.Close(); }
        }

        private static readonly Encoding Gbk = Encoding.GetEncoding("gbk");

        /// <summary>
        /// Runs the WinForms message loop for up to 15 seconds so that callbacks posted to this
        /// thread can run. On timeout it just returns, and the assertions that follow fail instead.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); Thread.Sleep(10); }
        }

        [Fact]
        public void TypedGetAndFormPostCarryBodyCookieAndEncoding()
        {
            using (var server = new EchoServer())
            {
                // Asks for a GBK reply and decodes it with GBK. The data "ab中文" shows the query
                // string was appended and the Chinese bytes decoded correctly; msg shows the
                // Cookie header was sent.
                var got = HttpUtils.DoGet<DataResultModel<string>>(new HttpRequestModel { Encoding = Gbk, Url = server.Url + "json?cs=gbk", QueryString = "q=ab", Cookie = "uid=7" });
                Assert.Equal(new[] { "200", "uid=7", "ab中文" }, new[] { got.Code, got.Msg, got.Data });

                // The form body is encoded in GBK and the server decodes it with the same charset,
                // so the echoed data equals the input, Chinese included.
                HttpResponseModel posted = HttpUtils.DoPost(Gbk, server.Url + "json?cs=gbk", "a=1&b=中文", "http://127.0.0.1/", "uid=7");
                var model = JsonConvertExt.DeserializeObject<DataResultModel<string>>(posted.ResponseString);
                Assert.Equal(new[] { "uid=7", "a=1&b=中文" }, new[] { model.Msg, model.Data });
                // The response's Set-Cookie value shows up on the result model's Cookie.
                Assert.Contains("sid=s1", posted.Cookie);

                // Without ?cs= the server answers in UTF-8, matching the request encoding.
                var typed = HttpUtils.DoPost<DataResultModel<string>>(new HttpRequestModel { Encoding = Encoding.UTF8, Url = server.Url + "json", PostString = "x=1" });
                Assert.Equal("x=1", typed.Data);
            }
        }

        [Fact]
        public void FailedCallsGiveTheFailureResult()
        {
            // A free port with nothing listening, so every call below fails to connect.
            string dead = "http://127.0.0.1:" + MarketServer.MarketServer.FreePort() + "/";
            var model = new HttpRequestModel { Encoding = Encoding.UTF8, Url = dead, PostString = "a=1" };
            // Expected failure results: untyped calls give an empty ResponseString, and the typed
            // DoGet gives null.
            Assert.Equal("", HttpUtils.DoGet(Encoding.UTF8, dead).ResponseString);
            Assert.Null(HttpUtils.DoGet<BaseResponseModel>(model));
            var fallback = new BaseResponseModel { Code = AjaxReturnInfo.ServerError };
            // When an error callback is given, its return value comes back as the same reference.
            Assert.Same(fallback, HttpUtils.DoPost<BaseResponseModel>(model, (s, e) => fallback));
            // Without a callback, the typed POST lets the WebException through to the caller.
            Assert.Throws<WebException>(() => HttpUtils.DoPost<BaseResponseModel>(model));
            Assert.Equal("", HttpUtils.DoPost(Encoding.UTF8, dead, "a=1").ResponseString);
            Assert.Equal("", HttpUtils.DoGetNormal(dead));
            Assert.Equal("", HttpUtils.DownloadString(model).ResponseString);
            Assert.Equal("", HttpUtils.UploadData(model).ResponseString);
            Assert.Null(HttpUtils.GetImage(dead));
            // GetTempFileName creates an empty file, so the upload fails on the connection rather
            // than on the file, and the result carries a fixed error text.
            string file = Path.GetTempFileName();
            Assert.Equal("上载服务器出错", HttpUtils.HttpUploadFile(dead, "f", file, "a.txt", "text/plain", new NameValueCollection()).ResponseString);
        }

        [Fact]
        public void AsyncGetAndPostRestoreTheControlsTheyDisable()
        {
            var previous = SynchronizationContext.Current;
            // With a WinForms context installed, completion work posted to it runs on this thread
            // whenever Pump processes messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (var server = new EchoServer())
                {
                    var button = new Button();
                    var sender = new DSkinCustomButtonExt();
                    DataResultModel<string> result = null;
                    HttpUtils.DoGetAsync<DataResultModel<string>>(new HttpRequestModel { Encoding = Gbk, Url = server.Url + "json?cs=gbk", QueryString = "q=ab",
                        DisableControls = new Control[] { button }, SenderControl = sender }, (s, e) => result = e.Result, null);
                    // The listed controls and the sender are disabled synchronously, before any
                    // reply arrives.
                    Assert.False(button.Enabled);
                    Assert.True(sender.Disabled);
                    // result is set only inside the callback, so this waits for the request to
                    // complete.
                    Pump(() => result != null);
                    Assert.Equal("ab中文", result.Data);
                    // After completion both the disabled control and the sender button are enabled
                    // again.
                    Assert.True(button.Enabled);
                    Assert.False(sender.Disabled);

                    // Reset so that the next Pump waits for the POST's own callback.
                    result = null;
                    HttpUtils.DoPostAsync<DataResultModel<string>>(new HttpRequestModel { Encoding = Encoding.UTF8, Url = server.Url + "json", PostString = "x=1",
                        DisableControls = new Control[] { button } }, (s, e) => result = e.Result, null);
                    Assert.False(button.Enabled);
                    Pump(() => result != null);
                    Assert.Equal("x=1", result.Data);
                    Assert.True(button.Enabled);
                }
            }
            finally
            {
                // Restored so later tests on this thread do not inherit the WinForms context.
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void WebClientFileImageAndRawRequestCallsReachTheServer()
        {
            using (var server = new EchoServer())
            {
                var download = HttpUtils.DownloadString(new HttpRequestModel { Encoding = Encoding.UTF8, Url = server.Url + "json", QueryString = "q=z", Cookie = "uid=7" });
                // msg echoes the request Cookie, proving DownloadString sent it. The server's sid
                // cookie comes back on the result.
                Assert.Equal("uid=7", JObject.Parse(download.ResponseString)["msg"]);
                Assert.Contains("sid=s1", download.Cookie);
                // UploadData posts PostString, and the JSON echo holds it quoted as the data
                // value.
                Assert.Contains("\"b=2\"", HttpUtils.UploadData(new HttpRequestModel { Encoding = Encoding.UTF8, Url = server.Url + "json", PostString = "b=2" }).ResponseString);

                string file = Path.GetTempFileName();
                var bar = new ProgressBar();
                // bar.Value ends equal to the byte count, so progress is reported in bytes up to
                // the full length.
                HttpUtils.DownloadFile(server.Url + "img", file, bar, new Label());
                Assert.Equal(EchoServer.Png, File.ReadAllBytes(file));
                Assert.Equal(EchoServer.Png.Length, bar.Value);
                // GetImage decodes the 2x2 PNG served at /img.
                Assert.Equal(2, HttpUtils.GetImage(server.Url + "img").Width);
                // A body sent without Content-Length still downloads.
                HttpUtils.DownloadFile(server.Url + "img?chunked=1", file, new ProgressBar(), new Label());
                // The chunked reply carries no Content-Length, yet the saved bytes still equal the
                // PNG.
                Assert.Equal(EchoServer.Png, File.ReadAllBytes(file));

                File.WriteAllText(file, "file body");
                // /raw returns the request body as sent, so the checks below read the multipart
                // body: the extra form field, the file part's header with field and file name, and
                // the file content.
                string multipart = HttpUtils.HttpUploadFile(server.Url + "raw", "up", file, "a.txt", "text/plain", new NameValueCollection { { "id", "7" } }).ResponseString;
                foreach (string part in new[] { "name=\"id\"\r\n\r\n7", "name=\"up\"; filename=\"a.txt\"", "file body" })
                    Assert.Contains(part, multipart);

                // AsyncDoGet hands the caller's state back with the request on it, so the callback can end the call.
                string asyncBody = null, beginBody = null;
                var state = new AsyncGetState();
                HttpUtils.AsyncDoGet(server.Url + "json?q=s", ar =>
                    asyncBody = HttpUtils.ResponseToString(Encoding.UTF8, (HttpWebResponse)((AsyncGetState)ar.AsyncState).WebRequest.EndGetResponse(ar)), null, state);
                // Unlike AsyncDoGet, BeginGetAsync passes the HttpWebRequest itself as AsyncState.
                // Its last argument becomes the Cookie header, which the server echoes as msg.
                HttpUtils.BeginGetAsync(server.Url + "json", ar =>
                    beginBody = HttpUtils.ResponseToString(Encoding.UTF8, (HttpWebResponse)((HttpWebRequest)ar.AsyncState).EndGetResponse(ar)), null, "uid=8");
                // Both requests are in flight together; this waits until each callback has stored
                // its body.
                Pump(() => asyncBody != null && beginBody != null);
                Assert.Equal("s中文", JObject.Parse(asyncBody)["data"]);
                Assert.Equal("uid=8", JObject.Parse(beginBody)["msg"]);
            }
        }

        [Fact]
        public void QueriesAreSignedAndTheLoopbackAnswersPing()
        {
            // Besides the appended pairs, the query gains apiver=104, a ts value and a sign.
            var query = HttpUtility.ParseQueryString(new HttpStringBuilder().Append("b", "x y").Append("a", 1).GetQueryString());
            Assert.Equal(new[] { "x y", "104" }, new[] { query["b"], query["apiver"] });
            // sign is the MD5 of the pairs sorted by key and joined as key=value with no
            // separator, ts included and sign left out. Here that is "a=1apiver=104b=x yts=" plus
            // ts in UTF-8, with "x y" hashed unescaped.
            byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("a=1apiver=104b=x yts=" + query["ts"]));
            // BitConverter gives uppercase hex pairs joined by dashes; removing the dashes yields
            // the expected form.
            Assert.Equal(BitConverter.ToString(md5).Replace("-", ""), query["sign"]);
            // A pair whose value is null is left out of the query.
            Assert.Null(HttpUtility.ParseQueryString(new HttpStringBuilder().Append("a", null).GetQueryString())["a"]);

            // Keys are lower-cased, so a second key differing only in case is skipped, not a clash.
            var json = JObject.Parse(new HttpStringBuilder(JObject.Parse("{\"name\":\"m\",\"Name\":\"n\"}")).GetJsonString());
            // The first key wins, so "name" keeps "m".
            Assert.Equal("m", (string)json["name"]);
            // An empty BaseRequestModel still serialises with _app_id 104.
            Assert.Equal(104, (int)JObject.Parse(new HttpStringBuilder(new BaseRequestModel()).GetJsonString())["_app_id"]);

            // The loopback address is expected to answer a ping.
            Assert.True(new NetUtils().Ping("127.0.0.1"));
        }
    }
}

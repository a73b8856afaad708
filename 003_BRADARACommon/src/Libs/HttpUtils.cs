/*
 * Wraps HttpWebRequest and WebClient so that callers get an HttpResponseModel holding the body
 * text, the raw Set-Cookie header and the final address. The typed DoGet<T> and DoPost<T> helpers
 * feed that body to JsonConvertExt. The synchronous helpers mostly catch network failures and
 * return an empty body instead of throwing. Asynchronous calls follow a fixed order:
 * AsyncRequestUIHandle with Begin locks the controls, a WebClient request runs, and a completion
 * lambda reads, deserializes and hands the result to a handler or an alert. Every completion then
 * calls AsyncRequestUIHandle with End. The WebClient completion handlers find the response headers
 * by receiving the WebClient itself as the async UserState.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Drawing;
using System.Web;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using DSkin.Controls;
using BRADARA.Common.Class;
using BRADARA.Common.Models;
using BRADARA.Common.Controls;
using BRADARA.Common.Controls.DSkinExt;
using BRADARA.Common.FormsAlert;
using DSkin.Core;
using DSkin.DirectUI;
using DSkin.Win32;

namespace BRADARA.Common.Libs
{
    /// <summary>
    /// Holds only static members, so the static constructor below runs before the first use of any
    /// of them and changes ServicePointManager settings for every HTTP call in the process, not
    /// just these.
    /// </summary>
    public static class HttpUtils
    {
        /// <summary>
        /// Sent as the User-Agent on most requests here; DownloadFile, DoPost&lt;T&gt; and the two
        /// WebClientOpen helpers do not set it.
        /// </summary>
        private static readonly string userAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0);";

        /// <summary>
        /// Measured in milliseconds; only AsyncDoGet uses it, as the wait on the response handle,
        /// so 900000 ms gives a request 15 minutes before its timeout callback sees timedOut true.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 900000;

        /// <summary>
        /// Tells AsyncRequestUIHandle which side of a request it is on: Begin disables the sender
        /// and the listed controls and shows the loading image, and End reverses both.
        /// </summary>
        public enum AsyncRequestState : int
        {
            Begin = 0x0,
            End = 0x1
        }

        public static ManualResetEvent allDone = new ManualResetEvent(false);


        /// <summary>
        /// Raising DefaultConnectionLimit to 100 lets up to 100 connections to one host run at
        /// once, so parallel requests to the same server don't queue behind the small framework
        /// default; a MaxServicePointIdleTime of 2000 ms discards a host's service point after two
        /// idle seconds.
        /// </summary>
        static HttpUtils()
        {

            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            //回收空闲的SERVERPOINT  
            System.Net.ServicePointManager.MaxServicePointIdleTime = 2000;
        }


        /// <summary>
        /// Used as the WaitOrTimerCallback for ThreadPool.RegisterWaitForSingleObject. It aborts
        /// only when the wait timed out and state is the AsyncGetState AsyncDoGet registers, and a
        /// pending EndGetResponse on its request then throws a WebException.
        /// </summary>
        private static void DefaultTimeoutCallback(object state, bool timedOut)
        {
            if (timedOut)
            {
                HttpWebRequest request = (state as AsyncGetState)?.WebRequest;
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        /// <summary>
        /// Starts a GET without blocking. asyncCallback runs when the response is ready and must
        /// call EndGetResponse itself, while a thread-pool wait on the same IAsyncResult runs
        /// waitOrTimerCallback once, either on completion or after DEFAULT_TIMEOUT. Both callbacks
        /// receive the same asyncGetState object as their state.
        /// </summary>
        public static void AsyncDoGet(string url, AsyncCallback asyncCallback, WaitOrTimerCallback waitOrTimerCallback = null, AsyncGetState asyncGetState = null)
        {
            string responseString = string.Empty;
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "GET";
            webRequest.Proxy=null;
            webRequest.UserAgent = userAgent;
            if (null == waitOrTimerCallback)
            {
                waitOrTimerCallback = DefaultTimeoutCallback;
            }
            // The state, created here or supplied by the caller, carries the request so the
            // completion callback can reach it to end the call.
            if (null == asyncGetState)
            {
                asyncGetState = new AsyncGetState()
                {
                    WebRequest = webRequest
                };
            }
            asyncGetState.WebRequest = webRequest;
            IAsyncResult asyncResult = webRequest.BeginGetResponse(asyncCallback, asyncGetState);
            // executeOnlyOnce is true, so the registration fires a single time: either when the
            // response arrives, with timedOut false, or after 900000 ms, with timedOut true.
            ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, waitOrTimerCallback, asyncGetState, DEFAULT_TIMEOUT, true);
        }


        /// <summary>
        /// 异步Get
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="asyncCallBack">回调方法，处理数据</param>
        /// <param name="referer">来源</param>
        public static void BeginGetAsync(string url, AsyncCallback asyncCallBack, string referer = null, string cookie = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Proxy=null;
            request.UserAgent = userAgent;
            if (!string.IsNullOrEmpty(referer))
            {
                request.Referer = referer;
            }
            if (!string.IsNullOrEmpty(cookie))
            {
                request.Headers.Add("Cookie", cookie);
            }
            // The request itself is the state object, so asyncCallBack can read it back from
            // IAsyncResult.AsyncState and call EndGetResponse on it; no timeout wait is registered
            // on this path.
            request.BeginGetResponse(asyncCallBack, request);
        }


        /// <summary>
        /// Passes the model's Encoding, Url, Referer, Cookie and Aes to the overload below; the
        /// control fields and PostString play no part in a synchronous GET.
        /// </summary>
        public static HttpResponseModel DoGet(HttpRequestModel httpRequestModel)
        {
            return DoGet(httpRequestModel.Encoding, httpRequestModel.Url, httpRequestModel.Referer, httpRequestModel.Cookie, httpRequestModel.Aes);
        }
        /// <summary>
        /// 同步Get
        /// </summary>
        /// <param name="url"></param>
        /// <param name="referer"></param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        public static HttpResponseModel DoGet(Encoding encoding, string url, string referer = null, string cookie = null, bool aes = false)
        {
            #region ========DEBUG=======
            // The value returned by ControlExtend.DebugURL is the address actually requested, and
            // the same step opens most request methods in this class.
            url = ControlExtend.DebugURL(url);
            #endregion
            // The result starts with empty strings, so a failed or empty exchange still returns a
            // non-null model, with ResponseString empty rather than null.
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty,
                Aes = aes
            };
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "GET";
            webRequest.KeepAlive = true;
            // Timeout limits GetResponse to 10000 ms; a slower server lands in the catch below and
            // yields an empty body.
            webRequest.Timeout = 10000;
            webRequest.Referer = referer;
            webRequest.Proxy =null;
            webRequest.UserAgent = userAgent;
            // The cookie string goes out as a raw Cookie header, so it must already be in the
            // name=value; name2=value2 form.
            if (!string.IsNullOrEmpty(cookie))
            {
                webRequest.Headers.Add("Cookie", cookie);
            }
            HttpWebResponse webResponse = null;
            try
            {
                // GetResponse throws a WebException for error statuses such as 404 or 500, so
                // those also reach the catch and produce an empty body, not the server's error
                // page.
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                if (webResponse == null)
                {
                    return response;
                }

                Stream stream = webResponse.GetResponseStream();
                if (stream == null)
                {
                    return response;
                }
                // The body is decoded with the caller's encoding, whatever charset the server
                // declares.
                response.ResponseString = new StreamReader(stream, encoding).ReadToEnd();
                response.OutCookieContainer = webRequest.CookieContainer;
                response.Cookies = webResponse.Cookies;
                // Set-Cookie is kept as raw header text; when a server sends several cookies,
                // WebHeaderCollection returns them joined by commas in this one string.
                response.Cookie = webResponse.Headers["Set-Cookie"];
                // RedirectUrl prefers an explicit Location header. Redirects are followed
                // automatically by default, so it usually falls back to ResponseUri, the address
                // that finally answered; for example, a request to /a that was redirected to /b
                // yields /b.
                response.RedirectUrl = webResponse.Headers["Location"];
                if (string.IsNullOrEmpty(response.RedirectUrl) && webResponse.ResponseUri != null)
                {
                    response.RedirectUrl = webResponse.ResponseUri.AbsoluteUri;
                }

            }
            catch
            {
                // Any failure, whether in the network, a timeout or decoding, shows up only as an
                // empty ResponseString, which callers can't tell apart from a genuinely empty
                // body.
                response.ResponseString = string.Empty;
            }
            finally
            {
                if (webRequest != null)
                {
                    // Abort in the finally block releases the connection on every path; on success
                    // it runs after the body has been fully read, so the result is unaffected.
                    webRequest.Abort();
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                    webResponse = null;
                }
            }
            return response;
        }

        /// <summary>
        /// 发送POST数据
        /// </summary>
        /// <param name="url">请求URL</param>
        /// <param name="postData">POST DATA</param>
        /// <param name="rspEncoding">接收返回的数据编码</param>
        /// <param name="cookieContainer">会话状态</param>
        /// <returns></returns>
        public static HttpResponseModel DoPost(string url, byte[] postData, Encoding rspEncoding, ref CookieContainer cookieContainer)
        {
            #region ========DEBUG=======
            url = ControlExtend.DebugURL(url);
            #endregion
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty
            };
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.Timeout = 60000;
            webRequest.Proxy = null;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.UserAgent = userAgent;
            // A container that already holds cookies is reused so the session continues. A null or
            // empty one is replaced by a new container, which is written back through ref so that
            // the caller's next call sends whatever cookies this response sets. For example, a
            // first call passing null gets a fresh container back, and a second call passing it
            // sends the cookies from the first reply.
            if (cookieContainer != null && cookieContainer.Count > 0)
            {
                webRequest.CookieContainer = cookieContainer;
            }
            else
            {
                webRequest.CookieContainer = new CookieContainer();
                cookieContainer = webRequest.CookieContainer;
            }
            HttpWebResponse webResponse = null;
            try
            {
                // postData is written exactly as given; the Content-Type says form-urlencoded, so
                // the bytes must already be in that form, such as a=1&b=2.
                Stream stream = webRequest.GetRequestStream();
                stream.Write(postData, 0, postData.Length);
                stream.Close();
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                //客户端的编码
                StreamReader sr = new StreamReader(webResponse.GetResponseStream(), rspEncoding);
                response.ResponseString = sr.ReadToEnd();
                // Here OutCookieContainer is the same object as the ref container, so both hold
                // the cookies this response set.
                response.OutCookieContainer = webRequest.CookieContainer;
                response.Cookies = webResponse.Cookies;
                response.Cookie = webResponse.Headers["Set-Cookie"];
                response.RedirectUrl = webResponse.Headers["Location"];
                if (string.IsNullOrEmpty(response.RedirectUrl) && webResponse.ResponseUri != null)
                {
                    response.RedirectUrl = webResponse.ResponseUri.AbsoluteUri;
                }
                sr.Close();
            }
            catch
            {
                // A failure leaves ResponseString empty, but the ref container assigned above is
                // kept, along with any cookies it already held.
                response.ResponseString = string.Empty;
            }
            return response;
        }

        /// <summary>
        /// 发送POST请求
        /// </summary>
        /// <param name="httpRequestModel"></param>
        /// <returns></returns>
        public static HttpResponseModel DoPost(HttpRequestModel httpRequestModel)
        {
            // Sends the model's PostString, Encoding, Url, Referer, Cookie and Aes to the
            // string-body overload below.
            return DoPost(httpRequestModel.Encoding, httpRequestModel.Url, httpRequestModel.PostString, httpRequestModel.Referer, httpRequestModel.Cookie, httpRequestModel.Aes);
        }
        /// <summary>
        /// 发送POST请求
        /// </summary>
        /// <param name="encoding">编码</param>
        /// <param name="url">URL</param>
        /// <param name="postStr">POST数据</param>
        /// <returns></returns>
        public static HttpResponseModel DoPost(Encoding encoding, string url, string postStr, string referer = null, string cookie = null, bool aes = false)
        {
            #region ========DEBUG=======
            url = ControlExtend.DebugURL(url);
            #endregion
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty,
                Aes = aes
            };
            // A null or empty body returns the empty model at once, without contacting the server.
            if (string.IsNullOrEmpty(postStr))
            {
                return response;
            }
            // One encoding serves both directions: it turns postStr into the request bytes and
            // later decodes the reply.
            byte[] postData = encoding.GetBytes(postStr);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.Timeout = 60000;
            webRequest.Proxy = null;
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // Redirect replies are followed, and the address that finally answered is recorded in
            // RedirectUrl through ResponseUri when no Location header remains.
            webRequest.AllowAutoRedirect = true;
            webRequest.UserAgent = userAgent;
            if (!string.IsNullOrEmpty(referer))
            {
                webRequest.Referer = referer;
            }
            if (!string.IsNullOrEmpty(cookie))
            {
                webRequest.Headers.Add("Cookie", cookie);
            }
            HttpWebResponse webResponse = null;
            try
            {
                Stream stream = webRequest.GetRequestStream();
                stream.Write(postData, 0, postData.Length);
                stream.Close();
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                //客户端的编码
                StreamReader sr = new StreamReader(webResponse.GetResponseStream(), encoding);
                response.ResponseString = sr.ReadToEnd();
                response.OutCookieContainer = webRequest.CookieContainer;
                response.Cookies = webResponse.Cookies;
                response.Cookie = webResponse.Headers["Set-Cookie"];
                response.RedirectUrl = webResponse.Headers["Location"];
                if (string.IsNullOrEmpty(response.RedirectUrl) && webResponse.ResponseUri != null)
                {
                    response.RedirectUrl = webResponse.ResponseUri.AbsoluteUri;
                }
                sr.Close();
            }
            catch
            {
                // As in DoGet, every failure, including HTTP error statuses, collapses into an
                // empty ResponseString.
                response.ResponseString = string.Empty;
            }
            return response;
        }

        /// <summary>
        /// AsyncRequest控件的默认状态处理函数
        /// </summary>
        /// <param name="httpRequestModel"></param>
        /// <param name="asyncRequestState"></param>
        public static void AsyncRequestUIHandle(HttpRequestModel httpRequestModel, AsyncRequestState asyncRequestState)
        {
            // Async entry points call this with Begin before sending, and the typed completion
            // calls it with End after the reply; a null model means there are no controls to
            // update.
            if (null == httpRequestModel)
            {
                return;
            }
            // Both flags come from one state: Begin gives enabled false and loading true, and End
            // gives enabled true and loading false.
            bool sendButtonEnabled = asyncRequestState == AsyncRequestState.End;
            bool loadingImageVisible = asyncRequestState == AsyncRequestState.Begin;
            if (httpRequestModel.DisableControls != null && httpRequestModel.DisableControls.Length > 0)
            {
                foreach (var control in httpRequestModel.DisableControls)
                {
                    // A DSkinCustomButtonExt is switched through its Disabled property, the
                    // inverse of Enabled; every other control is switched through Enabled.
                    if (control is DSkinCustomButtonExt)
                    {
                        DSkinCustomButtonExt dskinCustomButtonExt = control as DSkinCustomButtonExt;
                        if (null != dskinCustomButtonExt)
                        {
                            dskinCustomButtonExt.Disabled = !sendButtonEnabled;
                        }
                    }
                    else
                    {
                        control.Enabled = sendButtonEnabled;
                    }
                }
            }
            if (null != httpRequestModel.SenderControl)
            {
                if (httpRequestModel.SenderControl is DSkinCustomButtonExt)
                {
                    DSkinCustomButtonExt dskinCustomButtonExt = httpRequestModel.SenderControl as DSkinCustomButtonExt;
                    if (null != dskinCustomButtonExt)
                    {
                        dskinCustomButtonExt.Disabled = !sendButtonEnabled;
                    }
                }
                else
                {
                    #region 准备发送
                    httpRequestModel.SenderControl.Enabled = sendButtonEnabled;
                    // When the sender is enabled again at End, a DSkinButton also has its
                    // ControlState set back to ControlStates.Normal.
                    if (sendButtonEnabled)
                    {
                        if (httpRequestModel.SenderControl is DSkinButton)
                        {
                            ((DSkinButton)httpRequestModel.SenderControl).ControlState = ControlStates.Normal;
                        }
                    }
                    #endregion
                }

            }

            //加载图片状态
            if (null != httpRequestModel.LoadingImageControl)
            {
                // The loading image is visible only between Begin and End.
                httpRequestModel.LoadingImageControl.Visible = loadingImageVisible;
            }
        }


        /// <summary>
        /// WebClient的DownloadString  的封装
        /// 不带实体，只有Content-Type 和获取cookie
        /// </summary>
        /// <param name="httpRequestModel"></param>
        /// <param name="handler"></param>
        /// <param name="userToken"></param>
        /// <returns></returns>
        public static HttpResponseModel DownloadString(HttpRequestModel httpRequestModel, DownloadStringCompletedEventHandler handler = null, object userToken = null)
        {
            // When a handler is given, the request runs asynchronously and the returned model is
            // still empty; without a handler the call blocks and fills ResponseString and Cookie.
            return DownloadString(httpRequestModel.Encoding, httpRequestModel.Url, handler, userToken, httpRequestModel.Referer, httpRequestModel.Cookie);
        }


        /// <summary>
        /// Shortcuts that fix the response type to BaseResponseModel and forward to the generic
        /// overloads.
        /// </summary>
        public static void DownloadStringAsync(HttpRequestModel httpRequestModel, AsyncRequestCompletedEventHandler<BaseResponseModel> handler = null)
        {
            DownloadStringAsync<BaseResponseModel>(httpRequestModel, handler);
        }

        public static void DownloadStringAsync(HttpRequestModel httpRequestModel, AsyncRequestSuccessEventHandler<BaseResponseModel> successHandler, AsyncRequestErrorEventHandler<BaseResponseModel> errorHandler = null)
        {
            DownloadStringAsync<BaseResponseModel>(httpRequestModel, successHandler, errorHandler);
        }
        /// <summary>
        /// 异步方式DownloadString 对于GET==false typeof(ResponseModelType)==typeof(string)
        /// </summary>
        /// <param name="httpRequestModel"></param>
        /// <param name="handler"></param>
        public static void DownloadStringAsync<ResponseModelType>(HttpRequestModel httpRequestModel, AsyncRequestCompletedEventHandler<ResponseModelType> handler = null) where ResponseModelType : BaseResponseModel, new()
        {
            // Begin runs before sending so the controls stay locked for the whole round trip; the
            // typed AsyncRequestCompleted applies End when the reply arrives.
            AsyncRequestUIHandle(httpRequestModel, AsyncRequestState.Begin);
            // The lambda captures httpRequestModel and handler, which WebClient's completion event
            // can't carry, and forwards them to the shared completion logic.
            DownloadStringCompletedEventHandler handlerExt = (sender, e) =>
            {
                AsyncRequestCompleted<ResponseModelType>(sender, e, httpRequestModel, handler);
            };
            // userToken is null, so DownloadString uses the WebClient itself as the token;
            // AsyncRequestCompleted relies on that when it casts UserState back to WebClient to
            // read Set-Cookie.
            DownloadString(httpRequestModel.Encoding, httpRequestModel.Url, handlerExt, null, httpRequestModel.Referer, httpRequestModel.Cookie);
        }

        public static void DownloadStringAsync<ResponseModelType>(HttpRequestModel httpRequestModel, AsyncRequestSuccessEventHandler<ResponseModelType> successHandler, AsyncRequestErrorEventHandler<ResponseModelType> errorHandler = null) where ResponseModelType : BaseResponseModel, new()
        {
            AsyncRequestUIHandle(httpRequestModel, AsyncRequestState.Begin);
            DownloadStringCompletedEventHandler handlerExt = (sender, e) =>
            {
                // handler is null and resultCallback is true, so the completion chooses
                // successHandler or errorHandler by the response Code and falls back to alert
                // dialogs when either is missing.
                AsyncRequestCompleted(sender, e, httpRequestModel, null, true, successHandler, errorHandler);
            };
            DownloadString(httpRequestModel.Encoding, httpRequestModel.Url, handlerExt, null, httpRequestModel.Referer, httpRequestModel.Cookie);
        }


        /// <summary>
        /// The handler gets the raw response text in an HttpResponseModel instead of a deserialized
        /// model, and the untyped completion restores the controls.
        /// </summary>
        public static void DownloadStringAsyncUniversal(HttpRequestModel httpRequestModel, AsyncRequestCompletedEventHandler handler)
        {
            AsyncRequestUIHandle(httpRequestModel, AsyncRequestState.Begin);
            DownloadStringCompletedEventHandler handlerExt = (sender, e) =>
            {
                AsyncRequestCompleted(sender, e, httpRequestModel, handler);
            };
            DownloadString(httpRequestModel.Encoding, httpRequestModel.Url, handlerExt, null, httpRequestModel.Referer, httpRequestModel.Cookie);
        }

        /// <summary>
        /// Serves both modes. With a handler it starts DownloadStringAsync and returns the
        /// still-empty model at once, and the handler receives the result later; without a handler
        /// it downloads synchronously.
        /// </summary>
        public static HttpResponseModel DownloadString(Encoding encoding, string url, DownloadStringCompletedEventHandler handler = null, object userToken = null, string referer = null, string cookie = null)
        {
            #region ========DEBUG=======
            url = ControlExtend.DebugURL(url);
            #endregion
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty
            };

            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = encoding;

                webClient.Proxy=null;

                webClient.Headers.Add("User-Agent", userAgent);
                if (!string.IsNullOrEmpty(referer))
                {
                    webClient.Headers.Add("Referer", referer);
                }
                if (!string.IsNullOrEmpty(cookie))
                {
                    webClient.Headers.Add("Cookie", cookie);
                }
                if (null != handler)
                {
                    webClient.DownloadStringCompleted += handler;
                    // With no token, the WebClient itself becomes UserState, which the shared
                    // completion handlers need in order to read its ResponseHeaders. Any other
                    // token makes their WebClient cast throw, and they record that as the
                    // exception.
                    webClient.DownloadStringAsync(new Uri(url), userToken == null ? webClient : userToken);
                }
                else
                {
                    try
                    {
                        // Synchronous errors, including HTTP error statuses, are caught and leave
                        // ResponseString empty and Cookie unset.
                        response.ResponseString = webClient.DownloadString(url);
                        response.Cookie = webClient.ResponseHeaders["Set-Cookie"];
                    }
                    catch
                    {
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// WebClient的DownloadString  的封装
        /// 不带实体，只有Content-Type 和获取cookie
        /// </summary>
        /// <param name="httpRequestModel"></param>
        /// <returns></returns>
        public static HttpResponseModel DownloadString(HttpRequestModel httpRequestModel)
        {
            return DownloadString(httpRequestModel.Encoding, httpRequestModel.Url, httpRequestModel.Referer, httpRequestModel.Cookie);
        }

        /// <summary>
        /// Synchronous only; it sends the same headers as the handler overload and fails the same
        /// way, with an empty body.
        /// </summary>
        public static HttpResponseModel DownloadString(Encoding encoding, string url, string referer = null, string cookie = null)
        {
            #region ========DEBUG=======
            url = ControlExtend.DebugURL(url);
            #endregion
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty
            };

            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = encoding;
                webClient.Proxy=null;
                webClient.Headers.Add("User-Agent", userAgent);
                if (!string.IsNullOrEmpty(referer))
                {
                    webClient.Headers.Add("Referer", referer);
                }
                if (!string.IsNullOrEmpty(cookie))
                {
                    webClient.Headers.Add("Cookie", cookie);
                }

                try
                {
                    response.ResponseString = webClient.DownloadString(url);
                    response.Cookie = webClient.ResponseHeaders["Set-Cookie"];
                }
                catch
                {
                }
            }
            return response;
        }

        /// <summary>
        /// WebClient的UploadData  的封装
        /// 不带实体，只有Content-Type 和获取cookie
        /// </summary>
        /// <param name="httpRequestModel"></param>
        /// <param name="handler"></param>
        /// <param name="userToken"></param>
        /// <returns></returns>
        public static HttpResponseModel UploadData(HttpRequestModel httpRequestModel, UploadDataCompletedEventHandler handler = null, object userToken = null)
        {
            // With a null handler, this reaches the synchronous branch of the overload below,
            // where a failed upload throws instead of returning an empty model.
            return UploadData(httpRequestModel.Encoding, httpRequestModel.Url, httpRequestModel.PostString, handler, userToken, httpRequestModel.Referer, httpRequestModel.Cookie, httpRequestModel.Aes);
        }


        public static void UploadDataAsync(HttpRequestModel httpRequestModel, AsyncRequestCompletedEventHandler<BaseResponseModel> handler = null)
        {
            UploadDataAsync<BaseResponseModel>(httpRequestModel, handler);
        }

        public static void UploadDataAsync(HttpRequestModel httpRequestModel, AsyncRequestSuccessEventHandler<BaseResponseModel> successHandler, AsyncRequestErrorEventHandler<BaseResponseModel> errorHandler = null)
        {
            UploadDataAsync<BaseResponseModel>(httpRequestModel, successHandler, errorHandler);
        }

        /// <summary>
        /// 异步方式UploadData 对于POST==false typeof(ResponseModelType)==typeof(string)
        /// </summary>
        /// <param name="httpRequestModel"></param>
        /// <param name="handler"></param>
        public static void UploadDataAsync<ResponseModelType>(HttpRequestModel httpRequestModel, AsyncRequestCompletedEventHandler<ResponseModelType> handler = null) where ResponseModelType : BaseResponseModel, new()
        {
            // Controls are locked before sending; the typed completion unlocks them when the
            // upload finishes.
            AsyncRequestUIHandle(httpRequestModel, AsyncRequestState.Begin);
            UploadDataCompletedEventHandler handlerExt = (sender, e) =>
            {
                AsyncRequestCompleted<ResponseModelType>(sender, e, httpRequestModel, handler);
            };
            // Aes is not passed on this path; the async completion builds its own response model
            // from httpRequestModel.Aes instead.
            UploadData(httpRequestModel.Encoding, httpRequestModel.Url, httpRequestModel.PostString, handlerExt, null, httpRequestModel.Referer, httpRequestModel.Cookie);
        }
        public static void UploadDataAsync<ResponseModelType>(HttpRequestModel httpRequestModel, AsyncRequestSuccessEventHandler<ResponseModelType> successHandler, AsyncRequestErrorEventHandler<ResponseModelType> errorHandler = null) where ResponseModelType : BaseResponseModel, new()
        {
            AsyncRequestUIHandle(httpRequestModel, AsyncRequestState.Begin);
            UploadDataCompletedEventHandler handlerExt = (sender, e) =>
            {
                AsyncRequestCompleted(sender, e, httpRequestModel, null, true, successHandler, errorHandler);
            };
            UploadData(httpRequestModel.Encoding, httpRequestModel.Url, httpRequestModel.PostString, handlerExt, null, httpRequestModel.Referer, httpRequestModel.Cookie);
        }

        public static void UploadDataAsyncUniversal(HttpRequestModel httpRequestModel, AsyncRequestCompletedEventHandler handler)
        {
            AsyncRequestUIHandle(httpRequestModel, AsyncRequestState.Begin);
            UploadDataCompletedEventHandler handlerExt = (sender, e) =>
            {
                AsyncRequestCompleted(sender, e, httpRequestModel, handler);
            };
            UploadData(httpRequestModel.Encoding, httpRequestModel.Url, httpRequestModel.PostString, handlerExt, null, httpRequestModel.Referer, httpRequestModel.Cookie);
        }

        /// <summary>
        /// Posts postString as form-urlencoded bytes in the given encoding and decodes the reply
        /// with the same encoding; the handler decides between the asynchronous and the blocking
        /// path.
        /// </summary>
        public static HttpResponseModel UploadData(Encoding encoding, string url, string postString, UploadDataCompletedEventHandler handler = null, object userToken = null, string referer = null, string cookie = null, bool aes = false)
        {
            #region ========DEBUG=======
            url = ControlExtend.DebugURL(url);
            #endregion
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty,
                Aes = aes
            };

            // GetBytes throws on a null postString, before any request is made.
            byte[] buffer = encoding.GetBytes(postString);
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = encoding;
                webClient.Proxy=null;
                webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                webClient.Headers.Add("User-Agent", userAgent);
                if (!string.IsNullOrEmpty(cookie))
                {
                    webClient.Headers.Add("Cookie", cookie);
                }

                if (!string.IsNullOrEmpty(referer))
                {
                    webClient.Headers.Add("Referer", referer);
                }
                if (null != handler)
                {
                    webClient.UploadDataCompleted += handler;
                    // Follows the same token rule as DownloadString: when no token is given, the
                    // WebClient becomes UserState.
                    webClient.UploadDataAsync(new Uri(url), "POST", buffer, userToken == null ? webClient : userToken);
                }
                else
                {
                    // This synchronous branch has no try, so a failed upload throws to the caller
                    // rather than returning an empty model.
                    byte[] result = webClient.UploadData(new Uri(url), "POST", buffer);
                    if (result != null)
                    {
                        response.ResponseString = encoding.GetString(result);
                        response.Cookie = webClient.ResponseHeaders["Set-Cookie"];
                    }
                }

            }
            return response;
        }

        /// <summary>
        /// 公共方式处理Async_Response
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="handler"></param>
        private static void AsyncRequestCompleted(object sender, AsyncCompletedEventArgs e, HttpRequestModel httpRequestModel, AsyncRequestCompletedEventHandler handler = null)
        {

            // Untyped completion shared by downloads and uploads: it copies the reply text and
            // Set-Cookie into a new HttpResponseModel and passes it, with any error, to handler.
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                Aes = httpRequestModel.Aes
            };
            Exception exception = e.Error;
            try
            {
                // The type of the event args shows which WebClient call finished: a string
                // download exposes text, and an upload exposes bytes that are decoded with the
                // request's encoding.
                if (e is DownloadStringCompletedEventArgs)
                {
                    // Reading Result on a failed or cancelled operation throws. In that case the
                    // catch replaces e.Error with the thrown exception, which, for a failed
                    // request, wraps e.Error as its inner exception.
                    response.ResponseString = ((DownloadStringCompletedEventArgs)e).Result;
                }
                else if (e is UploadDataCompletedEventArgs)
                {
                    response.ResponseString = httpRequestModel.Encoding.GetString(((UploadDataCompletedEventArgs)e).Result);
                }


                // UserState must be the WebClient, as both entry paths arrange by passing a null
                // token; on success, the cookie is read from that client's ResponseHeaders.
                response.Cookie = ((WebClient)e.UserState).ResponseHeaders["Set-Cookie"];
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            // Controls are restored whether or not there is a handler to notify.
            AsyncRequestUIHandle(httpRequestModel, AsyncRequestState.End);
            if (handler != null)
            {
                handler(sender, new AsyncRequestCompletedEventArgs(response, exception, e.Cancelled, e.UserState));
            }
        }


        /// <summary>
        /// 处理AsyncRequest服务器响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="httpRequestModel"></param>
        /// <param name="handler"></param>
        private static void AsyncRequestCompleted<ResponseModelType>(object sender, AsyncCompletedEventArgs e, HttpRequestModel httpRequestModel, AsyncRequestCompletedEventHandler<ResponseModelType> handler = null, bool resultCallback = false, AsyncRequestSuccessEventHandler<ResponseModelType> successHandler = null, AsyncRequestErrorEventHandler<ResponseModelType> errorHandler = null) where ResponseModelType : BaseResponseModel, new()
        {
            // Typed completion: it reads the body as the untyped version does, deserializes it to
            // ResponseModelType, restores the controls, and then hands the model to a handler or
            // shows it in an alert.
            HttpResponseModel responseModel = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                Aes = httpRequestModel.Aes
            };
            Exception exception = e.Error;
            try
            {
                if (e is DownloadStringCompletedEventArgs)
                {
                    responseModel.ResponseString = ((DownloadStringCompletedEventArgs)e).Result;
                }
                else if (e is UploadDataCompletedEventArgs)
                {
                    responseModel.ResponseString = httpRequestModel.Encoding.GetString(((UploadDataCompletedEventArgs)e).Result);
                }


                responseModel.Cookie = ((WebClient)e.UserState).ResponseHeaders["Set-Cookie"];
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            // Deserialization runs even after a failure, when ResponseString is still empty.
            ResponseModelType responseData = JsonConvertExt.DeserializeObject<ResponseModelType>(responseModel.ResponseString);
            // End is applied before any handler or dialog runs, so the controls are usable again
            // while the result is shown.
            AsyncRequestUIHandle(httpRequestModel, AsyncRequestState.End);
            // A null result from deserialization becomes a model with Code set to ServerError and
            // a fixed message, so the handlers and dialogs below never receive null.
            if (null == responseData)
            {
                responseData = new ResponseModelType();
                responseData.Code = AjaxReturnInfo.ServerError;
                responseData.Msg = "服务器端处理出错";
            }
            // A completion handler takes priority. Without one, and without resultCallback, the
            // message is shown in an info alert; with resultCallback, the Code check below decides
            // the rest.
            if (handler != null)
            {
                handler(sender, new AsyncRequestCompletedEventArgs<ResponseModelType>(responseData, exception, e.Cancelled, e.UserState));
            }
            else
            {
                if (!resultCallback)
                {
                    // ShowDialog blocks this completion until the user closes the alert. WebClient
                    // raises its completion events through the synchronization context captured
                    // when the call started, so a request started from the UI thread shows the
                    // dialog there.
                    new FrmAlertInfo(responseData.Msg, MessageLevel.Info).ShowDialog();
                }
            }
            // The plain handler overloads pass resultCallback false and stop here; only the
            // success and error overloads go on to the Code check.
            if (!resultCallback)
            {
                return;
            }
            // Equals is called on AjaxReturnInfo.Ok, so any Code that doesn't match it, including
            // the ServerError default set above, takes the error branch.
            if (AjaxReturnInfo.Ok.Equals(responseData.Code))
            {
                if (successHandler != null)
                {
                    successHandler(sender, new AsyncRequestSuccessEventArgs<ResponseModelType>(responseData, exception, e.Cancelled, e.UserState));
                }
                else
                {
                    new FrmAlertInfo(responseData.Msg, MessageLevel.Ok).ShowDialog();
                }


            }
            else
            {
                if (errorHandler != null)
                {
                    errorHandler(sender, new AsyncRequestErrorEventArgs<ResponseModelType>(responseData, exception, e.Cancelled, e.UserState));
                }
                else
                {
                    new FrmAlertInfo(responseData.Msg, MessageLevel.Error).ShowDialog();
                }
            }


        }

        /// <summary>
        /// WebClient的UploadData  的封装
        /// 不带实体，只有Content-Type 和获取cookie
        /// </summary>
        /// <param name="httpRequestModel"></param>
        /// <returns></returns>
        public static HttpResponseModel UploadData(HttpRequestModel httpRequestModel)
        {
            return UploadData(httpRequestModel.Encoding, httpRequestModel.Url, httpRequestModel.PostString, httpRequestModel.Referer, httpRequestModel.Cookie, httpRequestModel.Aes);
        }

        public static HttpResponseModel UploadData(Encoding encoding, string url, string postString, string referer = null, string cookie = null, bool aes = false)
        {
            #region ========DEBUG=======
            url = ControlExtend.DebugURL(url);
            #endregion
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty,
                Aes = aes
            };
            // GetBytes throws on a null postString, before any network activity.
            byte[] buffer = encoding.GetBytes(postString);
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = encoding;
                webClient.Proxy=null;
                webClient.Headers.Add("User-Agent", userAgent);
                if (!string.IsNullOrEmpty(referer))
                {
                    webClient.Headers.Add("Referer", referer);
                }
                if (!string.IsNullOrEmpty(cookie))
                {
                    webClient.Headers.Add("Cookie", cookie);
                }
                webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                byte[] result = null;
                // Any upload failure leaves result null, and the model then keeps its empty
                // ResponseString with no Cookie set.
                try
                {
                    result = webClient.UploadData(new Uri(url), "POST", buffer);
                }
                catch (Exception)
                {
                }
                if (result != null)
                {
                    response.ResponseString = encoding.GetString(result);
                    response.Cookie = webClient.ResponseHeaders["Set-Cookie"];
                }
            }
            return response;
        }

        /// <summary>
        /// 从Response对象中提取响应数据
        /// </summary>
        /// <param name="encoding"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        public static string ResponseToString(Encoding encoding, HttpWebResponse response)
        {
            // Disposing the response stream after reading also releases the connection; the
            // response object itself is left to the caller.
            using (Stream stream = response.GetResponseStream())
            {
                return StreamToString(encoding, stream);
            }
        }

        /// <summary>
        /// 将指定的流转换为字符串
        /// </summary>
        /// <param name="encoding"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static string StreamToString(Encoding encoding, Stream stream)
        {
            // A null stream yields an empty string instead of an exception; closing the reader
            // also closes the stream that was passed in.
            string strResult = string.Empty;
            if (stream != null)
            {
                StreamReader sr = new StreamReader(stream, encoding);
                strResult = sr.ReadToEnd();
                sr.Close();
            }

            return strResult;
        }

        /// <summary>
        /// Http下载图片
        /// </summary>
        /// <param name="url"></param>
        /// <param name="referer"></param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        public static Image GetImage(string url, string referer = null, string cookie = null)
        {
            // No Timeout is set here, so the HttpWebRequest default of 100 seconds applies instead
            // of the 10000 ms used by DoGet.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "GET";
            webRequest.Proxy=null;
            webRequest.Referer = referer;
            webRequest.UserAgent = userAgent;
            if (!string.IsNullOrEmpty(cookie))
            {
                webRequest.Headers.Add("Cookie", cookie);
            }
            try
            {
                WebResponse webResponse = webRequest.GetResponse();
                using (Stream stream = webResponse.GetResponseStream())
                {
                    // Image.FromStream decodes any format GDI+ recognizes; a body that isn't an
                    // image, or any network error, ends in the catch and returns null. The image
                    // reads from a memory copy, which stays open for its lifetime, since GDI+ needs
                    // its source stream open.
                    MemoryStream memoryStream = new MemoryStream();
                    stream.CopyTo(memoryStream);
                    memoryStream.Position = 0;
                    return Image.FromStream(memoryStream);
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Http下载文件
        /// </summary>
        public static void DownloadFile(string url, string filename, ProgressBar progressBar, Label progressLabel)
        {
            float percent = 0;
            Stream responseStream = null;
            Stream fileStream = null;
            try
            {
                // Runs entirely on the calling thread, normally the UI thread, and keeps the
                // window responsive by pumping messages with Application.DoEvents between chunks.
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // ContentLength from the response headers is the denominator for the percentage,
                // and the progress bar maximum is that value cast to int; a reply without one
                // (ContentLength -1) leaves the progress bar alone.
                long totalBytes = response.ContentLength;
                if (progressBar != null && totalBytes >= 0)
                {
                    progressBar.Maximum = (int)totalBytes;
                }

                responseStream = response.GetResponseStream();
                fileStream = new FileStream(filename, FileMode.Create);
                long totalDownloadedByte = 0;
                // The file is copied 1024 bytes at a time; each Read may return fewer bytes, and a
                // return of 0 marks the end of the stream.
                byte[] buffer = new byte[1024];
                int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
                while (bytesRead > 0)
                {
                    totalDownloadedByte = bytesRead + totalDownloadedByte;
                    System.Windows.Forms.Application.DoEvents();
                    fileStream.Write(buffer, 0, bytesRead);
                    if (progressBar != null && totalBytes >= 0)
                    {
                        progressBar.Value = (int)totalDownloadedByte;
                    }

                    bytesRead = responseStream.Read(buffer, 0, buffer.Length);

                    // For example, after 524288 of 2097152 bytes the percentage is 524288 /
                    // 2097152 * 100 = 25, and the label shows 25%.
                    percent = (float)totalDownloadedByte / (float)totalBytes * 100;

                    // progressLabel is used without a null check, so it must be supplied even when
                    // progressBar is null.
                    progressLabel.Text = "当前下载进度:" + percent.ToString() + "%";
                    System.Windows.Forms.Application.DoEvents(); //必须加注这句代码，否则progressLabel将因为循环执行太快而来不及显示信息
                }
                fileStream.Close();
                responseStream.Close();
            }
            catch (System.Exception)
            {
                // Failures are rethrown unchanged, so the caller sees the original exception.
                throw;
            }
            finally
            {
                // Closes the file and the response stream when a failure cut the loop short.
                fileStream?.Close();
                responseStream?.Close();
            }
        }


        /// <summary>
        /// Sends one file plus plain form fields as multipart/form-data. The whole body is
        /// assembled in memory first, so its exact length can be set as ContentLength, and is then
        /// written in one go; the reply is read as UTF-8. Failures come back as a fixed message in
        /// ResponseString rather than as an exception.
        /// </summary>
        public static HttpResponseModel HttpUploadFile(string url, string fileKeyName, string filePath, string safeFilePath, string contentType, NameValueCollection nameValues, string referer = null, string cookie = null)
        {
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty
            };
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            // 时间戳
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            // This is the closing delimiter: the boundary followed by two dashes ends the
            // multipart body. The boundary comes from the current tick count in hex, so it differs
            // from call to call.
            byte[] boundarybytes = System.Text.Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");

            // 构造请求
            webRequest.Method = "POST";
            webRequest.Timeout = 30000;
            webRequest.KeepAlive = true;
            webRequest.Proxy=null;
            webRequest.UserAgent = userAgent;
            if (!string.IsNullOrEmpty(referer))
            {
                webRequest.Referer = referer;
            }
            if (!string.IsNullOrEmpty(cookie))
            {
                webRequest.Headers.Add("Cookie", cookie);
            }
            // DefaultCredentials supplies the current Windows user's credentials if the server
            // asks for authentication.
            webRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
            // The boundary named in this header must match the one written between the parts
            // exactly, or the server can't split the body.
            webRequest.ContentType = "multipart/form-data; boundary=" + boundary;

            // 发送文件描述部分
            Stream memStream = new System.IO.MemoryStream();
            // Template for each plain field. For example, key id with value 7 produces a CRLF,
            // --boundary, a CRLF, Content-Disposition: form-data; name="id", a blank line, and
            // then 7.
            string formdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            // nameValues must not be null; an empty collection simply writes no fields.
            foreach (string key in nameValues.Keys)
            {
                string formItem = string.Format(formdataTemplate, key, nameValues[key]);
                byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formItem);
                memStream.Write(formitembytes, 0, formitembytes.Length);
            }

            // 发送文件数据部分
            string headerTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n";
            // The filename sent is safeFilePath while the bytes are read from filePath, so the
            // name the server sees can differ from the local path.
            string header = string.Format(headerTemplate, fileKeyName, safeFilePath, contentType);
            byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
            memStream.Write(headerbytes, 0, headerbytes.Length);

            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            // A file longer than 943718 bytes stops the upload before any connection is made and
            // returns a fixed message in ResponseString.
            if (fileStream.Length > 943718)
            {
                response.ResponseString = "文件超限-1M不可超过";
                return response;
            }
            byte[] buffer = new byte[2048];
            int bytesRead = 0;
            // Copies the file into memory 2048 bytes at a time until Read returns 0.
            while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                memStream.Write(buffer, 0, bytesRead);
            }

            // 发送尾部边界
            memStream.Write(boundarybytes, 0, boundarybytes.Length);
            // ContentLength has to be set before GetRequestStream; the whole body is already in
            // memStream, so its length is exact.
            webRequest.ContentLength = memStream.Length;

            Stream stream = null;
            try
            {
                // Opening the request stream makes the connection; a WebException here returns a
                // fixed message instead of throwing.
                stream = webRequest.GetRequestStream();
            }
            catch (WebException)
            {
                fileStream.Close();
                webRequest.Abort();
                response.ResponseString = "上载服务器出错";
                return response;
            }

            // Rewinds memStream so the copy starts at the first byte; without this, Read would
            // start at the end and copy nothing.
            memStream.Position = 0;
            byte[] tempBuffer = new byte[memStream.Length];
            memStream.Read(tempBuffer, 0, tempBuffer.Length);
            memStream.Close();
            stream.Write(tempBuffer, 0, tempBuffer.Length);
            stream.Close();

            HttpWebResponse webResponse = null;
            try
            {
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                using (StreamReader responseReader = new StreamReader(webResponse.GetResponseStream(), System.Text.Encoding.UTF8))
                {
                    response.ResponseString = responseReader.ReadToEnd();
                    response.OutCookieContainer = webRequest.CookieContainer;
                    response.Cookies = webResponse.Cookies;
                    response.Cookie = webResponse.Headers["Set-Cookie"];
                    response.RedirectUrl = webResponse.Headers["Location"];
                    if (string.IsNullOrEmpty(response.RedirectUrl) && webResponse.ResponseUri != null)
                    {
                        response.RedirectUrl = webResponse.ResponseUri.AbsoluteUri;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while getting or reading the response, including an HTTP error
                // status, is reported with the same fixed message as a failed connection.
                response.ResponseString = "上载服务器出错";
            }
            finally
            {
                // Cleanup runs on both outcomes: the file handle, the response and the request are
                // all released.
                fileStream.Close();
                if (webResponse != null) webResponse.Close();
                webRequest.Abort();
            }
            return response;
        }


        /// <summary>
        /// Matches the RemoteCertificateValidationCallback signature and accepts a certificate only
        /// when the SSL check found no policy errors.
        /// </summary>
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Builds a request model with Config.Encoding and Aes defaulting to true, stores the query
        /// string on it, and defers to the model overload.
        /// </summary>
        public static T DoGet<T>(string url, string querystring, OnErrorCallback errorCallback = null, bool aes = true) where T : BaseResponseModel, new()
        {
            HttpRequestModel requestModel = new HttpRequestModel()
            {
                Encoding = Config.Encoding,
                Url = url,
                QueryString = querystring,
                Aes = aes
            };
            return DoGet<T>(requestModel, errorCallback);

        }

        /// <summary>
        /// 带有Cookie的DoGet
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="requestModel"></param>
        /// <param name="errorCallback"></param>
        /// <returns></returns>
        public static T DoGet<T>(HttpRequestModel requestModel, OnErrorCallback errorCallback = null) where T : BaseResponseModel, new()
        {
            // T is constrained to a class, so default(T) is null, and the early exits and handled
            // errors return null.
            T returnObj = default(T);
            try
            {
                string url = requestModel.Url;
                #region ========DEBUG=======
                url = ControlExtend.DebugURL(url);
                #endregion
                HttpResponseModel response = new HttpResponseModel()
                {
                    ResponseString = string.Empty,
                    RedirectUrl = string.Empty,
                    Aes = requestModel.Aes
                };
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "GET";
                webRequest.KeepAlive = true;
                webRequest.Timeout = 10000;
                webRequest.Referer = requestModel.Referer;
                webRequest.Proxy=null;
                webRequest.UserAgent = userAgent;
                if (!string.IsNullOrEmpty(requestModel.Cookie))
                {
                    webRequest.Headers.Add("Cookie", requestModel.Cookie);
                }
                HttpWebResponse webResponse = null;
                // Network failures are caught here, as in DoGet, so they reach the deserializer as
                // an empty string rather than reaching the outer catch.
                try
                {
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                    if (webResponse == null)
                    {
                        return returnObj;
                    }

                    Stream stream = webResponse.GetResponseStream();
                    if (stream == null)
                    {
                        return returnObj;
                    }
                    response.ResponseString = new StreamReader(stream, requestModel.Encoding).ReadToEnd();
                    response.OutCookieContainer = webRequest.CookieContainer;
                    response.Cookies = webResponse.Cookies;
                    response.Cookie = webResponse.Headers["Set-Cookie"];
                    response.RedirectUrl = webResponse.Headers["Location"];
                    if (string.IsNullOrEmpty(response.RedirectUrl) && webResponse.ResponseUri != null)
                    {
                        response.RedirectUrl = webResponse.ResponseUri.AbsoluteUri;
                    }

                }
                catch
                {
                    response.ResponseString = string.Empty;
                }
                finally
                {
                    if (webRequest != null)
                    {
                        webRequest.Abort();
                    }
                    if (webResponse != null)
                    {
                        webResponse.Close();
                        webResponse = null;
                    }
                }
                if (null == response)
                {
                    return returnObj;
                }
                returnObj = JsonConvertExt.DeserializeObject<T>(response.ResponseString);
            }
            catch (Exception ex)
            {
                // Only exceptions outside the inner try, such as those from DebugURL,
                // WebRequest.Create or deserialization, reach this catch.
                if (null != errorCallback)
                {
                    // The callback receives a null response, and its return value is ignored, so
                    // the method then returns null.
                    errorCallback(null, ex);

                }
                else
                {
                    throw;
                }

            }
            return returnObj;
        }

        /// <summary>
        /// Works like the GET shortcut, but the second argument becomes PostString, the request
        /// body; Aes again defaults to true.
        /// </summary>
        public static T DoPost<T>(string url, string poststring, OnErrorCallback errorCallback = null, bool aes = true) where T : BaseResponseModel, new()
        {
            HttpRequestModel requestModel = new HttpRequestModel()
            {
                Encoding = Config.Encoding,
                Url = url,
                PostString = poststring,
                Aes = aes
            };
            return DoPost<T>(requestModel, errorCallback);

        }
        /// <summary>
        /// 带有Cookie的DoPost
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="requestModel"></param>
        /// <param name="errorCallback"></param>
        /// <returns></returns>
        public static T DoPost<T>(HttpRequestModel requestModel, OnErrorCallback errorCallback = null) where T : BaseResponseModel, new()
        {

            #region ========DEBUG=======
            string url = requestModel.Url;
            url = ControlExtend.DebugURL(url);
            #endregion
            HttpResponseModel response = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty,
                Aes = requestModel.Aes
            };
            // This check runs before the try, so an empty body always throws, even when an
            // errorCallback is supplied.
            if (string.IsNullOrEmpty(requestModel.PostString))
            {
                throw new Exception("post json 数据不可为空");
            }

            byte[] postData = requestModel.Encoding.GetBytes(requestModel.PostString);
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.Timeout = 60000;
            webRequest.Proxy = null;
            // Unlike the untyped POST helpers, this request sets no User-Agent.
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.AllowAutoRedirect = true;
            if (!string.IsNullOrEmpty(requestModel.Referer))
            {
                webRequest.Referer = requestModel.Referer;
            }
            if (!string.IsNullOrEmpty(requestModel.Cookie))
            {
                webRequest.Headers.Add("Cookie", requestModel.Cookie);
            }
            HttpWebResponse webResponse = null;
            try
            {
                Stream stream = webRequest.GetRequestStream();
                stream.Write(postData, 0, postData.Length);
                stream.Close();
                webResponse = (HttpWebResponse)webRequest.GetResponse();
                //客户端的编码
                using (StreamReader sr = new StreamReader(webResponse.GetResponseStream(), requestModel.Encoding))
                {
                    response.ResponseString = sr.ReadToEnd();
                    response.OutCookieContainer = webRequest.CookieContainer;
                    response.Cookies = webResponse.Cookies;
                    response.Cookie = webResponse.Headers["Set-Cookie"];
                    response.RedirectUrl = webResponse.Headers["Location"];
                    if (string.IsNullOrEmpty(response.RedirectUrl) && webResponse.ResponseUri != null)
                    {
                        response.RedirectUrl = webResponse.ResponseUri.AbsoluteUri;
                    }
                }
            }
            catch (Exception ex)
            {
                // With a callback, its return value becomes the result after a cast through object
                // to T, so it must be a T or null, or the cast throws. The response passed to it
                // holds whatever had been read before the failure.
                if (null != errorCallback)
                {
                    return (T)(object)errorCallback(response, ex);
                }
                else
                {
                    throw;
                }

            }
            // Reached only on success, when the body has been read and the request stream closed.
            return JsonConvertExt.DeserializeObject<T>(response.ResponseString);
        }


        /// <summary>
        /// 同步Get页面
        /// </summary>
        /// <param name="url"></param>
        /// <param name="referer"></param>
        /// <param name="cookie"></param>
        /// <param name="aes"></param>
        /// <returns></returns>
        public static string DoGetNormal(string url, string referer = "", string cookie = "", bool aes = false)
        {
            // Fetches a page and returns the body text itself rather than a model, choosing the
            // decoding from the charset the response declares.
            try
            {
                HttpResponseModel response = new HttpResponseModel()
                {
                    ResponseString = string.Empty,
                    RedirectUrl = string.Empty,
                    Aes = aes
                };
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "GET";
                webRequest.KeepAlive = true;
                webRequest.Timeout = 10000;
                webRequest.Referer = referer;
                webRequest.Proxy=null;
                webRequest.UserAgent = userAgent;
                if (!string.IsNullOrEmpty(cookie))
                {
                    webRequest.Headers.Add("Cookie", cookie);
                }
                HttpWebResponse webResponse = null;
                try
                {
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                    if (webResponse == null)
                    {
                        return string.Empty;
                    }

                    Stream stream = webResponse.GetResponseStream();
                    if (stream == null)
                    {
                        return string.Empty;
                    }
                    // UTF-8 is the fallback when CharacterSet names an encoding .NET doesn't know:
                    // GetEncoding then throws, and the empty catch keeps UTF-8.
                    Encoding encoding = System.Text.Encoding.UTF8;
                    try
                    {
                        encoding = System.Text.Encoding.GetEncoding(webResponse.CharacterSet);
                    }
                    catch
                    {
                    }
                    response.ResponseString = new StreamReader(stream, encoding).ReadToEnd();
                    response.OutCookieContainer = webRequest.CookieContainer;
                    response.Cookies = webResponse.Cookies;
                    response.Cookie = webResponse.Headers["Set-Cookie"];
                    response.RedirectUrl = webResponse.Headers["Location"];
                    if (string.IsNullOrEmpty(response.RedirectUrl) && webResponse.ResponseUri != null)
                    {
                        response.RedirectUrl = webResponse.ResponseUri.AbsoluteUri;
                    }

                }
                catch
                {
                    // Errors inside the fetch yield an empty string as the result.
                    response.ResponseString = string.Empty;
                }
                finally
                {
                    if (webRequest != null)
                    {
                        webRequest.Abort();
                    }
                    if (webResponse != null)
                    {
                        webResponse.Close();
                        webResponse = null;
                    }
                }
                if (null == response) return string.Empty;
                return response.ResponseString;
            }
            catch (Exception ex)
            {
                // Errors outside the inner try are logged, and their message is returned as the
                // result, so callers receive error text in place of page text.
                LogHelper.Loger.Write(ex);
                return ex.Message;
            }
        }
        /// <summary>
        /// 异步Get访问程序的部分通用方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="querystring"></param>
        /// <param name="callback">回调</param>
        /// <param name="aes"></param>
        public static void DoGetAsync<T>(string url, string querystring, AsyncRequestCompletedEventHandler<T> callback, bool aes = true) where T : BaseResponseModel, new()
        {
            HttpRequestModel requestModel = new HttpRequestModel()
            {
                Encoding = Config.Encoding,
                Url = url,
                QueryString = querystring,
                Aes = aes
            };
            // userToken is null, so the callback later receives a null UserState.
            DoGetAsync<T>(requestModel, callback, null);
        }
        /// <summary>
        /// 提供异步Get访问程序的通用方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="requestModel"></param>
        /// <param name="callback"></param>
        /// <param name="userToken"></param>
        public static void DoGetAsync<T>(HttpRequestModel requestModel, AsyncRequestCompletedEventHandler<T> callback, object userToken) where T : BaseResponseModel, new()
        {
            // Controls are locked here; the completion in WebClientOpenReadAsync unlocks them
            // before calling callback.
            AsyncRequestUIHandle(requestModel, AsyncRequestState.Begin);
            WebClientOpenReadAsync<T>(requestModel, callback, userToken);
        }

        /// <summary>
        /// 异步POST访问程序的部分通用方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="poststring"></param>
        /// <param name="aes"></param>
        public static void DoPostAsync<T>(string url, string poststring, AsyncRequestCompletedEventHandler<T> callback, bool aes = true) where T : BaseResponseModel, new()
        {
            HttpRequestModel requestModel = new HttpRequestModel()
            {
                Encoding = Config.Encoding,
                Url = url,
                PostString = poststring,
                Aes = aes
            };
            DoPostAsync<T>(requestModel, callback, null);
        }
        /// <summary>
        /// 异步POST访问程序的通用方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="requestModel"></param>
        /// <param name="callback"></param>
        /// <param name="userToken"></param>
        public static void DoPostAsync<T>(HttpRequestModel requestModel, AsyncRequestCompletedEventHandler<T> callback, object userToken) where T : BaseResponseModel, new()
        {
            // As with DoGetAsync, the controls are locked here, and the completion in
            // WebClientOpenWriteAsync unlocks them.
            AsyncRequestUIHandle(requestModel, AsyncRequestState.Begin);
            WebClientOpenWriteAsync<T>(requestModel, callback, userToken);
        }


        /// <summary>
        /// Sends a GET through OpenReadAsync, decodes the streamed body, deserializes it to T, and
        /// passes the model and any error to handler; handler is required.
        /// </summary>
        private static void WebClientOpenReadAsync<T>(HttpRequestModel requestmodel, AsyncRequestCompletedEventHandler<T> handler, object userToken) where T : BaseResponseModel, new()
        {
            #region ========DEBUG=======
            string url = ControlExtend.DebugURL(requestmodel.Url);
            #endregion
            HttpResponseModel httpResponseModel = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty,
                Aes = requestmodel.Aes
            };
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = requestmodel.Encoding;
                webClient.Proxy=null;
                if (!string.IsNullOrEmpty(requestmodel.Referer))
                {
                    webClient.Headers.Add("Referer", requestmodel.Referer);
                }
                if (!string.IsNullOrEmpty(requestmodel.Cookie))
                {
                    webClient.Headers.Add("Cookie", requestmodel.Cookie);
                }
                if (null != handler)
                {
                    webClient.OpenReadCompleted += (s, e) =>
                    {
                        // t starts as a new T, so on an error handler receives an empty instance
                        // rather than null; on success it is replaced by the deserialized value.
                        T t = new T();
                        Exception exception = null;
                        try
                        {
                            if (null == e.Error)
                            {
                                using (var reader = new System.IO.StreamReader(e.Result, requestmodel.Encoding))
                                {
                                    httpResponseModel.ResponseString = reader.ReadToEnd();
                                    // Throws when the model's responseString member holds text but
                                    // the ResponseString property reads as empty, with
                                    // responseString as the inner exception message; the catch
                                    // below turns this into the handler's error.
                                    if (!string.IsNullOrEmpty(httpResponseModel.responseString) && string.IsNullOrEmpty(httpResponseModel.ResponseString))
                                    {
                                        //解密失败
                                        throw new Exception("抱歉，接收的响应报文文解密失败", new Exception(httpResponseModel.responseString));
                                    }
                                    t = JsonConvertExt.DeserializeObject<T>(httpResponseModel.ResponseString);
                                }
                            }
                            else
                            {
                                exception = e.Error;
                            }
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                        }
                        // handler receives the caller's userToken, which may be null, as
                        // UserState, not the WebClient used for the request.
                        AsyncRequestUIHandle(requestmodel, AsyncRequestState.End);
                        handler(s, new AsyncRequestCompletedEventArgs<T>(t, exception, e.Cancelled, userToken));

                    };
                    // The completion event is wired before OpenReadAsync starts, so even a fast
                    // completion reaches the handler.
                    webClient.OpenReadAsync(new Uri(url), userToken == null ? webClient : userToken);
                }
                else
                {
                    // With no handler, nothing is sent and an ArgumentNullException is thrown.
                    throw new ArgumentNullException("必须处理请求返回的结果");
                }
            }
        }

        /// <summary>
        /// Posts PostString through UploadDataAsync as form-urlencoded bytes in
        /// requestmodel.Encoding, decodes the reply with the same encoding, deserializes it to T,
        /// and passes the result to handler.
        /// </summary>
        private static void WebClientOpenWriteAsync<T>(HttpRequestModel requestmodel, AsyncRequestCompletedEventHandler<T> handler, object userToken) where T : BaseResponseModel, new()
        {
            #region ========DEBUG=======
            string url = ControlExtend.DebugURL(requestmodel.Url);
            #endregion
            HttpResponseModel httpResponseModel = new HttpResponseModel()
            {
                ResponseString = string.Empty,
                RedirectUrl = string.Empty,
                Aes = requestmodel.Aes
            };
            // A null PostString makes GetBytes throw here, before the WebClient is created.
            byte[] buffer = requestmodel.Encoding.GetBytes(requestmodel.PostString);
            UploadDataCompletedEventHandler uploadDataCompletedEventHandler = null;
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = requestmodel.Encoding;
                webClient.Proxy=null;
                webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                if (!string.IsNullOrEmpty(requestmodel.Cookie))
                {
                    webClient.Headers.Add("Cookie", requestmodel.Cookie);
                }
                if (!string.IsNullOrEmpty(requestmodel.Referer))
                {
                    webClient.Headers.Add("Referer", requestmodel.Referer);
                }
                if (null != handler)
                {
                    uploadDataCompletedEventHandler = (s, e) =>
                    {
                        Exception exception = null;
                        T t = new T();
                        try
                        {
                            if (null == e.Error)
                            {
                                // An empty reply skips decoding, so handler gets the fresh T with
                                // no error.
                                if (e.Result != null && e.Result.Length > 0)
                                {
                                    httpResponseModel.ResponseString = webClient.Encoding.GetString(e.Result);
                                    // Throws when non-empty reply bytes leave ResponseString
                                    // empty; the catch passes this to handler as the error.
                                    if (e.Result != null && e.Result.Length > 0 && (string.IsNullOrEmpty(httpResponseModel.ResponseString)))
                                    {
                                        //解密失败
                                        throw new Exception("抱歉，接收的响应报文文解密失败", new Exception(httpResponseModel.responseString));
                                    }
                                    t = JsonConvertExt.DeserializeObject<T>(httpResponseModel.ResponseString);
                                }
                            }
                            else
                            {
                                exception = e.Error;
                            }
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                        }
                        AsyncRequestUIHandle(requestmodel, AsyncRequestState.End);
                        handler(s, new AsyncRequestCompletedEventArgs<T>(t, exception, e.Cancelled, userToken));
                    };
                    // The handler is attached before UploadDataAsync starts, so completion always
                    // reaches it; handler again receives userToken, not the WebClient.
                    webClient.UploadDataCompleted += uploadDataCompletedEventHandler;
                    webClient.UploadDataAsync(new Uri(url), "POST", buffer, userToken == null ? webClient : userToken);
                }
                else
                {
                    throw new ArgumentNullException("必须处理请求返回的结果");
                }
            }
        }


    }
}

/*
 * Stand-in for CefSharp (Chromium embedded, not rebuilt): the types, handler interfaces and event
 * arguments of namespace CefSharp that the shared library uses. The handler interfaces keep the
 * signatures the library's classes declare; the browser (ChromiumWebBrowser.cs) calls the request
 * handler's OnBeforeBrowse and nothing else of them.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace CefSharp
{
    public enum LogSeverity { Default = 0, Verbose = 1, Info = 2, Warning = 3, Error = 4, Disable = 99 }
    public enum WindowOpenDisposition { Unknown, CurrentTab, SingletonTab, NewForegroundTab, NewBackgroundTab, NewPopup, NewWindow, SaveToDisk, OffTheRecord, IgnoreAction }
    public enum CefMenuCommand { NotFound = -1 }
    [Flags] public enum CefEventFlags { None = 0 }
    public enum CefReturnValue { Cancel = 0, Continue = 1, ContinueAsync = 2 }
    public enum CefErrorCode { None = 0, Failed = -2, Aborted = -3 }
    public enum CefTerminationStatus { AbnormalTermination, ProcessWasKilled, ProcessCrashed }
    public enum UrlRequestStatus { Unknown, Success, IoPending, Canceled, Failed }
    public enum FilterStatus { NeedMoreData, Error, Done }

    public class CefSettings
    {
        public bool MultiThreadedMessageLoop { get; set; } = true;
        public LogSeverity LogSeverity { get; set; }
        public string Locale { get; set; }
        public string UserAgent { get; set; }
    }

    public interface IBrowserSettings { }
    public class BrowserSettings : IBrowserSettings { }

    /// <summary>A cookie as the cookie manager hands it to a visitor.</summary>
    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Path { get; set; }
    }

    public interface ICookieVisitor
    {
        bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie);
    }

    public interface ICookieManager
    {
        Task<bool> DeleteCookiesAsync(string url, string name);
        Task<bool> FlushStoreAsync();
        Task<bool> SetCookieAsync(string url, Cookie cookie);
        bool SetStoragePath(string path, bool persistSessionCookies);
        void SetSupportedSchemes(params string[] schemes);
        bool VisitAllCookies(ICookieVisitor visitor);
        bool VisitUrlCookies(string url, bool includeHttpOnly, ICookieVisitor visitor);
    }

    /// <summary>A frame of a page: here always the main frame, holding the text the browser loaded.</summary>
    public interface IFrame
    {
        string Url { get; }
        Task<string> GetSourceAsync();
    }

    public interface IBrowser
    {
        void ShowDevTools();
        void CloseDevTools();
    }

    public interface IWebBrowser
    {
        string Address { get; }
        bool IsLoading { get; }
        void Load(string url);
        IBrowser GetBrowser();
    }

    public interface IRequest { string Url { get; set; } string Method { get; set; } }
    public interface IResponse { int StatusCode { get; } string MimeType { get; } }
    public interface IPopupFeatures { }
    public interface IWindowInfo { }
    public interface IContextMenuParams { }
    public interface IMenuModel { }
    public interface IRunContextMenuCallback { }
    public interface IRequestCallback { }
    public interface IAuthCallback { }
    public interface ISslInfo { }
    public interface IDownloadHandler { }
    public interface IKeyboardHandler { }
    public interface ILoadHandler { }

    public interface ILifeSpanHandler
    {
        bool DoClose(IWebBrowser browserControl, IBrowser browser);
        void OnAfterCreated(IWebBrowser browserControl, IBrowser browser);
        void OnBeforeClose(IWebBrowser browserControl, IBrowser browser);
        bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
    }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);
        bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);
        void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame);
        bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public interface IRequestHandler
    {
        bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, bool isRedirect);
        CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback);
        bool GetAuthCredentials(IWebBrowser browserControl, IBrowser browser, IFrame frame, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback);
        IResponseFilter GetResourceResponseFilter(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response);
        bool OnCertificateError(IWebBrowser browserControl, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback);
        bool OnOpenUrlFromTab(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture);
        void OnPluginCrashed(IWebBrowser browserControl, IBrowser browser, string pluginPath);
        bool OnProtocolExecution(IWebBrowser browserControl, IBrowser browser, string url);
        bool OnQuotaRequest(IWebBrowser browserControl, IBrowser browser, string originUrl, long newSize, IRequestCallback callback);
        void OnRenderProcessTerminated(IWebBrowser browserControl, IBrowser browser, CefTerminationStatus status);
        void OnRenderViewReady(IWebBrowser browserControl, IBrowser browser);
        void OnResourceLoadComplete(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength);
        void OnResourceRedirect(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, ref string newUrl);
        bool OnResourceResponse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response);
    }

    public interface IResponseFilter : IDisposable
    {
        bool InitFilter();
        FilterStatus Filter(Stream dataIn, out long dataInRead, Stream dataOut, out long dataOutWritten);
    }

    public class JavascriptResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public object Result { get; set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IBrowser browser, IFrame frame, int httpStatusCode)
        {
            Browser = browser; Frame = frame; HttpStatusCode = httpStatusCode; Url = frame.Url;
        }
        public IBrowser Browser { get; private set; }
        public IFrame Frame { get; private set; }
        public string Url { get; private set; }
        public int HttpStatusCode { get; private set; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(IBrowser browser, bool canGoBack, bool canGoForward, bool isLoading)
        {
            Browser = browser; CanGoBack = canGoBack; CanGoForward = canGoForward; IsLoading = isLoading;
        }
        public IBrowser Browser { get; private set; }
        public bool CanGoBack { get; private set; }
        public bool CanGoForward { get; private set; }
        public bool IsLoading { get; private set; }
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(IBrowser browser, string address) { Browser = browser; Address = address; }
        public IBrowser Browser { get; private set; }
        public string Address { get; private set; }
    }

    public class ConsoleMessageEventArgs : EventArgs
    {
        public ConsoleMessageEventArgs(string message, string source, int line) { Message = message; Source = source; Line = line; }
        public string Message { get; private set; }
        public string Source { get; private set; }
        public int Line { get; private set; }
    }
}

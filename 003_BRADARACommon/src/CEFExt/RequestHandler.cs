/*
 * Plugs into the embedded CefSharp browser as its request handler, passing each top-level
 * navigation's browser and URL to subscribers of OnBeforeBrowseUrl and letting their answer decide
 * whether it goes ahead. Every other callback gives CEF's default or declining answer, except that
 * each resource response is offered a fresh ResponseFilter.
 */
using CefSharp;

namespace BRADARA.Common.CEFExt
{
    public class RequestHandler : IRequestHandler
    {
        /// <summary>
        /// Raised from OnBeforeBrowse with the browser and target URL, and the boolean it returns
        /// is handed straight back to CEF, where true cancels the navigation. With several
        /// subscribers, only the last one's return value counts.
        /// </summary>
        public event URLRequestHandler OnBeforeBrowseUrl;

        public bool GetAuthCredentials(IWebBrowser browser, bool isProxy, string host, int port, string realm, string scheme, ref string username, ref string password)
        {
            return false;
        }

        public bool GetDownloadHandler(IWebBrowser browser, string mimeType, string fileName, long contentLength, ref IDownloadHandler handler)
        {
            return false;
        }

        public bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, bool isRedirect)
        {
            // With no subscriber this returns false, so every navigation goes ahead, including
            // redirects, since isRedirect is not looked at.
            if (OnBeforeBrowseUrl != null)
            {
                return OnBeforeBrowseUrl(browser, request.Url);
            }

            return false;
        }

        public CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            // Continue lets every resource request load unchanged, without waiting on the
            // callback.
            return CefReturnValue.Continue;
        }

        public bool GetAuthCredentials(IWebBrowser browserControl, IBrowser browser, IFrame frame, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback)
        {
            return false;
        }

        public IResponseFilter GetResourceResponseFilter(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            // A new filter is created for each response, but its InitFilter returns false, so CEF
            // does not install it and the body reaches the page unfiltered.
            return new ResponseFilter();
        }

        public bool OnCertificateError(IWebBrowser browserControl, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback)
        {
            // Returning false makes CEF cancel a request whose certificate fails, rather than
            // deciding later through the callback.
            return false;
        }

        public bool OnOpenUrlFromTab(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture)
        {
            return false;
        }

        public void OnPluginCrashed(IWebBrowser browserControl, IBrowser browser, string pluginPath)
        {
        }

        public bool OnProtocolExecution(IWebBrowser browserControl, IBrowser browser, string url)
        {
            return false;
        }

        public bool OnQuotaRequest(IWebBrowser browserControl, IBrowser browser, string originUrl, long newSize, IRequestCallback callback)
        {
            return false;
        }

        public void OnRenderProcessTerminated(IWebBrowser browserControl, IBrowser browser, CefTerminationStatus status)
        {
        }

        public void OnRenderViewReady(IWebBrowser browserControl, IBrowser browser)
        {
        }

        public void OnResourceLoadComplete(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength)
        {
        }

        public void OnResourceRedirect(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, ref string newUrl)
        {
        }

        public bool OnResourceResponse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            return false;
        }
    }
}

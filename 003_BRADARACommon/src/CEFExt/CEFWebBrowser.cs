/*
 * Wraps a CefSharp ChromiumWebBrowser in a skinned user control, docks it to fill that control and
 * passes its commands, handlers and page events through to the host. The constructor builds the
 * browser and installs a RequestHandler whose URL callback is routed to OnBeforeBrowseUrl. OnLoad
 * later installs the context menu handler, the popup handler and the event forwarders, so what the
 * host has subscribed or set before loading decides what gets wired or overwritten. Page source
 * and script results come from blocking waits on CefSharp tasks, and page source is fetched on a
 * pool thread. Cookies are gathered by a shared visitor: one call fills it and two others read it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CefSharp.WinForms;
using CefSharp;
using DSkin.Controls;
using System.Threading.Tasks;
using System.Threading;
using System.Drawing;

namespace BRADARA.Common.CEFExt
{
    public class CEFWebBrowser : DSkinUserControl
    {
        /// <summary>
        /// Public, so the host can reach CefSharp members that this wrapper does not expose; it is
        /// created in the constructor.
        /// </summary>
        public ChromiumWebBrowser webBrowser;
        /// <summary>
        /// Created in OnLoad only when OnPopupWindow has a subscriber; otherwise it stays null and
        /// the browser keeps whatever life span handler it already had.
        /// </summary>
        private LifeSpanHandler lifeSpan;
        #region Cache
        private CookieManager cookieManager;
        /// <summary>
        /// Shared by VisitAllCookies, which hands it to the cookie manager and waits on it, and by
        /// GetAllCookies and GetStringCookies, which read what it gathered.
        /// </summary>
        private CookieVisitor cookieVisitor;
        private CookieVisitorAsync cookieVisitorAsync = new CookieVisitorAsync();
        #endregion
        #region 事件
        /// <summary>
        /// These forwarders are attached in OnLoad, so browser activity before the control loads
        /// raises nothing here.
        /// </summary>
        public event EventHandler<FrameLoadEndEventArgs> OnFrameLoadEnd;
        public event EventHandler<LoadingStateChangedEventArgs> OnLoadingStateChanged;
        /// <summary>
        /// Raised by the popup handler, which is installed only if this event already has a
        /// subscriber when OnLoad runs, so subscribe before the control is loaded.
        /// </summary>
        public event EventHandler<BeforePopupEventArgs> OnPopupWindow;
        public event EventHandler<ConsoleMessageEventArgs> OnConsoleMessage;
        public event EventHandler<AddressChangedEventArgs> OnAddressChanged;
        /// <summary>
        /// 请求之前事件（返回是否取消事件：true：取消导航；false：继续导航）
        /// </summary>
        public event URLRequestHandler OnBeforeBrowseUrl;
        /// <summary>
        /// 获取所有Cookie
        /// </summary>
        public Action<IEnumerable<CefSharp.Cookie>> OnGotAllCookies
        {
            set { cookieVisitorAsync.OnGotAllCookies = value; }
        }
        #endregion
        #region Ctor
        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CEFWebBrowser()
            : this(string.Empty)
        { }
        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CEFWebBrowser(string address)
            : this(address, null)
        { }
        private readonly ManualResetEvent gotSourceCode = new ManualResetEvent(false);
        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CEFWebBrowser(string address = "", BrowserSettings settings = null)
        {
            InitializeComponent();
            cookieManager = new CookieManager();
            cookieVisitor = new CookieVisitor();
            // Docking to fill keeps the browser at the control's size, and the control itself
            // starts at the designer size of zero.
            webBrowser = new ChromiumWebBrowser(address)
            {
                BackColor = Color.White,
                Dock = DockStyle.Fill
            };
            // Routes the handler's URL callback through requestHandler_OnBeforeBrowseUrl, so the
            // host decides each navigation through OnBeforeBrowseUrl.
            RequestHandler rh = new RequestHandler();
            rh.OnBeforeBrowseUrl += new URLRequestHandler(requestHandler_OnBeforeBrowseUrl);
            webBrowser.RequestHandler = rh;

            // With null settings the browser keeps its default BrowserSettings.
            if (null != settings)
            {
                webBrowser.BrowserSettings = settings;
            }
            // Clearing first leaves the browser as the only child control.
            this.Controls.Clear();
            this.Controls.Add(webBrowser);
        }
        #endregion
        /// <summary>
        /// Returns true to cancel navigation. With no subscriber it returns false, so navigation
        /// goes ahead. With several subscribers the multicast delegate yields only the last
        /// handler's value: handlers returning true and then false let the navigation continue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool requestHandler_OnBeforeBrowseUrl(object sender, string url)
        {
            if (null != OnBeforeBrowseUrl)
            {
                return OnBeforeBrowseUrl(sender, url);
            }
            return false;
        }
        /// <summary>
        /// 重载OnLoad
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This runs on every load and overrides any menu handler set through MenuHandler
            // before the control loaded, so set that property afterwards to replace it.
            webBrowser.MenuHandler = new MenuHandler();

            // Replaces any LifeSpanHandler assigned earlier, but only when a popup subscriber is
            // present at this point.
            if (null != OnPopupWindow)
            {
                lifeSpan = new LifeSpanHandler();
                lifeSpan.OnPopupBefore += new EventHandler<BeforePopupEventArgs>(lifeSpan_OnPopupBefore);
                webBrowser.LifeSpanHandler = lifeSpan;
            }

            // Each forwarder checks for subscribers when it raises the event, so host handlers
            // added after loading still receive events.
            webBrowser.LoadingStateChanged += new EventHandler<LoadingStateChangedEventArgs>(webBrowser_LoadingStateChanged);
            webBrowser.FrameLoadEnd += new EventHandler<FrameLoadEndEventArgs>(webBrowser_FrameLoadEnd);
            webBrowser.ConsoleMessage += new EventHandler<ConsoleMessageEventArgs>(webBrowser_ConsoleMessage);
            webBrowser.AddressChanged += new EventHandler<AddressChangedEventArgs>(webBrowser_AddressChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void webBrowser_LoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            if (null != OnLoadingStateChanged)
            {
                OnLoadingStateChanged(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void webBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (null != OnFrameLoadEnd)
            {
                OnFrameLoadEnd(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void webBrowser_ConsoleMessage(object sender, ConsoleMessageEventArgs e)
        {
            if (null != OnConsoleMessage)
            {
                OnConsoleMessage(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void webBrowser_AddressChanged(object sender, AddressChangedEventArgs e)
        {
            if (null != OnAddressChanged)
            {
                OnAddressChanged(sender, e);
            }
        }

        /// <summary>
        /// Reached only through the life span handler that OnLoad creates when OnPopupWindow has a
        /// subscriber.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lifeSpan_OnPopupBefore(object sender, BeforePopupEventArgs e)
        {
            OnPopupWindow(sender, e);
        }

        public string HomeURL { get; set; }

        #region 获取源源码方法
        /// <summary>
        /// Blocks the calling thread until CefSharp returns the page source. Wait reports any
        /// failure as an AggregateException, which is logged and turned into an empty string, so a
        /// caller cannot tell a failure from an empty page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetSource()
        {
            try
            {
                Task<string> source = webBrowser.GetSourceAsync(); source.Wait();
                return source.Result;
            }
            catch (Exception ex)
            {
                LogHelper.Loger.Write(ex);
            }
            return String.Empty;
        }

        /// <summary>
        /// Runs the blocking fetch on a thread-pool task and calls getSourceCompleted on that pool
        /// thread, not on the UI thread. The callback must therefore marshal to the control, for
        /// example with Invoke, before it touches any controls. An exception thrown by the callback
        /// stays inside the task, which nothing observes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetSourceCodeAsync(Action<string> getSourceCompleted)
        {
            Task.Factory.StartNew(() =>
            {
                var result = GetSource();
                getSourceCompleted(result);
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Back()
        {
            webBrowser.Back();
        }

        /// <summary>
        /// A flag that indicates whether the state allows backward navigation.
        /// </summary>
        public bool CanGoBack { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return webBrowser.CanGoBack; } }

        /// <summary>
        /// A flag that indicates whether the state allows forward navigation.
        /// </summary>
        public bool CanGoForward { [MethodImpl(MethodImplOptions.NoInlining)]
        get { return webBrowser.CanGoForward; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseDevTools()
        {
            webBrowser.CloseDevTools();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Copy()
        {
            webBrowser.Copy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Cut()
        {
            webBrowser.Cut();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete()
        {
            webBrowser.Delete();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Forward()
        {
            webBrowser.Forward();
        }

        /// <summary>
        /// Check if browser is currently ready to accept commands like Back(), Reload(), Load(), etc
        /// </summary>
        public bool IsBrowserInitialized { [MethodImpl(MethodImplOptions.NoInlining)] get { return webBrowser.IsBrowserInitialized; } }
        public bool IsLoading { [MethodImpl(MethodImplOptions.NoInlining)] get { return webBrowser.IsLoading; } }

        /// <summary>
        /// Keyboard Handler.
        /// </summary>
        public IKeyboardHandler KeyboardHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return webBrowser.KeyboardHandler; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { webBrowser.KeyboardHandler = value; }
        }

        /// <summary>
        /// LifeSpan Handler.
        /// </summary>
        public ILifeSpanHandler LifeSpanHandler
        {
            // A handler set here before loading is replaced in OnLoad if OnPopupWindow has a
            // subscriber by then.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return webBrowser.LifeSpanHandler; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { webBrowser.LifeSpanHandler = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(string url)
        {
            webBrowser.Load(url);
        }

        /// <summary>
        /// Make available to host application
        /// </summary>
        public ILoadHandler LoadHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return webBrowser.LoadHandler; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { webBrowser.LoadHandler = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadHtml(string html, string url)
        {
            webBrowser.LoadHtml(html, url);
        }

        /// <summary>
        /// A handler for adding items to the context menu.
        /// </summary>
        public IContextMenuHandler MenuHandler
        {
            // A value set before the control loads is overwritten by OnLoad.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return webBrowser.MenuHandler; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { webBrowser.MenuHandler = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Paste()
        {
            webBrowser.Paste();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Print()
        {
            webBrowser.Print();
        }

        /// <summary>
        /// Redo last action, a browser object must exist (either GetBrowser or GetHost)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Redo()
        {
            webBrowser.Redo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterJsObject(string name, object objectToBind)
        {
            webBrowser.RegisterJsObject(name, objectToBind, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload()
        {
            webBrowser.Reload();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reload(bool ignoreCache)
        {
            // Passing true makes the reload bypass the browser cache; the overload without an
            // argument leaves that choice to CefSharp.
            webBrowser.Reload(ignoreCache);
        }

        /// <summary>
        /// Handler for making requests.
        /// </summary>
        public IRequestHandler RequestHandler
        {
            // Setting this replaces the handler installed by the constructor, and after that
            // OnBeforeBrowseUrl is no longer raised.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return webBrowser.RequestHandler; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { webBrowser.RequestHandler = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectAll()
        {
            webBrowser.SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowDevTools()
        {
            webBrowser.ShowDevTools();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            webBrowser.Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Undo()
        {
            webBrowser.Undo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExecuteScript(string script)
        {
            // Queues the script and returns at once; neither its result nor its errors come back
            // to the caller, so use EvaluateScript when a value is needed.
            webBrowser.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Blocks until the script finishes and returns the whole JavascriptResponse typed as
        /// object, so callers cast it and check its Success and Result themselves. If the task
        /// fails, Wait throws an AggregateException to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object EvaluateScript(string script)
        {
            Task<JavascriptResponse> result = webBrowser.EvaluateScriptAsync(script); result.Wait();
            return result.Result;
        }

        /// <summary>
        /// Starts the cookie manager's visit with the shared visitor, then blocks until the visitor
        /// reports that it has finished; the async visitor is visited too, so OnGotAllCookies gets the
        /// cookies. The return value is always true and says nothing about success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool VisitAllCookies()
        {
            // Emptied first, so a store with no cookie left gives none rather than the last visit's.
            cookieVisitor.Cookies.Clear();
            cookieManager.VisitAllCookies(cookieVisitor);
            cookieManager.VisitAllCookies(cookieVisitorAsync);
            cookieVisitor.WaitForAllCookies();
            return true;
        }

        /// <summary>
        /// Returns the list held by the shared visitor, so it reflects the most recent
        /// VisitAllCookies call; call that method first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Cookie> GetAllCookies()
        {
            return cookieVisitor.Cookies;
        }

        /// <summary>
        /// Reads the same visitor as GetAllCookies, in its string form, so it depends on an earlier
        /// VisitAllCookies call as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetStringCookies()
        {
            return cookieVisitor.StringCookies;
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the browser is a child in Controls, so
            // the base Control.Dispose disposes it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CEFWebBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "CEFWebBrowser";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

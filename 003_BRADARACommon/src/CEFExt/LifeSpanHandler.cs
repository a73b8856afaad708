/*
 * Lets a browser's owner react to popups and closing. LifeSpanHandler raises OnPopupBefore when a
 * page opens a javascript-scheme target and OnCloseBefore when Chromium is about to close the
 * browser. BeforePopupEventArgs carries the popup's target address. StockEventArgs is a separate
 * read-only wrapper around one input string.
 */
using CefSharp;
using System;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.CEFExt
{
    public class BeforePopupEventArgs : EventArgs
    {
        private string url;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeforePopupEventArgs(string url)
        {
            this.URL = url;
        }

        public string URL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.url; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.url = value; }
        }
    }

    public class LifeSpanHandler : ILifeSpanHandler
    {
        public event EventHandler<BeforePopupEventArgs> OnPopupBefore;

        public event EventHandler<EventArgs> OnCloseBefore;

        /// <summary>
        /// Returning false lets Chromium carry out its default close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DoClose(IWebBrowser browserControl, IBrowser browser)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
        {
            if (this.OnCloseBefore != null)
            {
                // The sender is the IBrowser being closed, not the IWebBrowser control.
                this.OnCloseBefore(browser, new EventArgs());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            // Only targets whose text begins with javascript are intercepted, and the test is
            // case-sensitive. Any other target returns false, so Chromium opens its usual popup. A
            // javascript target raises OnPopupBefore and returns true, which cancels the popup.
            if (!targetUrl.StartsWith("javascript"))
            {
                newBrowser = null;
                return false;
            }
            else
            {
                if (this.OnPopupBefore != null)
                {
                    this.OnPopupBefore(browser, new BeforePopupEventArgs(targetUrl));
                }
                newBrowser = null;
                return true;
            }
        }
    }

    public class StockEventArgs : EventArgs
    {
        private string _input;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StockEventArgs(string input)
        {
            this.Input = input;
        }

        public string Input
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._input; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this._input = value; }
        }
    }
}

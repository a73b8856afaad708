/*
 * Shows Chromium's developer tools whenever a page's context menu is about to open. Menu display
 * and command handling are otherwise left to the defaults.
 */
using CefSharp;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.CEFExt
{
    public class MenuHandler : IContextMenuHandler
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            // Runs on every right-click before the menu appears, so each context menu request
            // opens the developer tools.
            browser.ShowDevTools();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            // Returning false lets Chromium show its own menu as well, after the developer tools
            // have opened.
            return false;
        }
    }
}

/*
 * Implements the browser cookie-manager interface by passing cookie reads to Chromium's global
 * cookie manager, while the write, delete, flush and storage members report false or do nothing.
 * Only VisitAllCookies and VisitUrlCookies reach real cookies. The visitor handed to them, such as
 * CookieVisitor or CookieVisitorAsync, receives each cookie through its Visit callback.
 */
using CefSharp;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace BRADARA.Common.CEFExt
{
    /// <summary>
    ///  本地cookie管理
    /// </summary>
    public class CookieManager : ICookieManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> DeleteCookiesAsync(string url, string name)
        {
            return Task.Run(() =>
            {
                return false;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> FlushStoreAsync()
        {
            return Task.Run(() =>
            {
                return false;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task<bool> SetCookieAsync(string url, Cookie cookie)
        {
            return Task.Run(() =>
            {
                return false;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetStoragePath(string path, bool persistSessionCookies)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSupportedSchemes(params string[] schemes)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool VisitAllCookies(ICookieVisitor visitor)
        {
            // A null visitor skips the global manager and reports true, so a true result does not
            // prove that any cookies were visited.
            if (visitor != null)
            {
                return Cef.GetGlobalCookieManager().VisitAllCookies(visitor);
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool VisitUrlCookies(string url, bool includeHttpOnly, ICookieVisitor visitor)
        {
            if (visitor != null)
            {
                // includeHttpOnly decides whether cookies hidden from page script are also passed
                // to the visitor.
                return Cef.GetGlobalCookieManager().VisitUrlCookies(url, includeHttpOnly, visitor);
            }
            return true;
        }
    }
}

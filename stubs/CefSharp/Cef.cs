/*
 * Stand-in for CefSharp's Cef class (the Chromium engine's start-up and its global cookie manager).
 * There is no engine and no subprocess: Initialize records the settings, and every browser of the
 * process keeps its cookies in the one store held here, which GetGlobalCookieManager visits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace CefSharp
{
    public static class Cef
    {
        private static readonly GlobalCookieManager cookieManager = new GlobalCookieManager();

        public static bool IsInitialized { get; private set; }

        /// <summary>The user agent the browsers send, from the settings given to Initialize.</summary>
        internal static string UserAgent { get; private set; }

        /// <summary>Not a Chromium subprocess: always -1, as for the browser process.</summary>
        public static int ExecuteProcess()
        {
            return -1;
        }

        /// <summary>May run once a process, as with the engine.</summary>
        public static bool Initialize(CefSettings settings)
        {
            if (IsInitialized)
            {
                throw new InvalidOperationException("Cef can only be initialized once per process.");
            }
            UserAgent = settings == null ? null : settings.UserAgent;
            IsInitialized = true;
            return true;
        }

        public static void DoMessageLoopWork()
        {
        }

        public static ICookieManager GetGlobalCookieManager()
        {
            return cookieManager;
        }

        internal static CookieContainer Cookies { get { return cookieManager.Store; } }

        internal static void Remember(Uri uri)
        {
            cookieManager.Remember(uri);
        }
    }

    /// <summary>
    /// The cookie store shared by all browsers. A CookieContainer cannot list its cookies, so the
    /// addresses they came from are remembered and asked for them.
    /// </summary>
    internal class GlobalCookieManager : ICookieManager
    {
        private readonly object sync = new object();
        private readonly HashSet<string> addresses = new HashSet<string>();
        public CookieContainer Store { get; private set; } = new CookieContainer();

        public void Remember(Uri uri)
        {
            lock (sync) { addresses.Add(uri.GetLeftPart(UriPartial.Path)); }
        }

        private List<System.Net.Cookie> All()
        {
            lock (sync)
            {
                return addresses.SelectMany(a => Store.GetCookies(new Uri(a)).Cast<System.Net.Cookie>())
                    .GroupBy(c => c.Domain + "|" + c.Path + "|" + c.Name).Select(g => g.First())
                    .Where(c => !c.Expired).ToList();
            }
        }

        private static Cookie ToCef(System.Net.Cookie c)
        {
            return new Cookie
            {
                Name = c.Name, Value = c.Value, Path = c.Path
            };
        }

        private static bool Visit(ICookieVisitor visitor, List<System.Net.Cookie> cookies)
        {
            for (int i = 0; i < cookies.Count; i++)
            {
                bool delete = false;
                if (!visitor.Visit(ToCef(cookies[i]), i, cookies.Count, ref delete))
                {
                    break;
                }
            }
            // As the engine does, the visitor is disposed when the visit ends, even without cookies.
            (visitor as IDisposable)?.Dispose();
            return true;
        }

        public bool VisitAllCookies(ICookieVisitor visitor)
        {
            return Visit(visitor, All());
        }

        public bool VisitUrlCookies(string url, bool includeHttpOnly, ICookieVisitor visitor)
        {
            var cookies = Store.GetCookies(new Uri(url)).Cast<System.Net.Cookie>().Where(c => includeHttpOnly || !c.HttpOnly).ToList();
            return Visit(visitor, cookies);
        }

        /// <summary>An empty url deletes on every address, an empty name every cookie.</summary>
        public Task<bool> DeleteCookiesAsync(string url, string name)
        {
            lock (sync)
            {
                string host = string.IsNullOrEmpty(url) ? null : new Uri(url).Host;
                var keep = All().Where(c => !((host == null || c.Domain.TrimStart('.') == host) && (string.IsNullOrEmpty(name) || c.Name == name))).ToList();
                Store = new CookieContainer();
                keep.ForEach(c => Store.Add(c));
            }
            return Task.FromResult(true);
        }

        public Task<bool> SetCookieAsync(string url, Cookie cookie)
        {
            var uri = new Uri(url);
            Store.Add(uri, new System.Net.Cookie(cookie.Name, cookie.Value, cookie.Path ?? "/"));
            Remember(uri);
            return Task.FromResult(true);
        }

        public Task<bool> FlushStoreAsync()
        {
            return Task.FromResult(true);
        }

        public bool SetStoragePath(string path, bool persistSessionCookies)
        {
            return true;
        }

        public void SetSupportedSchemes(params string[] schemes)
        {
        }
    }
}

/*
 * Collects cookies like CookieVisitor but reports completion through a callback and two properties
 * instead of blocking. Visit adds each cookie to the list. On the last one it sets
 * HasGotAllCookies, caches the Cookie header text in StringCookies and calls OnGotAllCookies with
 * the list. The callback can be passed to the constructor or set later, but it is only called if
 * it is in place before the last cookie is visited. A visit with no cookie ends the same way, with
 * an empty list, when the cookie manager disposes the visitor.
 */
using CefSharp;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace BRADARA.Common.CEFExt
{
    public class CookieVisitorAsync : ICookieVisitor, IDisposable
    {
        public List<Cookie> Cookies;
        /// <summary>
        /// The lock object is static, so completion handling is serialized across every instance of
        /// this class, not just within one visitor.
        /// </summary>
        private static readonly object syncObj = new object();
        private Action<IEnumerable<Cookie>> onGotAllCookies;
        public Action<IEnumerable<Cookie>> OnGotAllCookies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.onGotAllCookies;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.onGotAllCookies = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CookieVisitorAsync()
        {
            this.Cookies = new List<Cookie>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CookieVisitorAsync(Action<IEnumerable<Cookie>> onGotAllCookies)
        {
            this.Cookies = new List<Cookie>();
            this.OnGotAllCookies = onGotAllCookies;
        }

        private string stringCookies;
        public string StringCookies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.stringCookies; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.stringCookies = value; }
        }

        private bool hasGotAllCookies = false;
        private bool visited = false;
        public bool HasGotAllCookies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.hasGotAllCookies; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.hasGotAllCookies = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie)
        {
            // The first cookie of a visit clears the list, so reusing an instance for a second
            // visit starts from an empty list.
            if (count == 0)
            {
                this.Cookies.Clear();
            }
            this.Cookies.Add(cookie);
            this.visited = true;
            lock (syncObj)
            {
                // Recomputed on every cookie, so it is true only from the last cookie of a visit
                // onward. It turns false again when a new visit of more than one cookie adds its
                // first cookie.
                this.HasGotAllCookies = count + 1 == total;
                if (this.HasGotAllCookies)
                {
                    this.StringCookies = GetStringCookies();
                    if (this.OnGotAllCookies != null)
                    {
                        // The callback runs inside the lock on the calling thread and receives the
                        // same Cookies list object, not a copy. A slow callback therefore holds up
                        // completion for every other instance.
                        this.OnGotAllCookies(this.Cookies);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The cookie manager disposes the visitor when a visit ends, also when there was no cookie
        /// to visit and Visit never ran; such a visit ends here with an empty list.
        /// </summary>
        public void Dispose()
        {
            lock (syncObj)
            {
                if (!this.visited)
                {
                    this.Cookies.Clear();
                    this.HasGotAllCookies = true;
                    this.StringCookies = GetStringCookies();
                    if (this.OnGotAllCookies != null)
                    {
                        this.OnGotAllCookies(this.Cookies);
                    }
                }
                this.visited = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetStringCookies()
        {
            StringBuilder builder = new StringBuilder();
            foreach (Cookie cookie in this.Cookies)
            {
                try
                {
                    builder.AppendFormat("{0}={1}; ", cookie.Name, cookie.Value);
                }
                catch
                {
                }
            }
            string result = builder.ToString();
            if (result.Length > 2)
            {
                return result.Substring(0, result.Length - 2);
            }
            return result;
        }
    }
}

/*
 * Stand-in for the marketplace's web services (item search, suggestions, related searches, sign-in,
 * user info and the market-analysis report). It is not the real service: it listens on 127.0.0.1 only,
 * on the port it is given, and computes every answer from the request over the small catalogue in
 * catalogue.txt (one item a line: title, TAB, listing time yyyy-MM-dd HH:mm:ss).
 * Start: mono MarketServer.exe PORT
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace MarketServer
{
    public class CatalogueItem
    {
        public string Title;
        public DateTime ListTime;
    }

    public partial class MarketServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Func<HttpListenerContext, string>> routes =
            new Dictionary<string, Func<HttpListenerContext, string>>(StringComparer.OrdinalIgnoreCase);

        public int Port { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + Port; } }
        public List<CatalogueItem> Catalogue { get; private set; }

        public MarketServer(int port, string catalogueFile = null)
        {
            Port = port;
            Catalogue = LoadCatalogue(catalogueFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.txt"));
            MapItemSearch();
            MapKeywordServices();
            MapSubway();
        }

        partial void MapItemSearch();
        partial void MapKeywordServices();
        partial void MapSubway();

        /// <summary>Routes a path (without query) to a handler that returns the body, or null for 404.</summary>
        protected void Map(string path, Func<HttpListenerContext, string> handler)
        {
            routes[path] = handler;
        }

        public static List<CatalogueItem> LoadCatalogue(string file)
        {
            return File.ReadAllLines(file, Encoding.UTF8)
                .Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split('\t'))
                .Select(p => new CatalogueItem { Title = p[0], ListTime = DateTime.ParseExact(p[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) })
                .ToList();
        }

        /// <summary>A free port on 127.0.0.1, for tests that start their own server.</summary>
        public static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public MarketServer Start()
        {
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
            return this;
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            try
            {
                Func<HttpListenerContext, string> handler;
                string body = routes.TryGetValue(ctx.Request.Url.AbsolutePath, out handler) ? handler(ctx) : null;
                if (body == null)
                {
                    ctx.Response.StatusCode = 404;
                    body = "not found";
                }
                if (ctx.Response.ContentType == null)
                    ctx.Response.ContentType = "text/html; charset=utf-8";
                byte[] data = Encoding.UTF8.GetBytes(body);
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { ctx.Response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { ctx.Response.Close(); } catch (Exception) { }
            }
        }

        /// <summary>The request's form body (POST) merged over its query string.</summary>
        public static System.Collections.Specialized.NameValueCollection Params(HttpListenerContext ctx)
        {
            var all = new System.Collections.Specialized.NameValueCollection(ctx.Request.QueryString);
            if (ctx.Request.HasEntityBody)
            {
                string form = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                all.Add(System.Web.HttpUtility.ParseQueryString(form, Encoding.UTF8));
            }
            return all;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8630;
            var server = new MarketServer(port).Start();
            Console.WriteLine("Stand-in marketplace server on " + server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

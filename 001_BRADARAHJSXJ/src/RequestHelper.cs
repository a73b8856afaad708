/*
 * Wraps WebClient for text requests: a blocking GET that returns the body, plus an asynchronous
 * GET and a form POST that hand the decoded body to a callback. All three share the same setup:
 * the system default encoding when none is given, no proxy, and an optional Cookie header. The
 * public async methods wrap the caller's callback in a handler that the private helpers attach to
 * the client's completion event. UnixTime converts between epoch seconds and DateTime with a fixed
 * offset.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace BRADARA.HJSXJ
{
	public class RequestHelper
	{
        /// <summary>
        /// Blocks until the whole response is read. Any failure, such as a malformed URL or a
        /// network error, is printed to the console and yields string.Empty, so an empty body and a
        /// failure look the same to the caller.
        /// </summary>
        public static string DoGet(string url, Encoding encoding, string cookie=null, string referer=null)
        {
            try
            {
                using (var client = new WebClient())
                {
                    if (encoding == null)
                        encoding = Encoding.Default;
                    client.Encoding = encoding;
                    // A null proxy makes WebClient connect directly and skip proxy lookup.
                    client.Proxy = null;
                    if (!string.IsNullOrEmpty(cookie))
                    {
                        client.Headers.Add("Cookie",cookie);
                    }

                    using (var sr = new System.IO.StreamReader(client.OpenRead(url), encoding))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
            }

            return string.Empty;
        }

	    public static void AsyncDoGet(string url, Encoding encoding, string cookie,object userToken, Action<string> callback)
	    {
		    // Characters not allowed in a URI, such as spaces, are percent-escaped before the Uri
		    // is built.
		    url = Uri.EscapeUriString(url);

		    WebClientOpenReadAsync(url, encoding, cookie, (s, e) =>
		        {
		            try
		            {
		                // On error the callback is never called, so the caller gets no signal of
		                // the failure.
		                if (e.Error == null)
		                {
		                    using (var sr = new System.IO.StreamReader(((OpenReadCompletedEventArgs)e).Result, encoding ?? Encoding.Default))
		                    {
		                        callback(sr.ReadToEnd());
		                    }
		                }
		            }
		            catch (Exception ex)
		            {
		                System.Console.WriteLine(ex);
		            }

		        }, userToken);
	    }

	    public static void DoPost(string url, string postStr, Encoding encoding, string cookie, object userToken, Action<string> callback)
	    {
		    WebClientOpenWriteAsync(url, postStr, encoding, cookie, (s, e) =>
		    {
			    try
			    {
				    // If the upload failed, reading Result throws; the exception is printed and
				    // the callback is not called.
				    callback((encoding ?? Encoding.Default).GetString(((UploadDataCompletedEventArgs)e).Result));
			    }
			    catch (Exception ex)
			    {
				    System.Console.WriteLine(ex);
			    }
		    }, userToken);
	    }


	    private static void WebClientOpenReadAsync(string url, Encoding encoding, string cookie, AsyncRequestCompletedEventHandler handler, object userToken)
		{
			using (var wc = new System.Net.WebClient())
			{

				if (encoding == null)
					encoding = System.Text.Encoding.Default;
				wc.Encoding = encoding;
                wc.Proxy = null;
			    if (!string.IsNullOrEmpty(cookie))
			    {
                    wc.Headers.Add("Cookie", cookie);
			    }

				if (null != handler)
				{
					wc.OpenReadCompleted += (s, e) => handler(s, e);
					// When no token is given, the client itself is passed as the user state, so
					// completion handlers always see a non-null UserState.
					wc.OpenReadAsync(new System.Uri(url), null == userToken ? wc : userToken);
				}
				else
					throw new ArgumentNullException("handler");
			}
		}

		private static void WebClientOpenWriteAsync(string url, string postString, Encoding encoding, string cookie, AsyncRequestCompletedEventHandler handler, object userToken)
		{
			if (encoding == null)
				encoding = System.Text.Encoding.Default;
			var bytes = encoding.GetBytes(postString);

			using (var wc = new System.Net.WebClient())
			{

				wc.Encoding = encoding;
                wc.Proxy = null;
                // The body is sent as form data, so postString must already be url-encoded, e.g.
                // "a=1&b=2".
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");
                if (!string.IsNullOrEmpty(cookie))
                {
                    wc.Headers.Add("Cookie", cookie);
                }

				if (null != handler)
				{
					wc.UploadDataCompleted += (s, e) => handler(s, e);
					wc.UploadDataAsync(new System.Uri(url), "POST", bytes, null == userToken ? wc : userToken);
				}
				else
					throw new ArgumentNullException("handler");
			}
		}
	}
	public class UnixTime
	{
		private static DateTime BaseTime = new DateTime(1970, 1, 1);
		public static DateTime FromUnixTime(long timeStamp)
		{
			// Adds 28800 seconds (eight hours) to the timestamp, then converts seconds to 100-ns
			// ticks from the epoch. For example, 0 gives 1970-01-01 08:00 whatever the machine's
			// time zone is.
			return new DateTime((timeStamp + 28800) * TimeSpan.TicksPerSecond + BaseTime.Ticks);
		}
		public static long FromDateTime(DateTime dateTime)
		{
			// Inverse of FromUnixTime, with sub-second ticks truncated by the integer division:
			// 1970-01-01 08:00:00.9 gives 0.
			return (dateTime.Ticks - BaseTime.Ticks) / TimeSpan.TicksPerSecond - 28800;
		}
	}
}

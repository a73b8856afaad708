/*
 * State handed to the callbacks of HttpUtils.AsyncDoGet: the request the GET was started on, so
 * the completion callback can end it.
 */
using System.Net;

namespace BRADARA.Common.Libs
{
    public class AsyncGetState
    {
        public HttpWebRequest WebRequest { get; set; }
    }
}

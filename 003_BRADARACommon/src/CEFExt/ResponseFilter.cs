/*
 * Implements CEF's response-filter interface as a stub: InitFilter returns false, so CEF declines
 * to install it, and Filter reports zero bytes read and written.
 */
using CefSharp;
using System.IO;

namespace BRADARA.Common.CEFExt
{
    public class ResponseFilter : IResponseFilter
    {
        public FilterStatus Filter(Stream dataIn, out long dataInRead, Stream dataOut, out long dataOutWritten)
        {
            dataInRead = 0;
            dataOutWritten = 0;
            return FilterStatus.Done;
        }

        public bool InitFilter()
        {
            return false;
        }

        public void Dispose()
        {

        }
    }
}

/*
 * Turns a piece of HTML, such as a highlighted suggestion keyword, into plain text: tags and
 * character entities are removed and the rest is trimmed.
 */
using System.Text.RegularExpressions;

namespace BRADARA.Common.Helpers
{
    public static class HTMLHelper
    {
        /// <summary>
        /// "&lt;b&gt;连衣裙&lt;/b&gt;&amp;nbsp;女" gives "连衣裙女".
        /// </summary>
        public static string NoHTML(string html)
        {
            string text = Regex.Replace(html, "<[^>]*>", string.Empty);
            text = Regex.Replace(text, "&(#\\d+|#x[0-9a-fA-F]+|[a-zA-Z]+);", string.Empty);
            return text.Trim();
        }
    }
}

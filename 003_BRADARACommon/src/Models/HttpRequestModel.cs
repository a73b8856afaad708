/*
 * Holds the settings for one HTTP request: base URL, query string, form body, encoding, referer,
 * cookies, user agent, an opaque user-state object and WinForms controls carried with the request.
 * Url and PostString are worked out on every read instead of being stored. Later changes to
 * QueryString or Aes therefore show up in the next read. Setting Aes makes PostString return an
 * encrypted, URL-encoded body, while the public postString field keeps the plain text.
 */
using CefSharp;
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;
using BRADARA.Common.Libs;
using System.Web;

namespace BRADARA.Common.Models
{
    public class HttpRequestModel
    {
        private string url;
        public string postString;
        private string userAgent = null;
        private Encoding encoding;
        private string queryString;
        private string referer;
        private string cookie;
        private CookieContainer inCookieContainer;
        private object userState;
        private bool aes = false;
        Control[] disableControls;
        private Control senderControl;
        private Control loadingImageControl;

        public Encoding Encoding { get => encoding; set => encoding = value; }
        public string Url
        {
            get
            {
                string fullUrl = url;
                if (!string.IsNullOrWhiteSpace(QueryString))
                {
                    fullUrl += (fullUrl.Contains("?") ? "&" : "?") + QueryString;
                }
                return fullUrl;
            }
            set
            {
                url = value;
            }
        }
        public string QueryString
        {
            get { return queryString; }
            set { queryString = value; }
        }
        public string PostString
        {
            get {
                if (Aes)
                {
                    // Encrypts with fixed key and IV literals on every read, then URL-encodes the
                    // ciphertext; the stored postString stays plain text.
                    return HttpUtility.UrlEncode(AES.Encrypt(postString, "AES_KEY_PLACEHOLDER", "AES_IV_PLACEHOLDER"));
                }
                else
                {
                    return postString;
                }                
            }
            set
            {
                postString = value;
            }
        }

        public  string Referer { get => referer; set => referer = value; }
        public string Cookie { get => cookie; set => cookie = value; }
        public CookieContainer InCookieContainer { get => inCookieContainer; set => inCookieContainer = value; }
        public object UserState { get => userState; set => userState = value; }
        public string UserAgent { get{
                // Null and empty both come back as an empty string, so readers never get null.
                if (string.IsNullOrEmpty(userAgent))
                {
                    return "";
                }
                else
                {
                    return userAgent;
                }
                } set {
                userAgent = value;
            } }

        public bool Aes { get => aes; set => aes = value; }
        public Control[] DisableControls { get => disableControls; set => disableControls = value; }
        public Control SenderControl { get => senderControl; set => senderControl = value; }
        public Control LoadingImageControl { get => loadingImageControl; set => loadingImageControl = value; }
    }
}

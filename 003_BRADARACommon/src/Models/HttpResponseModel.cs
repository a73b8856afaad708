/*
 * Carries the outcome of one HTTP request on top of BaseResponseModel: response text, cookies as a
 * container, a string and a collection, a redirect URL and an opaque user-state object. When Aes
 * is set, ResponseString decrypts the stored text on every read, using the same fixed key and IV
 * literals as HttpRequestModel.PostString. The public responseString field always holds the raw
 * text.
 */
using System.Net;
using BRADARA.Common.Libs;

namespace BRADARA.Common.Models
{
    public class HttpResponseModel : BaseResponseModel
    {
        public string responseString;
        private CookieContainer outCookieContainer;
        private string cookie;
        private CookieCollection cookies;
        private string redirectUrl;
        private object userState;
        private bool aes = false;

        public string ResponseString
        {
            get {
                if (Aes)
                {
                    return AES.Decrypt(responseString, "AES_KEY_PLACEHOLDER", "AES_IV_PLACEHOLDER");
                }
                else
                {
                    return responseString;
                }
                }
            set { responseString = value; }
        }
        public CookieContainer OutCookieContainer { get => outCookieContainer; set => outCookieContainer = value; }
        public string Cookie { get => cookie; set => cookie = value; }
        public CookieCollection Cookies { get => cookies; set => cookies = value; }
        public string RedirectUrl { get => redirectUrl; set => redirectUrl = value; }
        public object UserState { get => userState; set => userState = value; }
        public bool Aes { get => aes; set => aes = value; }
    }
}

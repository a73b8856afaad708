/*
 * Reply codes of the web service as BaseResponseModel.Code carries them (text): Ok for a handled
 * request, ServerError for a reply that could not be read.
 */
namespace BRADARA.Common.Libs
{
    public static class AjaxReturnInfo
    {
        public const string Ok = "200";
        public const string ServerError = "500";
    }
}

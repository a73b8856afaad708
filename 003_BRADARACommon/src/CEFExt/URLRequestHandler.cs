namespace BRADARA.Common.CEFExt
{
    #region class URLRequestHandler

    /// <summary>
    /// Url处理委托
    /// </summary>
    public delegate bool URLRequestHandler(object sender, string url);
    #endregion
}

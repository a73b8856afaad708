using BRADARA.Common.Models;

namespace BRADARA.Common.Class
{
    #region delegate AsyncRequestCompletedEventHandler

    /// <summary>
    /// 制定一个委托，用于响应异步完成后返回结果，服务端会刷新UI
    /// </summary>
    /// <param name="sender">调用异步方法对象</param>
    public delegate void AsyncRequestCompletedEventHandler(object sender, AsyncRequestCompletedEventArgs e);

    ///<summary>
    /// 制定一个委托，用于响应异步完成后返回结果，服务端会刷新UI
    ///</summary>
    public delegate void AsyncRequestCompletedEventHandler<ResponseModelType>(object sender, AsyncRequestCompletedEventArgs<ResponseModelType> e) where ResponseModelType : BaseResponseModel, new();
    #endregion
}

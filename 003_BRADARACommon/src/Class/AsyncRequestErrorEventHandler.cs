using BRADARA.Common.Models;

namespace BRADARA.Common.Class
{
    /// <summary>
    /// 制定一个委托，用于响应异步操作碰到错误
    /// </summary>
    /// <param name="sender">调用异步方法对象</param>
    public delegate void AsyncRequestErrorEventHandler<ResponseModelType>(object sender, AsyncRequestErrorEventArgs<ResponseModelType> e) where ResponseModelType : BaseResponseModel, new();
}

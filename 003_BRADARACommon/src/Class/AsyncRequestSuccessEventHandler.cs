using BRADARA.Common.Models;

namespace BRADARA.Common.Class
{
    /// <summary>
    /// 制定一个委托，用于响应异步操作成功后要执行的方法
    /// </summary>
    /// <param name="sender">调用异步方法对象</param>
    /// <param name="e">调用异步方法需传递的参赛，如:BaseResponseModel类型</param>
    public delegate void AsyncRequestSuccessEventHandler<ResponseModelType>(object sender, AsyncRequestSuccessEventArgs<ResponseModelType> e) where ResponseModelType : BaseResponseModel, new();
}

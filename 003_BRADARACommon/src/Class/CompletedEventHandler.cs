using BRADARA.Common.Models;

namespace BRADARA.Common.Class
{
    #region delegate CompletedEventHandler

    /// <summary>
    /// 制定一个任务事件完成通用委托方法
    /// </summary>
    /// <typeparam name="T">泛型类型</typeparam>
    /// <param name="sender">事件发送者</param>
    /// <param name="args">事件参数</param>
    public delegate void CompletedEventHandler<T>(object sender, CompletedEventArgs<T> args) where T : BaseResponseModel, new();
    #endregion
}

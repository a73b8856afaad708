using System;

namespace BRADARA.Common.Libs
{
    #region Delegate AutoCallback

    /// <summary>
    /// 定义自动回调的委托::回调消息
    /// </summary>
    /// <typeparam name="T">消息类型</typeparam>
    /// <param name="t">消息</param>
    public delegate void AutoCallback<T>(T t);
    #endregion
}

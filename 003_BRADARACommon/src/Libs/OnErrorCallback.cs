using System;

using BRADARA.Common.Models;

namespace BRADARA.Common.Libs
{
    #region delegate OnErrorCallback

    /// <summary>
    /// 统一的送发出错误事件委托
    /// </summary>
    /// <param name="err">错误信息</param>
    public delegate BaseResponseModel OnErrorCallback(object sender, Exception err);
    #endregion
}

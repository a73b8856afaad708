using System;

namespace BRADARA.Common.Class
{
    /// <summary>
    /// 定义线程执行完成后，UI的刷新代理定义
    /// </summary>
    public delegate void UIHandler();

    /// <summary>
    /// 定义线程执行完成后，UI的刷新代理定义
    /// </summary>
    public delegate void UIHandler1(object sender, EventArgs e);
}

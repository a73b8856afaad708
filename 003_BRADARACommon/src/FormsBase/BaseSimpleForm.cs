/*
 * The simple window base that the alert, the message box and the white browser derive from: it is
 * BaseSimpleStyle under the name those windows use.
 */
namespace BRADARA.Common.FormsBase
{
    /// <summary>
    /// 简单窗口基类
    /// </summary>
    public class BaseSimpleForm : BaseSimpleStyle
    {
    }
}

/*
 * Contract for one environment check shown as a DSkin state button: DoWorked runs the check,
 * Completed reports its end, AnimationFilshed reports the button's animation finishing.
 */
using System;
using BRADARA.Common.Controls.DSkinExt;

namespace BRADARA.Common
{
    /// <summary>
    /// 环境监测接口(显示层)
    /// </summary>
    public interface ICheckTask
    {
        /// <summary>
        /// 定义系统执行动画完成事件
        /// </summary>
        event EventHandler AnimationFilshed;
        /// <summary>
        /// Performs the check. The base implementation blocks while it works, so callers run it off
        /// the UI thread.
        /// </summary>
        void DoWorked();
        event EventHandler Completed;
        DskinStateButtonExt StateButton { get; set; }
        string Name { get; set; }
        int Point { get; set; }
    }
}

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
    /// 检查任务接口
    /// </summary>
    /// <remarks>
    /// 用于让校验任务的子项显示
    /// </remarks>
    public interface ICheckTask
    {
        /// <summary>
        /// 定义系统执行动画完成事件
        /// 完成动画结束事件
        /// </summary>
        event EventHandler AnimationFilshed;
        /// <summary>
        /// Performs the check. The base implementation blocks while it works, so callers run it off
        /// the UI thread.
        /// 开始校验
        /// </summary>
        void DoWorked();
        /// <summary>
        /// 校验完成事件
        /// </summary>
        event EventHandler Completed;
        DskinStateButtonExt StateButton { get; set; }
        /// <summary>
        /// 校验项目名称
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// 校验权重
        /// </summary>
        /// <remarks>
        /// 比如说修复，可以设置为75分，而提醒可以设置为25分
        /// </remarks>
        int Point { get; set; }
    }
}

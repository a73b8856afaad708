using System;

namespace BRADARA.Common
{
    /// <summary>
    /// 检查任务接口
    /// </summary>
    /// <remarks>
    /// 用于让校验任务的子项显示
    /// </remarks>
    public interface ICheckTask
    {
        /// <summary>
        /// 校验完成事件
        /// </summary>
        event EventHandler Completed;

        /// <summary>
        /// 完成动画结束事件
        /// </summary>
        event EventHandler AnimationFilshed;

        /// <summary>
        /// 开始校验
        /// </summary>
        void DoWorked();

        /// <summary>
        /// 校验权重
        /// </summary>
        /// <remarks>
        /// 比如说修复，可以设置为75分，而提醒可以设置为25分
        /// </remarks>
        int Point { get; set; }

        /// <summary>
        /// 校验项目名称
        /// </summary>
        string Name { get; set; }
    }
}

/*
 * Base environment-check task bound to one state button. The constructor takes the button's name
 * and subscribes to its state changes, raising AnimationFilshed when a change reports Running as
 * its source state. DoWorked switches the button to Running on the UI thread, waits a random time
 * and then raises Completed with the button as sender.
 */
using System;
using System.Threading;
using BRADARA.Common.Controls.DSkinExt;

namespace BRADARA.Common
{
    /// <summary>
    /// 任务基类
    /// </summary>
    public class CheckTask : ICheckTask
    {
        /// <summary>
        /// 定义系统执行动画完成事件
        /// </summary>
        public event EventHandler AnimationFilshed;
        /// <summary>
        /// 封装构造方法
        /// </summary>
        /// <param name="btn"></param>
        public CheckTask(DskinStateButtonExt btn)
        {
            // btn must be non-null, since its Name is read at once.
            Name = btn.Name;
            StateButton = btn;
            //绑定按钮事件
            StateButton.ButtonStateChanged += StateButton_ButtonStateChanged;
        }
        /// <summary>
        /// 添加完成方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateButton_ButtonStateChanged(object sender, ButtonStateEventArgs e)
        {
            var btn = sender as DskinStateButtonExt;
            // Only changes whose source state is Running raise AnimationFilshed, and the sender is
            // passed on as the event's sender.
            if (btn != null && e.SourceState == ButtonStateType.Running)
            {
                if (AnimationFilshed != null)
                {
                    AnimationFilshed(btn, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 添加完成事件
        /// </summary>
        public event EventHandler Completed;
        /// <summary>
        /// 实现检查监控功能(业务逻辑) 这个方法被重写 供外面操作
        /// </summary>
        public virtual void DoWorked()
        {
            //真正的检测操作或是业务逻辑实现
            //重置置 去掉失败 或是成功状态
            if (StateButton != null)
            {
                // Invoke marshals the state change to the button's UI thread and waits for it, so
                // the button shows Running before the delay starts.
                StateButton.Invoke((Action)(() =>
                {
                    StateButton.ButtonStateType = ButtonStateType.Running;
                }));
                Random r = new Random(DateTime.Now.Millisecond);
                // Next's upper bound is exclusive, so the simulated work lasts 500 to 2999 ms.
                Thread.Sleep(r.Next(500, 3000));
            }
            // Completed is raised even without a button, in which case the sender is null.
            if (Completed != null)
                Completed(StateButton, new EventArgs());
        }
        public int Point { get; set; }
        public DskinStateButtonExt StateButton { get; set; }
        public string Name { get; set; }
    }
}

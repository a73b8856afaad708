/*
 * Advances a progress value one step at a time. When the new value equals the Point of a
 * registered check task, it starts that task and refuses further steps until the task raises
 * AnimationFilshed. Child Completed events are passed on as OnChildTaskCompleted. The isContinue
 * flag, locked through one static object shared by all instances, links the two calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRADARA.Common
{
    using BRADARA.Common.Controls.DSkinExt;

    public class ProgressTask
    {
        public event EventHandler OnChildTaskCompleted;
        public event EventHandler OnValueChanged;
        public List<ICheckTask> Tasks;

        static readonly object sync = new object();

        /// <summary>
        /// Gate for GoForward; starts true so the first step runs.
        /// </summary>
        bool isContinue;
        public ProgressTask()
        {
            this.isContinue = true;
            this.Tasks = new List<ICheckTask>();
            this.MaxValue = 10;
        }

        // Methods
        public void AddTask(ICheckTask task)
        {
            task.Completed += new EventHandler(this.task_Completed);
            this.Tasks.Add(task);
        }

        private void task_Completed(object sender, EventArgs e)
        {
            if (this.OnChildTaskCompleted != null)  //触发子任务完成事件。
            {
                this.OnChildTaskCompleted(sender, e); 
            }
        }

        // Properties
        public int Value { get; private set; }

        public int MaxValue { get; set; }

        // Methods
        public void GoForward()
        {
            if (!this.isContinue) return;

            // Value stops at MaxValue, yet OnValueChanged still fires and the task lookup repeats
            // for that same value.
            if (this.Value < this.MaxValue)
            {
                this.Value += 1;
            }

            if (this.OnValueChanged != null)
            {
                this.OnValueChanged(this, new EventArgs());
            }
            // Looks up by the new value: stepping from 2 to 3 starts the task whose Point is 3.
            ICheckTask task = this.GetTask(this.Value);
            if (task != null)
            {
                task.Completed += new EventHandler(delegate(object s, EventArgs arg) {
                    
                    System.Console.WriteLine((s as DskinStateButtonExt).Name);
                });
                task.AnimationFilshed += new EventHandler(delegate(object s, EventArgs arg)
                {
                    lock (sync) { this.isContinue = true; }
                });
                // Cleared before DoWorked, so an AnimationFilshed raised during DoWorked sets it
                // back to true rather than being overwritten.
                lock (sync) { this.isContinue = false;}
                task.DoWorked();
            }

            
        }

        private ICheckTask GetTask(int progress)
        {
            if (this.Tasks != null)
            {
                foreach (ICheckTask task in this.Tasks)
                {
                    if (progress == task.Point)
                    {
                        return task;
                    }
                }
            }
            return null;
        }
    }

}

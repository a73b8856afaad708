/*
 * A base skinned window that records its window state and location so RestoreWindowState can bring
 * it back after minimizing. It also loads the title-bar button images, corner radius and shadow. A
 * click on the minimize button and any resize that does not end minimized both refresh the saved
 * values.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using BRADARA.Common.Libs;

namespace BRADARA.Common.FormsBase
{
    public class BaseDSkinForm : DSkin.Forms.DSkinForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 窗体最小化之前的窗体状态
        /// </summary>
        public FormWindowState OriginalWindowState { 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get; 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set; 
        }

        /// <summary>
        /// 窗体最小化之前的位置
        /// </summary>
        public System.Drawing.Point OriginalLocation { 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            get; 
            [MethodImpl(MethodImplOptions.NoInlining)] 
            set; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseDSkinForm()
        {
            InitializeComponent();
            // Saving on the minimize click records the state while the window is still normal or
            // maximized, before minimizing changes it.
            this.MinBox.MouseClick += new System.EventHandler<DSkin.Forms.SystemButtonMouseClickEventArgs>(this.MinBox_MouseClick);
            this.Resize += new System.EventHandler(this.BaseDSkinForm_Resize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MinBox_MouseClick(object sender, DSkin.Forms.SystemButtonMouseClickEventArgs e)
        {
            this.OriginalWindowState = this.WindowState;
            this.OriginalLocation = this.Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BaseDSkinForm_Resize(object sender, System.EventArgs e)
        {
            // Skipping the Minimized case keeps the saved values from being overwritten with the
            // minimized state, so a maximized window stays recorded as Maximized.
            if (this.WindowState != FormWindowState.Minimized)
            {
                this.OriginalWindowState = this.WindowState;
                this.OriginalLocation = this.Location;
            }
        }

        /// <summary>
        /// 恢复窗体状态
        /// 用于将界面还原（一般用于退出登录时）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RestoreWindowState()
        {
            // Acts only while minimized; a window that is already showing is left as it is.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = this.OriginalWindowState;
                this.Location = this.OriginalLocation;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something creates it, so it is disposed only when
            // present, while base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.CloseBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_hover;
            this.CloseBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_normal;
            this.CloseBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_down;
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.MaxBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_hover;
            this.MaxBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_normal;
            this.MaxBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_down;
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MinBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_hover;
            this.MinBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_normal;
            this.MinBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_down;
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.Name = "FORM_TITLE";
            this.NormalBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_hover;
            this.NormalBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_normal;
            this.NormalBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_down;
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Radius = 3;
            this.ShadowColor = System.Drawing.Color.FromArgb(100, 0, 0, 0);
            this.ShowShadow = true;
            this.Text = "FORM_TITLE";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Base window that gives derived forms a rounded, shadowed skin with image title-bar buttons,
 * shows modal alerts and pulls every open alert to the front whenever it is activated.
 * ShowAlertInfo creates an FrmAlertInfo and blocks on it. BaseSoftForm_Activated later finds such
 * alerts through Application.OpenForms, so the two methods share no field, only the application's
 * open-forms list.
 */
using DSkin.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRADARA.Common.FormsAlert;

namespace BRADARA.Common.FormsBase
{
    /// <summary>
    /// 系统基础窗口
    /// </summary>
    public class BaseSoftForm : BaseDSkinForm
    {
        private IContainer components = null;

        public BaseSoftForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 系统窗口被激活时，将消息窗体抢到前端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseSoftForm_Activated(object sender, EventArgs e)
        {
            // Every FrmAlertInfo in the application is moved, not only ones this window opened.
            // For example, Left 100, Width 800 and an alert 300 wide give x = 100 + 400 - 150 =
            // 350, using integer division.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is FrmAlertInfo)
                {
                    frm.Location = new Point(this.Left + this.Width / 2 - frm.Width / 2, this.Top + this.Height / 2 - frm.Height / 2);
                    frm.BringToFront();
                    frm.Activate();
                }
            }
        }


        /// <summary>
        /// 系统弹窗提醒
        /// </summary>
        /// <param name="msg">文本内容</param>
        /// <param name="messageLevel">级别</param>
        /// <param name="buttonText">按钮文字</param>
        /// <param name="buttonClickHandler">按钮点击事件</param>
        public void ShowAlertInfo(string msg, MessageLevel messageLevel, string buttonText, EventHandler buttonClickHandler = null, FormClosingEventHandler formClosingEventHandler = null)
        {
            // Both handlers are optional and are passed to the alert unchanged.
            FrmAlertInfo frm = new FrmAlertInfo(msg, messageLevel, buttonText, buttonClickHandler, formClosingEventHandler);
            frm.Icon = this.Icon;
            frm.ShowIcon = true;
            frm.ShowInTaskbar = true;
            // ShowDialog blocks here until the alert closes.
            frm.ShowDialog();
            frm.Dispose();
        }

        #region Method
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseSoftForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionColor = System.Drawing.Color.White;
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
            this.Name = "BaseSoftForm";
            this.NormalBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_hover;
            this.NormalBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_normal;
            this.NormalBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_down;
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Radius = 3;
            this.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ShowShadow = true;
            this.Text = "BaseSoftForm";
            this.Activated += new System.EventHandler(this.BaseSoftForm_Activated);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

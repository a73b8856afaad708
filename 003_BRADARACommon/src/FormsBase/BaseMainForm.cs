/*
 * Gives a skinned main form that opens modal alert dialogs owned by itself, and can move every
 * open alert to its own centre and bring it to the front; the open alerts are found by scanning
 * Application.OpenForms.
 */
using System;
using System.Windows.Forms;
using BRADARA.Common.FormsAlert;
using BRADARA.Common.Properties;
using System.Drawing;

namespace BRADARA.Common.FormsBase
{
    public class BaseMainForm : BaseDSkinForm
    {
        System.ComponentModel.IContainer components;

        public BaseMainForm()
        {
            InitializeComponent();
            this.Activated += new EventHandler(this.BaseMainForm_Activated);
        }

        void BaseMainForm_Activated(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                // Centring uses own left plus half own width minus half the alert's width: with
                // Left 100, Width 800 and an alert 300 wide, x = 100 + 400 - 150 = 350, and y is
                // worked out the same way.
                if (f is FrmAlertInfo)
                {
                    //设置消息对话框显示的位置
                    f.Location = new Point(this.Left + this.Width / 2 - f.Width / 2, this.Top + this.Height / 2 - f.Height / 2);
                    //重新激活显示消息对话框,让消息对话框频闪
                    f.BringToFront();
                    f.Activate();
                }
            }
        }

        public void ShowAlertInfo(string msg, MessageLevel messageLevel, string buttonText,
            EventHandler buttonClickHandler = null, FormClosingEventHandler formClosingEventHandler = null)
        {
            FrmAlertInfo frmAlertInfo = new FrmAlertInfo(msg, messageLevel, buttonText, buttonClickHandler, formClosingEventHandler);
            frmAlertInfo.ShowIcon = true;
            frmAlertInfo.ShowInTaskbar = true;
            //设置主窗体为消息对话框"父窗体"
            frmAlertInfo.Owner = this;
            // ShowDialog blocks the caller until the alert closes, so code after ShowAlertInfo
            // runs only afterwards.
            frmAlertInfo.ShowDialog(this);
            frmAlertInfo.Dispose();
        }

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
            // BaseMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.CloseBox.HoverImage = Resources.sysbtn_close_hover;
            this.CloseBox.NormalImage = Resources.sysbtn_close_normal;
            this.CloseBox.PressImage = Resources.sysbtn_close_down;
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.MaxBox.HoverImage = Resources.sysbtn_max_hover;
            this.MaxBox.NormalImage = Resources.sysbtn_max_normal;
            this.MaxBox.PressImage = Resources.sysbtn_max_down;
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MinBox.HoverImage = Resources.sysbtn_min_hover;
            this.MinBox.NormalImage = Resources.sysbtn_min_normal;
            this.MinBox.PressImage = Resources.sysbtn_min_down;
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.Name = "Form1";
            this.NormalBox.HoverImage = Resources.sysbtn_restore_hover;
            this.NormalBox.NormalImage = Resources.sysbtn_restore_normal;
            this.NormalBox.PressImage = Resources.sysbtn_restore_down;
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Radius = 3;
            this.ShadowColor =  Color.FromArgb(100,0, 0, 0);
            this.ShowShadow = true;
            this.Text = "Form1";
            this.ResumeLayout(false);

        }
    }
}

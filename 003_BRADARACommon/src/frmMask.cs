/*
 * Dimming overlay form: a black background at alpha 25, no caption buttons, no taskbar entry and a
 * No cursor, plus a hidden progress indicator. It closes itself when ChildForm closes, by
 * subscribing to that form's FormClosed event in OnLoad.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DSkin;
using System.Drawing.Drawing2D;
using DSkin.Forms;
using DSkin.Controls;

namespace BRADARA.Common
{
    /// <summary>
    /// 遮罩层窗体
    /// 例如用法：frmMask mask = new frmMask();    
    /// mask.ChildForm = this;子窗体关闭时遮罩层随之关闭
    /// </summary>
    public class frmMask : DSkinForm
    {
        private System.ComponentModel.IContainer components = null;
        internal DSkinProgressIndicator ShowLoading;

        public frmMask()
        {
            InitializeComponent();
            // With a manual start position, the caller must set Location and Size so the mask
            // covers the area to be dimmed.
            this.StartPosition = FormStartPosition.Manual;
        }

        private DSkinForm childForm;
        /// <summary>
        /// 要模态显示的子窗体
        /// </summary>
        public DSkinForm ChildForm
        {
            get { return childForm; }
            set { childForm = value; }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // ChildForm must be assigned before the mask is shown; a value set after load is never
            // subscribed, so the mask would not close with it.
            if (ChildForm != null)
            {              
                ChildForm.FormClosed += new FormClosedEventHandler(ChildForm_FormClosed);
            }
        }
        private void ChildForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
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
            this.ShowLoading = new DSkinProgressIndicator();
            this.SuspendLayout();
            // 
            // ShowLoading
            // 
            this.ShowLoading.Anchor = AnchorStyles.Top;
            this.ShowLoading.AutoStart = true;
            this.ShowLoading.CircleColor = Color.Gray;
            this.ShowLoading.CircleSize = 0.9F;
            this.ShowLoading.Location = new Point(105, 67);
            this.ShowLoading.Margin = new Padding(0);
            this.ShowLoading.Name = "ShowLoading";
            this.ShowLoading.Percentage = 0F;
            this.ShowLoading.Size = new Size(75, 75);
            this.ShowLoading.TabIndex = 19;
            this.ShowLoading.Visible = false;
            // 
            // frmMask
            // 
            this.AnimationType = (AnimationTypes)5;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(25, 0, 0, 0);
            this.ClientSize = new Size(284, 262);
            this.Controls.Add(this.ShowLoading);
            this.Cursor = Cursors.No;
            this.DragChangeBackImage = false;
            this.EnableAnimation = false;
            this.Name = "frmMask";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowSystemButtons = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "";
            this.ResumeLayout(false);
        }
    }
}

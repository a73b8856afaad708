/*
 * Builds the fixed-size variant of the skinned child window. It has the same blue caption styling,
 * but CanResize, MaximizeBox, DoubleClickMaximized and DragChangeBackImage are all switched off.
 * Construction calls RuntimeInitializer.Initialize before the designer layout. ShowAlertInfo
 * opens a modal FrmAlertInfo owned by this window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRADARA.Common.FormsAlert;
using System.Drawing;
using System.Runtime.CompilerServices;
using q3uifC6dT931xg0UY6;

namespace BRADARA.Common.FormsBase
{
    public class BaseChildForm : BaseDSkinForm
    {
        private IContainer components = null;
        /// <summary>
        /// 构造方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseChildForm()
        {
            RuntimeSupport.RuntimeInitializer.Initialize();
            InitializeComponent();
        }

        /// <summary>
        /// 显示带按钮的信息提示框
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="messageLevel">提示级别</param>
        /// <param name="buttonText">按钮文字</param>
        /// <param name="buttonClickHandler"></param>
        /// <param name="formClosingEventHandler"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowAlertInfo(string msg, MessageLevel messageLevel, string buttonText, EventHandler buttonClickHandler = null, FormClosingEventHandler formClosingEventHandler = null)
        {
            // Both handlers default to null, so a caller may pass only the text, level and button
            // text.
            FrmAlertInfo frmAlertInfo = new FrmAlertInfo(msg, messageLevel, buttonText, buttonClickHandler, formClosingEventHandler);
            frmAlertInfo.ShowIcon = true;
            frmAlertInfo.ShowInTaskbar = true;
            frmAlertInfo.Owner = this;
            // Blocks until the alert closes, and this window takes no input meanwhile.
            frmAlertInfo.ShowDialog(this);
            frmAlertInfo.Dispose();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is never set by InitializeComponent, so this branch does not run with the
            // current layout.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always reached, so the base window releases its own resources even when disposing is
            // false.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseChildForm));
            this.SuspendLayout();
            // 
            // BaseChildForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.CaptionBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(154)))), ((int)(((byte)(249)))))};
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(678), 10F);
            this.CaptionShowMode = DSkin.TextShowModes.Center;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1732))));
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1802))));
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1874))));
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.IconRectangle = new System.Drawing.Rectangle(5, 5, 18, 18);
            this.MaxBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1944))));
            this.MaxBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2010))));
            this.MaxBox.PressImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2078))));
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MaximizeBox = false;
            this.MinBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2144))));
            this.MinBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2210))));
            this.MinBox.PressImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2278))));
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.Name = q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2344);
            this.NormalBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2374))));
            this.NormalBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2446))));
            this.NormalBox.PressImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2520))));
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Text = q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(2344);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

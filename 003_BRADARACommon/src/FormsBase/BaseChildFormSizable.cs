/*
 * Builds a skinned window with a centered white caption on a blue bar and its own close, maximize,
 * minimize and restore images, and lets any derived window raise a modal alert over itself.
 * Construction calls RuntimeInitializer.Initialize first and then applies the designer layout.
 * CanResize is never set here, so resizing follows the BaseDSkinForm default.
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
    public class BaseChildFormSizable : BaseDSkinForm
    {
        private IContainer components = null;
        /// <summary>
        /// 构造方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseChildFormSizable()
        {
            // Runs before InitializeComponent, as in every constructor of this library.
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
            FrmAlertInfo frmAlertInfo = new FrmAlertInfo(msg, messageLevel, buttonText, buttonClickHandler, formClosingEventHandler);
            frmAlertInfo.ShowIcon = true;
            frmAlertInfo.ShowInTaskbar = true;
            // Owner and the argument to ShowDialog both point at this window. The alert therefore
            // stays above it and blocks input to it until the alert closes.
            frmAlertInfo.Owner = this;
            // The call returns only after the alert is closed, so code after ShowAlertInfo runs
            // once the user has answered.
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
            // InitializeComponent never assigns components, so with this layout the branch is
            // skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on both paths, so the base window releases its own resources even
            // when disposing is false.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseChildFormSizable));
            this.SuspendLayout();
            // 
            // BaseChildFormSizable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CaptionBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(154)))), ((int)(((byte)(249)))))};
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(678), 10F);
            this.CaptionShowMode = DSkin.TextShowModes.Center;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(690))));
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(774))));
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(860))));
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.DrawIcon = false;
            this.IconRectangle = new System.Drawing.Rectangle(5, 5, 18, 18);
            this.MaxBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(944))));
            this.MaxBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1024))));
            this.MaxBox.PressImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1106))));
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MinBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1186))));
            this.MinBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1266))));
            this.MinBox.PressImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1348))));
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.Name = q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1428);
            this.NormalBox.HoverImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1472))));
            this.NormalBox.NormalImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1558))));
            this.NormalBox.PressImage = ((System.Drawing.Image)(resources.GetObject(q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1646))));
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Text = q3uifC6dT931xg0UY6.KYJngMCOCJNSf8T7gH.Ushn1vyok(1428);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

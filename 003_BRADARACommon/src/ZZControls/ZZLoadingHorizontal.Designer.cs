using DSkin.Controls;

namespace BRADARA.Common.ZZControls
{
    partial class ZZLoadingHorizontal
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLabelText = new DSkin.Controls.DSkinLabel();
            this.picLoading = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            // 
            // lblLabelText
            // 
            this.lblLabelText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLabelText.AutoSize = false;
            this.lblLabelText.Font = new System.Drawing.Font("微软雅黑 Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLabelText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLabelText.Location = new System.Drawing.Point(5, 39);
            this.lblLabelText.Name = "lblLabelText";
            this.lblLabelText.Size = new System.Drawing.Size(203, 20);
            this.lblLabelText.TabIndex = 23;
            this.lblLabelText.Text = "载入中，请稍等 ...";
            this.lblLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.Image = global::BRADARA.Common.Properties.Resources.gif_loading_103;
            this.picLoading.Images = new System.Drawing.Image[] {
        global::BRADARA.Common.Properties.Resources.gif_loading_103};
            this.picLoading.Interval = 40;
            this.picLoading.Location = new System.Drawing.Point(25, 9);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(160, 24);
            this.picLoading.TabIndex = 22;
            // 
            // LoadingPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.lblLabelText);
            this.Controls.Add(this.picLoading);
            this.Name = "LoadingPanelControl";
            this.Size = new System.Drawing.Size(211, 67);
            this.ResumeLayout(false);
        }

        #endregion

        public DSkinLabel lblLabelText;
        public DSkinPictureBox picLoading;
    }
}

#pragma warning disable 1591

namespace BRADARA.Common.FormsAlert
{
    partial class FrmZZMessageBox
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZZMessageBox));
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.picMsgIcon = new DSkin.Controls.DSkinPictureBox();
            this.lblMsg = new DSkin.Controls.DSkinLabel();
            this.pnlBottom = new DSkin.Controls.DSkinPanel();
            this.btnFirst = new DSkin.Controls.DSkinButton();
            this.btnSecond = new DSkin.Controls.DSkinButton();
            this.btnThird = new DSkin.Controls.DSkinButton();
            this.dSkinPanel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinPanel1.BackColor = System.Drawing.Color.White;
            this.dSkinPanel1.Controls.Add(this.picMsgIcon);
            this.dSkinPanel1.Controls.Add(this.lblMsg);
            this.dSkinPanel1.Controls.Add(this.pnlBottom);
            this.dSkinPanel1.Location = new System.Drawing.Point(1, 31);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(375, 144);
            this.dSkinPanel1.TabIndex = 0;
            // 
            // picMsgIcon
            // 
            this.picMsgIcon.Image = ((System.Drawing.Image)(resources.GetObject("picMsgIcon.Image")));
            this.picMsgIcon.Images = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("picMsgIcon.Images")))};
            this.picMsgIcon.Interval = 40;
            this.picMsgIcon.Location = new System.Drawing.Point(22, 29);
            this.picMsgIcon.Name = "picMsgIcon";
            this.picMsgIcon.Size = new System.Drawing.Size(50, 50);
            this.picMsgIcon.TabIndex = 4;
            this.picMsgIcon.TabStop = false;
            this.picMsgIcon.Text = "dSkinPictureBox1";
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.AutoSize = false;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMsg.Location = new System.Drawing.Point(83, 7);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(283, 95);
            this.lblMsg.TabIndex = 3;
            this.lblMsg.TabStop = false;
            this.lblMsg.Text = "dSkinLabel1";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.TextInnerPadding = new System.Windows.Forms.Padding(0, 0, -15, 0);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Borders.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(235)))), ((int)(((byte)(246)))));
            this.pnlBottom.Controls.Add(this.btnFirst);
            this.pnlBottom.Controls.Add(this.btnSecond);
            this.pnlBottom.Controls.Add(this.btnThird);
            this.pnlBottom.Location = new System.Drawing.Point(0, 108);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.RightBottom = ((System.Drawing.Image)(resources.GetObject("pnlBottom.RightBottom")));
            this.pnlBottom.Size = new System.Drawing.Size(375, 36);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnFirst
            // 
            this.btnFirst.AdaptImage = true;
            this.btnFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirst.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(160)))), ((int)(((byte)(244)))));
            this.btnFirst.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(160)))), ((int)(((byte)(244)))));
            this.btnFirst.ButtonBorderWidth = 1;
            this.btnFirst.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFirst.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFirst.ForeColor = System.Drawing.Color.White;
            this.btnFirst.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.btnFirst.HoverImage = null;
            this.btnFirst.IsPureColor = true;
            this.btnFirst.Location = new System.Drawing.Point(108, 4);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.NormalImage = null;
            this.btnFirst.PressColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(152)))), ((int)(((byte)(232)))));
            this.btnFirst.PressedImage = null;
            this.btnFirst.Radius = 3;
            this.btnFirst.ShowButtonBorder = true;
            this.btnFirst.Size = new System.Drawing.Size(80, 28);
            this.btnFirst.TabIndex = 6;
            this.btnFirst.Text = "确定";
            this.btnFirst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFirst.TextPadding = 0;
            this.btnFirst.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnSecond
            // 
            this.btnSecond.AdaptImage = true;
            this.btnSecond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSecond.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(160)))), ((int)(((byte)(244)))));
            this.btnSecond.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(160)))), ((int)(((byte)(244)))));
            this.btnSecond.ButtonBorderWidth = 1;
            this.btnSecond.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSecond.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSecond.ForeColor = System.Drawing.Color.White;
            this.btnSecond.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.btnSecond.HoverImage = null;
            this.btnSecond.IsPureColor = true;
            this.btnSecond.Location = new System.Drawing.Point(194, 4);
            this.btnSecond.Name = "btnSecond";
            this.btnSecond.NormalImage = null;
            this.btnSecond.PressColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(152)))), ((int)(((byte)(232)))));
            this.btnSecond.PressedImage = null;
            this.btnSecond.Radius = 3;
            this.btnSecond.ShowButtonBorder = true;
            this.btnSecond.Size = new System.Drawing.Size(80, 28);
            this.btnSecond.TabIndex = 6;
            this.btnSecond.Text = "确定";
            this.btnSecond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSecond.TextPadding = 0;
            this.btnSecond.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSecond.Click += new System.EventHandler(this.btnSecond_Click);
            // 
            // btnThird
            // 
            this.btnThird.AdaptImage = true;
            this.btnThird.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThird.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(160)))), ((int)(((byte)(244)))));
            this.btnThird.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(86)))), ((int)(((byte)(160)))), ((int)(((byte)(244)))));
            this.btnThird.ButtonBorderWidth = 1;
            this.btnThird.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnThird.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnThird.ForeColor = System.Drawing.Color.White;
            this.btnThird.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(167)))), ((int)(((byte)(255)))));
            this.btnThird.HoverImage = null;
            this.btnThird.IsPureColor = true;
            this.btnThird.Location = new System.Drawing.Point(280, 4);
            this.btnThird.Name = "btnThird";
            this.btnThird.NormalImage = null;
            this.btnThird.PressColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(152)))), ((int)(((byte)(232)))));
            this.btnThird.PressedImage = null;
            this.btnThird.Radius = 3;
            this.btnThird.ShowButtonBorder = true;
            this.btnThird.Size = new System.Drawing.Size(80, 28);
            this.btnThird.TabIndex = 6;
            this.btnThird.Text = "确定";
            this.btnThird.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnThird.TextPadding = 0;
            this.btnThird.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnThird.Click += new System.EventHandler(this.btnThird_Click);
            // 
            // FrmZZMessageBox
            // 
            this.AnimationType = DSkin.Forms.AnimationTypes.FadeIn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(154)))), ((int)(((byte)(249)))));
            this.CanResize = false;
            this.CaptionBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(154)))), ((int)(((byte)(249)))))};
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
            this.CaptionOffset = new System.Drawing.Point(5, 1);
            this.CaptionShowMode = DSkin.TextShowModes.Left;
            this.ClientSize = new System.Drawing.Size(377, 177);
            this.CloseBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.CloseBox.HoverImage")));
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.CloseBox.NormalImage")));
            this.CloseBox.PressImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.CloseBox.PressImage")));
            this.CloseBox.Size = new System.Drawing.Size(35, 30);
            this.Controls.Add(this.dSkinPanel1);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.DrawIcon = false;
            this.EnableAnimation = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaxBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.MaxBox.HoverImage")));
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.MaxBox.NormalImage")));
            this.MaxBox.PressImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.MaxBox.PressImage")));
            this.MaxBox.Size = new System.Drawing.Size(35, 30);
            this.MaximizeBox = false;
            this.MinBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.MinBox.HoverImage")));
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.MinBox.NormalImage")));
            this.MinBox.PressImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.MinBox.PressImage")));
            this.MinBox.Size = new System.Drawing.Size(35, 30);
            this.MinimizeBox = false;
            this.Name = "FrmZZMessageBox";
            this.NormalBox.HoverImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.NormalBox.HoverImage")));
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.NormalImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.NormalBox.NormalImage")));
            this.NormalBox.PressImage = ((System.Drawing.Image)(resources.GetObject("FrmZZMessageBox.NormalBox.PressImage")));
            this.NormalBox.Size = new System.Drawing.Size(35, 30);
            this.Radius = 3;
            this.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ShadowWidth = 3;
            this.ShowShadow = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提示";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmZZMessageBox_FormClosing);
            this.Load += new System.EventHandler(this.FrmZZMessageBox_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmZZMessageBox_KeyDown);
            this.dSkinPanel1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinPanel pnlBottom;
        private DSkin.Controls.DSkinButton btnThird;
        private DSkin.Controls.DSkinLabel lblMsg;
        private DSkin.Controls.DSkinButton btnFirst;
        private DSkin.Controls.DSkinButton btnSecond;
        private DSkin.Controls.DSkinPictureBox picMsgIcon;
    }
}

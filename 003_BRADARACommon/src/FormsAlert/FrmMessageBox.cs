/*
 * Shows a prompt whose text, caption, button set and icon are stored by the constructor and
 * applied only when the Load event fires. Load hides all three buttons. SetButtons then labels and
 * reveals the ones the chosen MessageBoxButtons needs, filling from the right so btnThird is
 * always shown, and makes one of them the Enter target. Each button's Click handler turns its
 * position plus the stored button set into a DialogResult and closes the form. Escape sets Cancel
 * through two key handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRADARA.Common;
using BRADARA.Common.Controls.DSkinExt;
using BRADARA.Common.FormsBase;

namespace BRADARA.Common.FormsAlert
{
    /// <summary>
    /// FrmMessageBox(消息窗体)
    /// </summary>
    internal class FrmMessageBox : BaseSimpleForm
    {
        #region 声明变量

        string _Caption;
        string _Message;
        /// <summary>
        /// Read by SetButtons and by all three Click handlers, so the labels shown and the results
        /// returned both follow this one value.
        /// </summary>
        MessageBoxButtons _MessageBoxButtons;
        /// <summary>
        /// Starts as Information, but the constructor always overwrites it with the caller's
        /// picture.
        /// </summary>
        MessageBoxPicture _MessageBoxPicture = MessageBoxPicture.Information;

        #endregion

        #region 内部属性

        /// <summary>
        /// 标题栏标题
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
        }
        /// <summary>
        /// 消息文本
        /// </summary>
        public string Message
        {
            get { return _Message; }
        }
        /// <summary>
        /// 按钮样式
        /// </summary>
        public MessageBoxButtons MessageBoxButtons
        {
            get { return _MessageBoxButtons; }
        }
        /// <summary>
        /// 图片样式
        /// </summary>
        public MessageBoxPicture MessageBoxPicture
        {
            get { return _MessageBoxPicture; }
        }

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="text">消息字符串</param>
        /// <param name="caption">标题栏标题</param>
        /// <param name="buttons">按钮样式</param>
        public FrmMessageBox(string text, string caption, MessageBoxButtons buttons,MessageBoxPicture picture)
        {
            // Builds the controls first; the assignments below only store values, and
            // FrmMessageBox_Load later pushes them into those controls.
            InitializeComponent();

            _Message = text;
            _Caption = caption;
            _MessageBoxButtons = buttons;
            _MessageBoxPicture = picture;
        }

        #region 内部方法

        /// <summary>
        /// 设置按钮样式
        /// </summary>
        /// <param name="button">MessageBoxButtons按钮样式</param>
        void SetButtons(MessageBoxButtons button)
        {
            //设置可见状态都为否
            btnFirst.Visible = false;
            // All three start hidden so only the buttons the switch reveals appear; a value with
            // no case leaves no button visible, and the form can then only be closed with Escape
            // or the close box.
            btnSecond.Visible = false;
            btnThird.Visible = false;
            //根据参数设置按钮样式
            switch (button)
            {
                // The single button goes in the rightmost slot, btnThird, whose Click maps OK to
                // DialogResult.OK.
                case MessageBoxButtons.OK:
                    {
                        SetText(btnThird, "确定", true);
                    } break;

                // Two-button sets fill the right two slots: the first choice sits in btnSecond and
                // takes focus and Enter, and the cancel or negative choice sits in btnThird.
                case MessageBoxButtons.OKCancel:
                    {
                        SetText(btnThird, "取消");
                        SetText(btnSecond, "确定", true);

                    } break;

                case MessageBoxButtons.RetryCancel:
                    {
                        SetText(btnThird, "取消");
                        SetText(btnSecond, "重试", true);

                    } break;

                case MessageBoxButtons.YesNo:
                    {
                        SetText(btnThird, "否");
                        SetText(btnSecond, "是", true);

                    } break;

                // Three-button sets use every slot; btnFirst holds Yes and the default, matching
                // the Yes result btnFirst_Click returns for YesNoCancel.
                case MessageBoxButtons.YesNoCancel:
                    {
                        SetText(btnSecond, "否");
                        SetText(btnThird, "取消");
                        SetText(btnFirst, "是", true);

                    } break;

                // The default here is the middle Retry button, so Enter in this set gives
                // DialogResult.Retry through btnSecond_Click.
                case MessageBoxButtons.AbortRetryIgnore:
                    {
                        SetText(btnSecond, "重试", true);
                        SetText(btnFirst, "中断");
                        SetText(btnThird, "忽略");

                    } break;


            }
        }

        /// <summary>
        /// 设置按钮文本以及默认焦点
        /// </summary>
        /// <param name="button">按钮控件</param>
        /// <param name="text">文本</param>
        /// <param name="isFocus">是否设置焦点</param>
        void SetText(DSkinCustomButtonExt button, string text, bool isFocus = false)
        {
            //设置按钮文本
            button.Text = text;

            //设置默认焦点按钮
            if (isFocus)
            {
                // Setting AcceptButton makes Enter click this button; each case in SetButtons
                // passes isFocus for exactly one button. The form is not shown yet, so the button
                // becomes the active control, which takes the focus when the form shows.
                this.ActiveControl = button;
                this.AcceptButton = button;
            }

            //按钮设为可见
            button.Visible = true;
        }

        /// <summary>
        /// 设置图片样式
        /// </summary>
        /// <param name="icon">MessageBoxIcon图片样式</param>
        public void SetPictures(MessageBoxPicture icon)
        {
            // The index follows the order of picMsgIcon.Images set in InitializeComponent:
            // information, OK, question, warning, error. Reordering that array changes which icon
            // each value shows.
            switch (icon)
            {
                case MessageBoxPicture.Information:
                    picMsgIcon.Image = picMsgIcon.Images[0];
                    break;
                case MessageBoxPicture.OK:
                    picMsgIcon.Image = picMsgIcon.Images[1];
                    break;
                case MessageBoxPicture.Question:
                    picMsgIcon.Image = picMsgIcon.Images[2];
                    break;
                case MessageBoxPicture.Warning:
                    picMsgIcon.Image = picMsgIcon.Images[3];
                    break;
                case MessageBoxPicture.Error:
                    picMsgIcon.Image = picMsgIcon.Images[4];
                    break;
                // A value with no case keeps the information image assigned in
                // InitializeComponent.
                default:
                    break;
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmMessageBox_Load(object sender, EventArgs e)
        {
            //默认对话框结果为空
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            //设置标题文本
            this.Text = this.Caption;
            //设置消息内容
            this.lblMsg.Text = this.Message;
            //设置按钮样式
            this.SetButtons(this.MessageBoxButtons);
            //设置图片样式
            this.SetPictures(this.MessageBoxPicture);

            // Repaints at once so the caption, message, buttons and icon changed above are drawn
            // together.
            this.Refresh();
        }

        private void FrmMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void FrmMessageBox_BackColorChanged(object sender, EventArgs e)
        {

        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // btnFirst is only visible for AbortRetryIgnore and YesNoCancel, so only those two map
            // to a result. For any other set DialogResult stays None, and a modal form closed with
            // None reports Cancel.
            switch (this._MessageBoxButtons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    break;
                default:
                    break;
            }

            this.Close();
        }

        private void btnSecond_Click(object sender, EventArgs e)
        {
            // The middle slot carries the first choice in two-button sets and the second choice in
            // three-button sets, mirroring SetButtons; the OK set never shows this button.
            switch (this._MessageBoxButtons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                    break;
                case MessageBoxButtons.YesNo:
                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    break;
                default:
                    break;
            }

            this.Close();
        }

        private void btnThird_Click(object sender, EventArgs e)
        {
            // The rightmost slot is visible in every set, so every case, including OK alone, maps
            // to a result here: the last choice of three, or the cancel or negative choice of two.
            switch (this._MessageBoxButtons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    break;
                case MessageBoxButtons.YesNo:
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                    break;
                case MessageBoxButtons.OK:
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    break;
                default:
                    break;
            }

            this.Close();
        }

        private void FrmMessageBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //按下Esc键关闭
            if (e.KeyCode == Keys.Escape)
            {
                //默认对话框结果为取消
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                // Assigning any result other than None already ends a modal display; Close also
                // covers a form shown without ShowDialog.
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview, set true in InitializeComponent, lets this form-level KeyUp fire even while
        /// a button holds focus.
        /// </summary>
        private void FrmMessageBox_KeyUp(object sender, KeyEventArgs e)
        {
            //按下Esc键关闭
            if (e.KeyCode == Keys.Escape)
            {
                //默认对话框结果为取消
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }



        #endregion

        /// <summary>
        /// 释放掉窗体
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and the branch is
            // skipped; base.Dispose still releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinPanel pnlBottom;
        private DSkin.Controls.DSkinPictureBox picMsgIcon;
        private DSkin.Controls.DSkinLabel lblMsg;
        /// <summary>
        /// The buttons sit in pnlBottom at x 120, 204 and 288, each 72 wide, which leaves a
        /// 12-pixel gap (120 + 72 = 192, then 204 − 192 = 12). SetButtons refers to them by name,
        /// so moving one changes the layout but not which result it returns.
        /// </summary>
        private BRADARA.Common.Controls.DSkinExt.DSkinCustomButtonExt btnFirst;
        private BRADARA.Common.Controls.DSkinExt.DSkinCustomButtonExt btnThird;
        private BRADARA.Common.Controls.DSkinExt.DSkinCustomButtonExt btnSecond;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessageBox));
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.lblMsg = new DSkin.Controls.DSkinLabel();
            this.picMsgIcon = new DSkin.Controls.DSkinPictureBox();
            this.pnlBottom = new DSkin.Controls.DSkinPanel();
            this.btnThird = new BRADARA.Common.Controls.DSkinExt.DSkinCustomButtonExt();
            this.btnSecond = new BRADARA.Common.Controls.DSkinExt.DSkinCustomButtonExt();
            this.btnFirst = new BRADARA.Common.Controls.DSkinExt.DSkinCustomButtonExt();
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
            this.dSkinPanel1.Controls.Add(this.lblMsg);
            this.dSkinPanel1.Controls.Add(this.picMsgIcon);
            this.dSkinPanel1.Controls.Add(this.pnlBottom);
            this.dSkinPanel1.Location = new System.Drawing.Point(1, 30);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(375, 144);
            this.dSkinPanel1.TabIndex = 0;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = false;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblMsg.Location = new System.Drawing.Point(88, 20);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(275, 85);
            this.lblMsg.TabIndex = 3;
            this.lblMsg.TabStop = false;
            this.lblMsg.Text = "文本算是么";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picMsgIcon
            // 
            this.picMsgIcon.Image = global::BRADARA.Common.Properties.Resources.sysmessagebox_inforFile;
            this.picMsgIcon.Images = new System.Drawing.Image[] {
        global::BRADARA.Common.Properties.Resources.sysmessagebox_inforFile,
        global::BRADARA.Common.Properties.Resources.sysmessagebox_okFile,
        global::BRADARA.Common.Properties.Resources.sysmessagebox_questionFile,
        global::BRADARA.Common.Properties.Resources.sysmessagebox_warningFile,
        global::BRADARA.Common.Properties.Resources.sysmessagebox_errorFile};
            this.picMsgIcon.Interval = 40;
            this.picMsgIcon.Location = new System.Drawing.Point(28, 37);
            this.picMsgIcon.Name = "picMsgIcon";
            this.picMsgIcon.Size = new System.Drawing.Size(50, 50);
            this.picMsgIcon.TabIndex = 2;
            this.picMsgIcon.TabStop = false;
            this.picMsgIcon.Text = "picMsgIcon";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.Controls.Add(this.btnThird);
            this.pnlBottom.Controls.Add(this.btnSecond);
            this.pnlBottom.Controls.Add(this.btnFirst);
            this.pnlBottom.Location = new System.Drawing.Point(0, 108);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.RightBottom = ((System.Drawing.Image)(resources.GetObject("pnlBottom.RightBottom")));
            this.pnlBottom.Size = new System.Drawing.Size(375, 36);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnThird
            // 
            this.btnThird.BackgroundDisabled = null;
            this.btnThird.BackgroundHover = global::BRADARA.Common.Properties.Resources.button_white_2_h;
            this.btnThird.BackgroundImage = global::BRADARA.Common.Properties.Resources.button_white_2_n;
            this.btnThird.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnThird.BackgroundNormal = global::BRADARA.Common.Properties.Resources.button_white_2_n;
            this.btnThird.BackgroundPressed = global::BRADARA.Common.Properties.Resources.button_white_2_p;
            this.btnThird.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnThird.Disabled = false;
            this.btnThird.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnThird.DuiBackgroundRender.Radius = 10;
            this.btnThird.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnThird.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnThird.ForegroundHover = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnThird.ForegroundNormal = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnThird.ForegroundPressed = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnThird.HoverColor = System.Drawing.Color.Empty;
            this.btnThird.IsDefault = false;
            this.btnThird.Location = new System.Drawing.Point(288, 0);
            this.btnThird.Margin = new System.Windows.Forms.Padding(0);
            this.btnThird.Name = "btnThird";
            this.btnThird.NormalColor = System.Drawing.Color.Empty;
            this.btnThird.PressedColor = System.Drawing.Color.Empty;
            this.btnThird.Size = new System.Drawing.Size(72, 26);
            this.btnThird.SudokuDrawBackImage = true;
            this.btnThird.TabIndex = 11;
            this.btnThird.Text = "确定";
            this.btnThird.TextInnerPadding = new System.Drawing.SizeF(0F, 1F);
            this.btnThird.Click += new System.EventHandler(this.btnThird_Click);
            // 
            // btnSecond
            // 
            this.btnSecond.BackgroundDisabled = null;
            this.btnSecond.BackgroundHover = global::BRADARA.Common.Properties.Resources.button_white_2_h;
            this.btnSecond.BackgroundImage = global::BRADARA.Common.Properties.Resources.button_white_2_n;
            this.btnSecond.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSecond.BackgroundNormal = global::BRADARA.Common.Properties.Resources.button_white_2_n;
            this.btnSecond.BackgroundPressed = global::BRADARA.Common.Properties.Resources.button_white_2_p;
            this.btnSecond.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSecond.Disabled = false;
            this.btnSecond.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSecond.DuiBackgroundRender.Radius = 10;
            this.btnSecond.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSecond.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSecond.ForegroundHover = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSecond.ForegroundNormal = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSecond.ForegroundPressed = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnSecond.HoverColor = System.Drawing.Color.Empty;
            this.btnSecond.IsDefault = false;
            this.btnSecond.Location = new System.Drawing.Point(204, 0);
            this.btnSecond.Margin = new System.Windows.Forms.Padding(0);
            this.btnSecond.Name = "btnSecond";
            this.btnSecond.NormalColor = System.Drawing.Color.Empty;
            this.btnSecond.PressedColor = System.Drawing.Color.Empty;
            this.btnSecond.Size = new System.Drawing.Size(72, 26);
            this.btnSecond.SudokuDrawBackImage = true;
            this.btnSecond.TabIndex = 11;
            this.btnSecond.Text = "确定";
            this.btnSecond.TextInnerPadding = new System.Drawing.SizeF(0F, 1F);
            this.btnSecond.Click += new System.EventHandler(this.btnSecond_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.BackgroundDisabled = null;
            this.btnFirst.BackgroundHover = global::BRADARA.Common.Properties.Resources.button_white_2_h;
            this.btnFirst.BackgroundImage = global::BRADARA.Common.Properties.Resources.button_white_2_n;
            this.btnFirst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFirst.BackgroundNormal = global::BRADARA.Common.Properties.Resources.button_white_2_n;
            this.btnFirst.BackgroundPressed = global::BRADARA.Common.Properties.Resources.button_white_2_p;
            this.btnFirst.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFirst.Disabled = false;
            this.btnFirst.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFirst.DuiBackgroundRender.Radius = 10;
            this.btnFirst.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnFirst.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFirst.ForegroundHover = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFirst.ForegroundNormal = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFirst.ForegroundPressed = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFirst.HoverColor = System.Drawing.Color.Empty;
            this.btnFirst.IsDefault = false;
            this.btnFirst.Location = new System.Drawing.Point(120, 0);
            this.btnFirst.Margin = new System.Windows.Forms.Padding(0);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.NormalColor = System.Drawing.Color.Empty;
            this.btnFirst.PressedColor = System.Drawing.Color.Empty;
            this.btnFirst.Size = new System.Drawing.Size(72, 26);
            this.btnFirst.SudokuDrawBackImage = true;
            this.btnFirst.TabIndex = 11;
            this.btnFirst.Text = "确定";
            this.btnFirst.TextInnerPadding = new System.Drawing.SizeF(0F, 1F);
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // FrmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(149)))), ((int)(((byte)(224)))));
            this.BorderColor = System.Drawing.Color.Transparent;
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.CaptionOffset = new System.Drawing.Point(4, 3);
            this.ClientSize = new System.Drawing.Size(377, 177);
            this.CloseBox.BorderWidth = 0;
            this.CloseBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_hover;
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_normal;
            this.CloseBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_close_down;
            this.CloseBox.Size = new System.Drawing.Size(30, 27);
            this.Controls.Add(this.dSkinPanel1);
            this.IconRectangle = new System.Drawing.Rectangle(5, 7, 16, 16);
            this.KeyPreview = true;
            this.MaxBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_hover;
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_normal;
            this.MaxBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_max_down;
            this.MaxBox.Size = new System.Drawing.Size(30, 27);
            this.MaximizeBox = false;
            this.MinBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_hover;
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_normal;
            this.MinBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_min_down;
            this.MinBox.Size = new System.Drawing.Size(30, 27);
            this.MinimizeBox = false;
            this.Name = "FrmMessageBox";
            this.NormalBox.HoverImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_hover;
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.NormalImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_normal;
            this.NormalBox.PressImage = global::BRADARA.Common.Properties.Resources.sysbtn_restore_down;
            this.NormalBox.Size = new System.Drawing.Size(30, 27);
            this.Text = "标题文字";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMessageBox_FormClosing);
            this.Load += new System.EventHandler(this.FrmMessageBox_Load);
            this.BackColorChanged += new System.EventHandler(this.FrmMessageBox_BackColorChanged);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmMessageBox_KeyUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FrmMessageBox_PreviewKeyDown);
            this.dSkinPanel1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }




        #endregion
    }
}

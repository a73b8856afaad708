/*
 * A modal alert box that shows a caller's message beside a severity icon, with a single confirm
 * button. The constructor builds the controls first, then applies the message, the icon and any
 * caller overrides on top of the designer defaults. Confirming sets an OK result and closes the
 * form. Escape closes it without setting a result. The public properties let a caller change the
 * text, message or icon after construction by writing straight through to the child controls.
 */
namespace BRADARA.Common.FormsAlert
{
    using DSkin.Controls;
    using DSkin.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using BRADARA.Common.Controls.DSkinExt;
    using BRADARA.Common.FormsBase;
    using BRADARA.Common.Properties;

    public class FrmAlertInfo : BaseSimpleForm
    {
        private IContainer components = null;
        private DSkinCustomButtonExt btnOk;
        private DSkinPanel dSkinPanel1;
        private DSkinLabel lblMsg;
        private DSkinPanel pnlBottom;
        private DSkinPictureBox picMsgIcon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrmAlertInfo(string msg, MessageLevel messageLevel = MessageLevel.Info, string buttonText = null, EventHandler buttonClickHandler = null, FormClosingEventHandler formClosingEventHandler = null)
        {
            // Must run first because it creates the label, picture box and button; touching them
            // before this would throw a NullReferenceException.
            this.InitializeComponent();
            this.lblMsg.Text = msg;
            this.SetIconImage(messageLevel);
            // Null or empty keeps the designer's default button caption.
            if (!string.IsNullOrEmpty(buttonText))
            {
                this.btnOk.Text = buttonText;
            }
            if (buttonClickHandler != null)
            {
                // InitializeComponent subscribes btnOk_Click first, so a caller's handler runs
                // after DialogResult is already OK and Close has been requested.
                this.btnOk.Click += buttonClickHandler;
            }
            if (formClosingEventHandler != null)
            {
                // Subscribed after the built-in empty closing handler. It fires for every close
                // path (confirm, Escape or the close box), and it can cancel the close through
                // e.Cancel.
                this.FormClosing += formClosingEventHandler;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Set before Close so a ShowDialog caller sees OK; the Escape path below closes
            // without assigning a result.
            this.DialogResult = DialogResult.OK;
            base.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmAlertInfo_BackColorChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmAlertInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmAlertInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // This reaches the form even while the button has focus, because InitializeComponent
            // sets KeyPreview to true.
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmAlertInfo_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Designer layout: it builds the skinned panels, label, icon and button, and wires the
        /// click, key, load, closing and back-colour handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmAlertInfo));
            this.dSkinPanel1 = new DSkinPanel();
            this.lblMsg = new DSkinLabel();
            this.picMsgIcon = new DSkinPictureBox();
            this.pnlBottom = new DSkinPanel();
            this.btnOk = new DSkinCustomButtonExt();
            this.dSkinPanel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            base.SuspendLayout();
            this.dSkinPanel1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            this.dSkinPanel1.BackColor = Color.White;
            this.dSkinPanel1.Controls.Add(this.lblMsg);
            this.dSkinPanel1.Controls.Add(this.picMsgIcon);
            this.dSkinPanel1.Controls.Add(this.pnlBottom);
            this.dSkinPanel1.Location = new Point(1, 30);
            this.dSkinPanel1.Name = "pnlCapital";
            this.dSkinPanel1.RightBottom = (Image) manager.GetObject("pnlCapital.RightBottom");
            this.dSkinPanel1.Size = new Size(0x177, 0x90);
            this.dSkinPanel1.TabIndex = 0;
            this.lblMsg.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            this.lblMsg.AutoSize = false;
            this.lblMsg.Font = new Font("Microsoft YaHei", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.lblMsg.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.lblMsg.Location = new Point(0x57, 7);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(0x111, 0x52);
            this.lblMsg.TabIndex = 3;
            this.lblMsg.TabStop = false;
            this.lblMsg.Text = "提示信息哦！dfasfasdnfasndfasdfnasndfasdfnasdf";
            this.lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            this.picMsgIcon.Image = Resources.sysmessagebox_inforFile;
            this.picMsgIcon.Images = new Image[] { Resources.sysmessagebox_inforFile };
            this.picMsgIcon.Interval = 40;
            this.picMsgIcon.Location = new Point(0x16, 20);
            this.picMsgIcon.Name = "pictureBox";
            this.picMsgIcon.Size = new Size(50, 50);
            this.picMsgIcon.TabIndex = 2;
            this.picMsgIcon.TabStop = false;
            this.picMsgIcon.Text = "gifImageControl1";
            this.pnlBottom.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.pnlBottom.BackColor = Color.White;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Location = new Point(0, 0x6c);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.RightBottom = (Image) manager.GetObject("pnlBottom.RightBottom");
            this.pnlBottom.Size = new Size(0x177, 0x24);
            this.pnlBottom.TabIndex = 0;
            this.btnOk.BackgroundDisabled = null;
            this.btnOk.BackgroundHover = Resources.button_white_2_h;
            this.btnOk.BackgroundImage = Resources.button_white_2_n;
            this.btnOk.BackgroundImageLayout = ImageLayout.None;
            this.btnOk.BackgroundNormal = Resources.button_white_2_n;
            this.btnOk.BackgroundPressed = Resources.button_white_2_p;
            this.btnOk.DialogResult = DialogResult.None;
            this.btnOk.Disabled = false;
            this.btnOk.DisabledColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnOk.DuiBackgroundRender.Radius = 10;
            this.btnOk.Font = new Font("Microsoft YaHei", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.btnOk.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnOk.ForegroundHover = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnOk.ForegroundNormal = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnOk.ForegroundPressed = Color.FromArgb(0x66, 0x66, 0x66);
            this.btnOk.HoverColor = Color.Empty;
            this.btnOk.IsDefault = false;
            this.btnOk.Location = new Point(0x120, 0);
            this.btnOk.Margin = new Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalColor = Color.Empty;
            this.btnOk.PressedColor = Color.Empty;
            this.btnOk.Size = new Size(0x48, 0x1a);
            this.btnOk.SudokuDrawBackImage = true;
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "确定";
            this.btnOk.TextInnerPadding = new SizeF(0f, 1f);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            base.AnimationType = AnimationTypes.OpenHorizontalCenter_AND_CloseVerticalCenter;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(9, 0x95, 0xe0);
            base.CanResize = false;
            base.CaptionBackColors = new Color[] { Color.FromArgb(0x33, 0x9a, 0xf9) };
            this.ClientSize = new Size(0x179, 0xb1);
            base.CloseBox.HoverImage = (Image) manager.GetObject("FrmAlertInfo.CloseBox.HoverImage");
            base.CloseBox.NormalColor = Color.White;
            base.CloseBox.NormalImage = (Image) manager.GetObject("FrmAlertInfo.CloseBox.NormalImage");
            base.CloseBox.PressImage = (Image) manager.GetObject("FrmAlertInfo.CloseBox.PressImage");
            base.CloseBox.Size = new Size(0x23, 30);
            this.Controls.Add(this.dSkinPanel1);
            base.EnableAnimation = false;
            this.KeyPreview = true;
            base.MaxBox.HoverImage = (Image) manager.GetObject("FrmAlertInfo.MaxBox.HoverImage");
            base.MaxBox.NormalColor = Color.White;
            base.MaxBox.NormalImage = (Image) manager.GetObject("FrmAlertInfo.MaxBox.NormalImage");
            base.MaxBox.PressImage = (Image) manager.GetObject("FrmAlertInfo.MaxBox.PressImage");
            base.MaxBox.Size = new Size(0x23, 30);
            this.MaximizeBox = false;
            base.MinBox.HoverImage = (Image) manager.GetObject("FrmAlertInfo.MinBox.HoverImage");
            base.MinBox.NormalColor = Color.White;
            base.MinBox.NormalImage = (Image) manager.GetObject("FrmAlertInfo.MinBox.NormalImage");
            base.MinBox.PressImage = (Image) manager.GetObject("FrmAlertInfo.MinBox.PressImage");
            base.MinBox.Size = new Size(0x23, 30);
            this.MinimizeBox = false;
            this.Name = "FrmAlertInfo";
            base.NormalBox.HoverImage = (Image) manager.GetObject("FrmAlertInfo.NormalBox.HoverImage");
            base.NormalBox.NormalColor = Color.White;
            base.NormalBox.NormalImage = (Image) manager.GetObject("FrmAlertInfo.NormalBox.NormalImage");
            base.NormalBox.PressImage = (Image) manager.GetObject("FrmAlertInfo.NormalBox.PressImage");
            base.NormalBox.Size = new Size(0x23, 30);
            base.Radius = 3;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "信息";
            this.FormClosing += new FormClosingEventHandler(this.FrmAlertInfo_FormClosing);
            this.Load += new EventHandler(this.FrmAlertInfo_Load);
            this.BackColorChanged += new EventHandler(this.FrmAlertInfo_BackColorChanged);
            this.KeyDown += new KeyEventHandler(this.FrmAlertInfo_KeyDown);
            this.dSkinPanel1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIconImage(MessageLevel messageLevel = MessageLevel.Info)
        {
            // Any value outside the five listed falls back to the info icon, the same as Info.
            switch (messageLevel)
            {
                case MessageLevel.Info:
                    this.picMsgIcon.Image = Resources.sysmessagebox_inforFile;
                    break;

                case MessageLevel.Ok:
                    this.picMsgIcon.Image = Resources.sysmessagebox_okFile;
                    break;

                case MessageLevel.Error:
                    this.picMsgIcon.Image = Resources.sysmessagebox_errorFile;
                    break;

                case MessageLevel.Warning:
                    this.picMsgIcon.Image = Resources.sysmessagebox_warningFile;
                    break;

                case MessageLevel.Question:
                    this.picMsgIcon.Image = Resources.sysmessagebox_questionFile;
                    break;

                default:
                    this.picMsgIcon.Image = Resources.sysmessagebox_inforFile;
                    break;
            }
        }

        public string ButtonText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.btnOk.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.btnOk.Text = value;
            }
        }

        /// <summary>
        /// Setting this bypasses SetIconImage, so a caller can show any image, not just the five
        /// severity icons.
        /// </summary>
        public Image IconImage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.picMsgIcon.Image;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.picMsgIcon.Image = value;
            }
        }

        /// <summary>
        /// Reads and writes the label text directly, so the message can be replaced after
        /// construction.
        /// </summary>
        public string Msg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lblMsg.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lblMsg.Text = value;
            }
        }
    }
}

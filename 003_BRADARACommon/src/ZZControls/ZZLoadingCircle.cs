/*
 * Shows a 64x64 loading picture above a centered caption inside a light gray user control.
 * Properties forward the caption text, color, font and visibility, and the picture, straight to
 * those two child controls.
 */
using DSkin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRADARA.Common.Properties;

namespace BRADARA.Common.ZZControls
{
    public class ZZLoadingCircle : DSkinUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These are public so callers can reach the label and the picture directly, besides using
        /// the forwarding properties below.
        /// </summary>
        public DSkin.Controls.DSkinLabel lblLabelText;
        public DSkin.Controls.DSkinPictureBox picLoading;
        /// <summary>
        /// This is a plain stored string; setting it does not change LabelText.
        /// </summary>
        private string _LabelTextFormat;
        public string LabelTextFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._LabelTextFormat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._LabelTextFormat = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZZLoadingCircle()
        {
            this.components = null;
            this.InitializeComponent();
        }
        public string LabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lblLabelText.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lblLabelText.Text = value;
            }
        }
        public Color LabelForeColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lblLabelText.ForeColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lblLabelText.ForeColor = value;
            }
        }
        public Font Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lblLabelText.Font;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lblLabelText.Font = value;
            }
        }
        public Image Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.picLoading.Image;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.picLoading.Image = value;
            }
        }
        /// <summary>
        /// Hides or shows only the caption label; the picture keeps its fixed place either way.
        /// </summary>
        public bool ShowLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lblLabelText.Visible;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lblLabelText.Visible = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes the control to 211x120. The picture at (74,12) is anchored to the top only, so on
        /// resize it moves by half the width change and stays centered. The label at (5,87) is
        /// anchored left and right, so it stretches with the width and keeps its text centered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.lblLabelText = new DSkin.Controls.DSkinLabel();
            this.picLoading = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            this.lblLabelText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblLabelText.AutoSize = false;
            this.lblLabelText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblLabelText.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblLabelText.Location = new System.Drawing.Point(5, 87);
            this.lblLabelText.Name = "lblLabelText";
            this.lblLabelText.Size = new System.Drawing.Size(203, 20);
            this.lblLabelText.TabIndex = 23;
            this.lblLabelText.Text = "加载中";
            this.lblLabelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.picLoading.Anchor = AnchorStyles.Top;
            this.picLoading.Image = Resources.gif_loading_25;
            this.picLoading.Images = new System.Drawing.Image[]
        {
            Resources.gif_loading_25
        };
            this.picLoading.Interval = 40;
            this.picLoading.Location = new System.Drawing.Point(74, 12);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(64, 64);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 22;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(251, 251, 251);
            base.Controls.Add(this.lblLabelText);
            base.Controls.Add(this.picLoading);
            base.Name = "ZZLoadingCircle";
            base.Size = new System.Drawing.Size(211, 120);
            this.ResumeLayout(false);
        }
    }
}

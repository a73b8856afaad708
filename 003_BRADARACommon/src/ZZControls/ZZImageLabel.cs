/*
 * A small image followed by a text, as the keyword program's count labels use it. LabelTextFormat
 * holds the caption pattern (with {0}) that callers fill and write to LabelText.
 */
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;

namespace BRADARA.Common.ZZControls
{
    public class ZZImageLabel : DSkinUserControl
    {
        private DSkinPictureBox picImage;
        private DSkinLabel lblLabelText;

        public ZZImageLabel()
        {
            this.picImage = new DSkinPictureBox();
            this.lblLabelText = new DSkinLabel();
            this.SuspendLayout();
            this.picImage.Dock = DockStyle.Left;
            this.picImage.Size = new Size(20, 20);
            this.lblLabelText.AutoSize = false;
            this.lblLabelText.Dock = DockStyle.Fill;
            this.lblLabelText.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lblLabelText);
            this.Controls.Add(this.picImage);
            this.Size = new Size(150, 20);
            this.ResumeLayout(false);
        }

        public string LabelTextFormat { get; set; }

        public string LabelText
        {
            get { return lblLabelText.Text; }
            set { lblLabelText.Text = value; }
        }
    }
}

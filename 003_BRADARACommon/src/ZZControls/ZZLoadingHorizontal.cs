/*
 * Exposes the designer-built caption label and animated picture box through pass-through
 * properties, so callers can change the loading text, its color, font and image without reaching
 * into the child controls. Each getter and setter reads or writes the child directly.
 */
using DSkin.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARA.Common.ZZControls
{
    public partial class ZZLoadingHorizontal : DSkin.Controls.DSkinUserControl
    {
        public ZZLoadingHorizontal()
        {
            InitializeComponent();
        }

        public string LabelTextFormat { get; set; }
        public string LabelText
        {
            get { return lblLabelText.Text; }
            set { lblLabelText.Text = value; }
        }

        public Color LabelForeColor
        {
            get { return lblLabelText.ForeColor; }
            set { lblLabelText.ForeColor = value; }
        }

        /// <summary>
        /// Applies only to the caption's font; the control's own inherited font is left unchanged.
        /// </summary>
        public Font Font
        {
            get { return lblLabelText.Font; }
            set { lblLabelText.Font = value; }
        }

        public Image Image
        {
            get { return picLoading.Image; }
            set { picLoading.Image = value; }
        }
    }
}

// Stand-in for the DSkin skin library (commercial, not available): a picture box that shows its
// Images one after another, Interval milliseconds apart, while it is visible.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    public partial class DSkinPictureBox : PictureBox
    {
        private Image[] images;
        private readonly Timer timer = new Timer();
        private int frame;

        public DSkinPictureBox()
        {
            Borders = new Borders();
            timer.Interval = 100;
            timer.Tick += (s, e) => NextFrame();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Borders Borders { get; private set; }

        /// <summary>Frames of the animation.</summary>
        public Image[] Images
        {
            get { return images; }
            set
            {
                images = value;
                frame = 0;
                if (images != null && images.Length > 0) Image = images[0];
                UpdateTimer();
            }
        }

        /// <summary>Milliseconds between two frames.</summary>
        [DefaultValue(100)]
        public int Interval
        {
            get { return timer.Interval; }
            set { timer.Interval = Math.Max(1, value); }
        }

        private void NextFrame()
        {
            if (images == null || images.Length == 0) return;
            frame = (frame + 1) % images.Length;
            Image = images[frame];
        }

        private void UpdateTimer()
        {
            timer.Enabled = images != null && images.Length > 1 && Visible && !IsDisposed;
        }

        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); UpdateTimer(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Borders.Draw(pe.Graphics, ClientRectangle);
        }
    }
}

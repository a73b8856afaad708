// Stand-in for the DSkin skin library (commercial, not available): a busy indicator, a ring of dots
// of which one, turning, is drawn darker while it runs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DSkin.Controls
{
    public partial class DSkinProgressIndicator : Control
    {
        private const int Dots = 8;
        private readonly Timer timer = new Timer { Interval = 100 };
        private int step;

        public DSkinProgressIndicator()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            timer.Tick += (s, e) => { step = (step + 1) % Dots; Invalidate(); };
        }

        /// <summary>Colour of the dots.</summary>
        public Color CircleColor { get; set; } = Color.Gray;

        /// <summary>Size of a dot relative to the default size.</summary>
        public float CircleSize { get; set; } = 1f;

        /// <summary>Progress shown in the middle (0 shows none).</summary>
        public float Percentage { get; set; }

        /// <summary>Whether the indicator runs as soon as it is visible.</summary>
        public bool AutoStart { get; set; }

        public void Start() { timer.Start(); }
        public void Stop() { timer.Stop(); }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (AutoStart) timer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float r = Math.Min(Width, Height) / 2f;
            float d = r / 3.5f * CircleSize;
            float ring = r - d / 2 - 1;
            for (int i = 0; i < Dots; i++)
            {
                double a = 2 * Math.PI * i / Dots;
                float x = Width / 2f + (float)(ring * Math.Cos(a)) - d / 2;
                float y = Height / 2f + (float)(ring * Math.Sin(a)) - d / 2;
                int alpha = 255 - ((i - step + Dots) % Dots) * 200 / Dots;
                using (SolidBrush b = new SolidBrush(Color.FromArgb(timer.Enabled ? alpha : 120, CircleColor)))
                    g.FillEllipse(b, x, y, d, d);
            }
            if (Percentage > 0)
                TextRenderer.DrawText(g, ((int)Percentage) + "%", Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

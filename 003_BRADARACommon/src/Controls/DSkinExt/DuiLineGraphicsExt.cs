/*
 * A DirectUI element that draws one straight line in its ForeColor from StartPoint to EndPoint,
 * both given in percent of the element's width and height (50,0 to 50,100 is a vertical line down
 * the middle).
 */
using System.Drawing;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace BRADARA.Common.Controls.DSkinExt
{
    public class DuiLineGraphicsExt : DuiBaseControl
    {
        public PointF StartPoint { get; set; }

        public PointF EndPoint { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(this.ForeColor))
            {
                e.Graphics.DrawLine(pen, ToPixels(this.StartPoint), ToPixels(this.EndPoint));
            }
        }

        private PointF ToPixels(PointF percent)
        {
            return new PointF(System.Math.Min(percent.X * this.Width / 100f, this.Width - 1), System.Math.Min(percent.Y * this.Height / 100f, this.Height - 1));
        }
    }
}

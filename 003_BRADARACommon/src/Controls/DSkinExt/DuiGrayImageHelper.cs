/*
 * Draws the cached background images of the DirectUI controls: a polygon filled with one colour on
 * a transparent bitmap of the control's size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRADARA.Common.Controls.DSkinExt
{
    public static class DuiGrayImageHelper
    {
        public static Image CreatePolygon(Color color, int width, int height, Point[] points)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillPolygon(brush, points);
            }
            return bitmap;
        }
    }
}

/*
 * Paints a filled ring in the control's ForeColor: the outer ellipse fills the control, and the
 * alternate fill mode cuts out an inner ellipse inset by 5 pixels.
 */
namespace BRADARA.Common.Controls.DSkinExt
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using DSkin.Controls;

    public class CustomProgressIndicator : DSkinBaseControl
    {
        protected override void OnLayeredPaint(PaintEventArgs e)
        {
            base.OnLayeredPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillPath(new SolidBrush(ForeColor), GenerateShape(Size, 5));
        }

        GraphicsPath GenerateShape(Size size, int sub)
        {
            GraphicsPath path = new GraphicsPath(FillMode.Alternate);
            path.AddEllipse(0, 0, size.Width, size.Height);
            // For a 40 by 40 control the hole is 30 by 30 at (5, 5), leaving a 5-pixel band.
            path.AddEllipse(sub, sub, size.Width - 2 * sub, size.Height - 2 * sub);
            path.CloseAllFigures();

            return path;
        }
    }
}

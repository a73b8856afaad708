/*
 * Draws a rounded border on a DSkin panel and clips the panel to a rounded outline on every paint.
 * OnPaint hands a rectangle reduced by Padding to DrawRadiusRectangle for the strokes. SetRegion
 * then traces four edges and four Bézier corners over the full client area and makes that path the
 * control's Region. Radius, a Padding, holds corner sizes rather than side sizes: Left is the
 * top-left corner, Top the top-right, Right the bottom-right and Bottom the bottom-left.
 * BorderWidth gives a stroke width for each side.
 */
using System.Drawing.Drawing2D;

namespace BRADARA.Common.Controls.DSkinExt
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DSkin.Controls;

    public class DSkinBorder : DSkinPanel
    {
        /// <summary>
        /// Five pixels for every corner by default.
        /// </summary>
        Padding _Radius = new Padding(5);
        Padding _BorderWidth = new Padding(1, 1, 1, 1);
        /// <summary>
        /// Same storage the BorderColor property reads and writes, so setting either changes the
        /// colour.
        /// </summary>
        public Color _BorderColor = Color.Black;

        public DSkinBorder() : base()
        {

            InitializeComponent();

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Padding shrinks the stroke rectangle: Width 100 with Left and Right Padding of 10
            // gives x 10 and width 80.
            this.DrawRadiusRectangle(e.Graphics, new Rectangle(this.Padding.Left, this.Padding.Top, this.Width - this.Padding.Left - this.Padding.Right, this.Height - this.Padding.Top - this.Padding.Bottom), this.Radius, this.BorderWidth, this.BorderColor);
            // The clip uses the whole control, not the padded rectangle, and is rebuilt from the
            // current size on each paint.
            this.SetRegion(new Rectangle(0, 0, this.Width, this.Height), this.Radius, this.BorderWidth).Dispose();//偷空部分

        }
        /// <summary>
        /// 圆角幅数
        /// </summary>
        [Description("圆角幅数")]
        public Padding Radius
        {
            get { return _Radius; }
            // Only a real change assigns and calls Refresh, which repaints at once.
            set { if (_Radius != value) { _Radius = value; this.Refresh(); } }
        }
        /// <summary>
        /// 边框的宽度
        /// </summary>
        [Description("边框的宽度")]
        public Padding BorderWidth
        {
            get { return _BorderWidth; }
            // No repaint here; a new width shows at the next paint.
            set { _BorderWidth = value; }
        }
        /// <summary>
        /// 边框的颜色
        /// </summary>
        [Description("边框的颜色")]
        public Color BorderColor
        {
            get { return _BorderColor; }
            // Also waits for the next paint to show.
            set { _BorderColor = value; }
        }
        /// <summary>
        /// The outline starts at the bottom-left, runs up the left edge and goes clockwise. The
        /// right and bottom edges sit BorderWidth.Right and BorderWidth.Bottom inside the control,
        /// the same offsets the stroke uses.
        /// </summary>
        private GraphicsPath SetRegion(Rectangle rect, Padding radius, Padding borderWidth)
        {
            GraphicsPath gp = new GraphicsPath();
            // Scale for every radius in the control points; 1 leaves them as set.
            int k = 1;

            gp.AddLine(rect.X, rect.Y + rect.Height - radius.Bottom, rect.X, rect.Y + radius.Left);
            // Both middle control points sit on the corner, so radius 5 at the origin curves from
            // (0, 5) to (5, 0), pulled toward (0, 0).
            gp.AddBezier(new Point(rect.X, rect.Y + radius.Left * k), new Point(rect.X, rect.Y), new Point(rect.X, rect.Y), new Point(rect.X + radius.Left * k, rect.Y));
            gp.AddLine(rect.X + radius.Left, rect.Y, rect.X + rect.Width - radius.Top - borderWidth.Right, rect.Y);
            gp.AddBezier(new Point(rect.X + rect.Width - radius.Top * k, rect.Y), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y + radius.Top * k));
            gp.AddLine(rect.X + rect.Width - borderWidth.Right, rect.Y + radius.Top, rect.X + rect.Width - borderWidth.Right, rect.Y + rect.Height - radius.Right);
            gp.AddBezier(new Point(rect.X + rect.Width - borderWidth.Right, rect.Y + rect.Height - radius.Right * k - borderWidth.Bottom), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X + rect.Width - borderWidth.Right - radius.Right * k, rect.Y + rect.Height - borderWidth.Bottom));
            gp.AddLine(rect.X + rect.Width - borderWidth.Right - radius.Right, rect.Y + rect.Height - borderWidth.Bottom, rect.X + radius.Bottom, rect.Y + rect.Height - borderWidth.Bottom);
            gp.AddBezier(new Point(rect.X + radius.Bottom * k, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X, rect.Y + rect.Height - radius.Bottom * k - borderWidth.Bottom));

            // Pixels and mouse hits outside the path no longer belong to the control.
            Region old = this.Region;
            this.Region = new Region(gp);
            if (old != null) old.Dispose();
            return gp;

        }
        private void DrawRadiusRectangle(Graphics g, Rectangle rect, Padding radius, Padding borderWidth, Color borderColor)
        {
            // One pen serves every side; its width is reset before each side is drawn.
            Pen p = new Pen(borderColor, borderWidth.Left);
            int k = 1;
            // A side whose width is 0 is not drawn.
            if (borderWidth.Left > 0)
            {
                g.DrawLine(p, rect.X, rect.Y + rect.Height - radius.Bottom - borderWidth.Bottom, rect.X, rect.Y + radius.Left);
            }
            p.Width = borderWidth.Top;
            if (borderWidth.Top > 0)
            {
                g.DrawLine(p, rect.X + radius.Left, rect.Y, rect.X + rect.Width - radius.Top, rect.Y);
            }
            p.Width = borderWidth.Right;
            if (borderWidth.Right > 0)
            {
                g.DrawLine(p, rect.X + rect.Width - borderWidth.Right, rect.Y + radius.Top, rect.X + rect.Width - borderWidth.Right, rect.Y + rect.Height - radius.Right);
            }
            p.Width = borderWidth.Bottom;
            if (borderWidth.Bottom > 0)
            {
                g.DrawLine(p, rect.X + rect.Width - borderWidth.Right - radius.Right, rect.Y + rect.Height - borderWidth.Bottom, rect.X + radius.Bottom, rect.Y + rect.Height - borderWidth.Bottom);
            }
            // Every corner is stroked with the pen width left from the bottom side. A corner is
            // drawn only when its radius is above 0 and one matching side width is above 0: Left
            // for top-left, Top for top-right, Right for bottom-right, Bottom for bottom-left.
            Point[] ps;
            if (radius.Left > 0)//设置左上角
            {
                ps = new Point[] { new Point(rect.X, rect.Y + radius.Left * k), new Point(rect.X, rect.Y), new Point(rect.X, rect.Y), new Point(rect.X + radius.Left * k, rect.Y) };
                if (borderWidth.Left > 0)
                {
                    g.DrawBezier(p, ps[0], ps[1], ps[2], ps[3]);
                }
            }
            if (radius.Top > 0)//设置右上角
            {
                ps = new Point[] { new Point(rect.X + rect.Width - radius.Top * k, rect.Y), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y + radius.Top * k) };
                if (borderWidth.Top > 0)
                    g.DrawBezier(p, ps[0], ps[1], ps[2], ps[3]);
            }
            if (radius.Right > 0)//设置右下角
            {
                ps = new Point[] { new Point(rect.X + rect.Width - borderWidth.Right, rect.Y + rect.Height - radius.Right * k - borderWidth.Bottom), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X + rect.Width - borderWidth.Right, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X + rect.Width - borderWidth.Right - radius.Right * k, rect.Y + rect.Height - borderWidth.Bottom) };
                if (borderWidth.Right > 0)
                    g.DrawBezier(p, ps[0], ps[1], ps[2], ps[3]);
            }
            if (radius.Bottom > 0)//设置左下角
            {
                ps = new Point[] { new Point(rect.X + radius.Bottom * k, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X, rect.Y + rect.Height - borderWidth.Bottom), new Point(rect.X, rect.Y + rect.Height - radius.Bottom * k - borderWidth.Bottom) };
                if (borderWidth.Bottom > 0)
                    g.DrawBezier(p, ps[0], ps[1], ps[2], ps[3]);
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is created empty in InitializeComponent and released only on a
            // disposing call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}

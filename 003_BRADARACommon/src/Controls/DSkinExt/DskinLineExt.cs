/*
 * Draws a straight line of a set thickness across a DSkin panel as a filled four-point polygon.
 * StartPoint and EndPoint are percentages of the panel's width and height, so the line scales with
 * the control. ResetPoints converts them into pixel corners in the shared PointFs array; it runs
 * on every paint and after each property change. OnLayeredPaint then fills that array with
 * ForeColor.
 */
using DSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BRADARA.Common.Controls.DSkinExt
{
    public class DskinLineExt : DSkinPanel
    {
        /// <summary>
        /// Thickness in pixels, split evenly between the two sides of the line.
        /// </summary>
        private int _LineWidth;
        private PointF _StartPoint;
        private PointF _EndPoint;
        /// <summary>
        /// Always holds four corners, which ResetPoints overwrites in place.
        /// </summary>
        private PointF[] PointFs;
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DskinLineExt()
        {
            this._LineWidth = 1;
            // The default is a horizontal line across the vertical middle, from the left edge to
            // the right edge.
            this._StartPoint = new PointF(0, 50);
            this._EndPoint = new PointF(100, 50);
            this.PointFs = new PointF[4];
            this.components = null;
            this.InitializeComponent();
        }

        [Description("绘制的线的宽度")]
        public int LineWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._LineWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._LineWidth == value)
                    return;
                this._LineWidth = value;
                this.ChangeProperty(nameof(LineWidth));
            }
        }

        [Description("0~100来表示开始坐标")]
        public PointF StartPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._StartPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(this._StartPoint != value))
                    return;
                this._StartPoint = value;
                this.ChangeProperty(nameof(StartPoint));
            }
        }

        [Description("0~100来表示结束坐标")]
        public PointF EndPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._EndPoint;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (!(this._EndPoint != value))
                    return;
                this._EndPoint = value;
                this.ChangeProperty(nameof(EndPoint));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayeredPaint(PaintEventArgs e)
        {
            // The corners are recomputed before drawing, so a resize since the last property
            // change is taken into account.
            this.ResetPoints();
            base.OnLayeredPaint(e);
            using (SolidBrush brush = new SolidBrush(this.ForeColor)) e.Graphics.FillPolygon(brush, this.PointFs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeProperty(string property)
        {
            // The LineWidth case has no action of its own; every property change ends in the same
            // recalculation and a repaint.
            switch (property)
            {
                case nameof(LineWidth):
                    break;
            }
            this.ResetPoints();
            this.Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetPoints()
        {
            PointF pointF1 = new PointF(), pointF2 = new PointF();

            bool directionTag = false;
            // Steepness is judged from the percentage deltas, not from pixels: a line whose rise
            // is at most its run gets its thickness added vertically, and a steeper one gets it
            // horizontally. On a 200 by 20 panel, Start (0,0) to End (40,50) counts as steep, even
            // though in pixels it runs 80 across and only 10 down.
            if (Math.Abs(EndPoint.Y - StartPoint.Y) <= Math.Abs(EndPoint.X - StartPoint.X))
            {
                directionTag = true;
            }
            // Example with the defaults on a 200 by 20 panel: the start (0,50) maps to (0,10) and
            // the end (100,50) maps to (200,10).
            pointF1.X = StartPoint.X / 100 * Width;
            pointF1.Y = StartPoint.Y / 100 * Height;

            pointF2.X = EndPoint.X / 100 * Width;
            pointF2.Y = EndPoint.Y / 100 * Height;

            // Only the start is clamped to the left and top padding, and only the end to the right
            // and bottom padding; a start beyond the right edge or an end left of the padding is
            // not moved.
            if (pointF1.X < Padding.Left)
                pointF1.X = Padding.Left;
            if (pointF1.Y < Padding.Top)
                pointF1.Y = Padding.Top;

            if (pointF2.X > Width - Padding.Right)
                pointF2.X = Convert.ToSingle((Width - Padding.Right));
            if (pointF2.Y > Height - Padding.Bottom)
                pointF2.Y = Convert.ToSingle((Height - Padding.Bottom));

            var li = new System.Collections.Generic.List<PointF>(4);

            // LineWidth 1 gives 0.5, so the default line above becomes the band (0,9.5), (0,10.5),
            // (200,10.5), (200,9.5).
            float width = (float)(LineWidth / 2.0D);
            if (directionTag)
            {
                // The corners go around the band in order, so FillPolygon receives a simple
                // quadrilateral rather than a crossed one.
                li.Add(new PointF(pointF1.X, pointF1.Y - width));
                li.Add(new PointF(pointF1.X, pointF1.Y + width));
                li.Add(new PointF(pointF2.X, pointF2.Y + width));
                li.Add(new PointF(pointF2.X, pointF2.Y - width));
            }
            else
            {
                li.Add(new PointF(pointF1.X - width, pointF1.Y));
                li.Add(new PointF(pointF1.X + width, pointF1.Y));
                li.Add(new PointF(pointF2.X + width, pointF2.Y));
                li.Add(new PointF(pointF2.X - width, pointF2.Y));
            }
            this.PointFs[0] = li[0];
            this.PointFs[1] = li[1];
            this.PointFs[2] = li[2];
            this.PointFs[3] = li[3];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called with disposing true and a
            // container exists, then lets the panel release its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}

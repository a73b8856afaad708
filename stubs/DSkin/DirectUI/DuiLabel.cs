// Stand-in for the DSkin skin library (commercial, not available): the DirectUI text element.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.DirectUI
{
    /// <summary>An element that draws its text.</summary>
    public partial class DuiLabel : DuiBaseControl
    {
        private ContentAlignment textAlign = ContentAlignment.TopLeft;
        private Padding textInnerPadding;

        public DuiLabel() { Size = new Size(100, 20); }

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        public Padding TextInnerPadding
        {
            get { return textInnerPadding; }
            set { textInnerPadding = value; Invalidate(); }
        }

        public bool AutoEllipsis { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; FitText(); }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; FitText(); }
        }

        public override bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; FitText(); }
        }

        private void FitText()
        {
            if (!AutoSize) return;
            Size s = TextRenderer.MeasureText(Text ?? "", Font);
            Size = new Size(s.Width + textInnerPadding.Horizontal, s.Height + textInnerPadding.Vertical);
        }

        internal static TextFormatFlags FlagsFor(ContentAlignment a)
        {
            TextFormatFlags f = TextFormatFlags.NoPrefix;
            switch (a)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                    f |= TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    f |= TextFormatFlags.Right; break;
            }
            switch (a)
            {
                case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight:
                    f |= TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    f |= TextFormatFlags.Bottom; break;
            }
            return f;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(textInnerPadding.Left, textInnerPadding.Top,
                Width - textInnerPadding.Horizontal, Height - textInnerPadding.Vertical);
            TextFormatFlags f = FlagsFor(textAlign) | (AutoEllipsis ? TextFormatFlags.EndEllipsis : TextFormatFlags.WordBreak);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, f);
            base.OnPaint(e);
        }
    }
}

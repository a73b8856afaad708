/*
 * Draws a label's text on a DSkin base control, either wrapped into chunks of a fixed number of
 * characters spaced by LineHeight, or on a single line with the control resized to fit. Every
 * setter that changes a value calls PropertyChanged, which only refreshes, so all layout is worked
 * out inside OnLayeredPaint on each paint.
 */
using DSkin.Controls;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BRADARA.Common.Controls.DSkinExt
{
    public class DSkinCustomLabelExt : DSkinBaseControl
    {
        private float _LineHeight;
        private SizeF _TextInnerPadding;
        private bool _TextWrap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DSkinCustomLabelExt()
        {
            this._TextInnerPadding = new SizeF(0.0f, 0.0f);
            // Wrapping is on by default, so AutoSize starts as false; the TextWrap setter keeps
            // AutoSize as the opposite of TextWrap.
            this._TextWrap = true;
            this.AutoSize = false;
        }

        public float LineHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._LineHeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_LineHeight != value)
                {
                    this._LineHeight = value;
                    this.PropertyChanged(nameof(LineHeight));
                }
            }
        }

        public SizeF TextInnerPadding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TextInnerPadding;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._TextInnerPadding != value)
                {
                    this._TextInnerPadding = value;
                    this.PropertyChanged(nameof(TextInnerPadding));
                }
            }
        }

        public bool TextWrap
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TextWrap;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_TextWrap != value)
                {
                    this._TextWrap = value;
                    this.AutoSize = !_TextWrap;
                    this.PropertyChanged(nameof(TextWrap));
                }
            }
        }
        /// <summary>
        /// Ignores the property name; every change triggers a full synchronous repaint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void PropertyChanged(string prop)
        {
            this.Refresh();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayeredPaint(PaintEventArgs e)
        {
            base.OnLayeredPaint(e);
            if (string.IsNullOrEmpty(this.Text))
            {
                return;
            }
            SolidBrush brush = new SolidBrush(this.ForeColor);
            // A fully opaque colour is drawn at alpha 254; any other alpha is kept as it is.
            if (this.ForeColor.A == 255)
            {
                brush.Dispose();
                brush = new SolidBrush(Color.FromArgb(254, this.ForeColor.R, this.ForeColor.G, this.ForeColor.B));
            }
            Point point = new Point((int)this.TextInnerPadding.Width, (int)this.TextInnerPadding.Height);
            SizeF textSize = e.Graphics.MeasureString(this.Text, this.Font);
            if (this.TextWrap)
            {
                // LineHeight is never left below one measured text height. Raising it goes through
                // the setter, which refreshes once more; after that the values match and nothing
                // repeats.
                if (LineHeight <= textSize.Height)
                    LineHeight = textSize.Height;
                // Text is split by character count, not by word or measured width. For 10
                // characters measuring 100 pixels and a Width of 45, the average is 10, so each
                // line holds 4 characters and the text draws as 4, 4 and 2.
                var eachAverageWidth = textSize.Width / this.Text.Length;
                var lineCharNum = (int)Math.Floor(this.Width / eachAverageWidth);
                char[] charArray = this.Text.ToCharArray();
                // When Width is less than one average character width, lineCharNum is 0 and
                // nothing is drawn.
                for (int i = 0; lineCharNum > 0 && i < charArray.Length; i += lineCharNum)
                {
                    int count = lineCharNum;
                    if (charArray.Length - i < count)
                        count = charArray.Length - i;

                    e.Graphics.DrawString(new string(charArray, i, count), this.Font, brush, point);
                    point = new Point(point.X, (int)(point.Y + LineHeight));
                }
            }
            else
            {
                // The control is resized during paint to the measured text, rounded up. Height
                // then exceeds textSize.Height by less than 1, so the text is drawn about 2 pixels
                // below the top padding.
                this.Width = (int)Math.Ceiling(textSize.Width);
                this.Height = (int)Math.Ceiling(textSize.Height);
                e.Graphics.DrawString(this.Text, this.Font, brush, point.X, point.Y + 2 + (this.Height - textSize.Height) / 2.0f);
            }
            brush.Dispose();
        }
    }

}

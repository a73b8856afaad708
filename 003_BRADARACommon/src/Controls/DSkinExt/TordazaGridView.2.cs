/*
 * Builds a lightweight grid from DSkin direct-UI controls. A row is created with an array of
 * column widths, and the sum of those widths becomes the row's width. Cells or header cells are
 * then appended one at a time: each takes the next column width and is placed after the one before
 * it. A cell builds its text label only when it loads; after that, SetValue pushes new text into
 * the label and raises a value-changed event. Mouse events on any cell recolor every cell in the
 * parent row from that cell's own style, and a click marks the row selected, which fires the row's
 * selection event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DSkin.DirectUI;

namespace BRADARA.Common.Controls.DSkinExt
{
    public class TordazaGridViewRow : DuiBaseControl
    {
        /// <summary>
        /// Column widths in pixels, one per column. The row's width is their sum, and the length of
        /// the array caps how many cells can be added. The header row subclass uses the same array.
        /// </summary>
        protected int[] _columnWidth;
        /// <summary>
        /// The X position where the next cell's slot begins: the previous cell's right edge plus
        /// its right padding. Only X is ever advanced; Y stays 0.
        /// </summary>
        protected Point lastPoint = new Point(0, 0);
        private bool _Selected = false;///是否行被选中
        private EventHandler _selectedChanged;
        private int _rowHeight;
        private bool _isSelectedRow;
        private int _index;
        /// <summary>
        /// A null array leaves Width at its default. Otherwise the width is the sum, so {100, 80}
        /// gives Width 180.
        /// </summary>
        public TordazaGridViewRow(int[] columnWidth)
        {
            this._columnWidth = columnWidth;
            if (this._columnWidth != null)
            {
                int width = 0;
                foreach (int w in this._columnWidth)
                {
                    width += w;
                }
                this.Width = width;
            }
        }

        /// <summary>
        /// 给用户设置行高提供方便
        /// </summary>
        public int RowHeight
        {
            get { return this._rowHeight; }
            set { this._rowHeight = value; }
        }

        /// <summary>
        /// The sum is recomputed on every read instead of using Width, so it stays 0 for a null
        /// array and ignores later changes to Width.
        /// </summary>
        public int RowWidth
        {
            get
            {
                if (this._columnWidth == null) return 0;
                int width = 0;
                foreach (int w in this._columnWidth)
                {
                    width += w;
                }
                return width;
            }
        }

        /// <summary>
        /// Example: widths {100, 80}, padding 4 on all sides, row height 30. The first cell is
        /// 96x22 at (0,4), and lastPoint.X becomes 100. The second cell is 72x22 at (104,4), and
        /// lastPoint.X becomes 180.
        /// </summary>
        public void AddCell(TordazaGridViewCell cell, Padding cellPadding)
        {
            if (this._columnWidth == null || this._columnWidth.Length == 0)
            {
                return;
            }
            // The current child count is used as the next column index, so cells must be added in
            // column order and only through this method.
            int count = this.Controls.Count;
            if (count == 0)
            {
                // Padding is a struct, so this only changes the local copy. The first cell sits
                // flush at the left edge and the caller's padding stays unchanged.
                cellPadding.Left = 0;
            }
            // Cells beyond the number of columns are dropped silently.
            if (count < this._columnWidth.Length)
            {
                cell.Width = this._columnWidth[count] - cellPadding.Left - cellPadding.Right;
                // The row's Height is read at this moment, so it must be set before cells are
                // added. Changing it later does not resize the existing cells.
                cell.Height = this.Height - cellPadding.Top - cellPadding.Bottom;
                cell.Location = new Point(this.lastPoint.X + cellPadding.Left, cellPadding.Top);
                this.lastPoint = new Point(this.lastPoint.X + cellPadding.Left + cellPadding.Right + cell.Width, this.lastPoint.Y);
                this.Controls.Add(cell);
            }
        }

        /// <summary>
        /// 该行单元格数
        /// </summary>
        public int Count
        {
            get { return this.Controls.Count; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool IsSelectedRow
        {
            get { return this._isSelectedRow; }
            set { this._isSelectedRow = value; }
        }

        public bool Selected
        {
            get { return this._Selected; }
            set
            {
                // Assigning the same value again raises nothing. Only a real change goes through
                // ItemSelectedChanged.
                if (this._Selected != value)
                {
                    this._Selected = value;
                    this.ItemSelectedChanged(this, new EventArgs());
                }
            }
        }

        public int Index
        {
            get { return this._index; }
            set { this._index = value; }
        }

        /// <summary>
        /// On deselection every cell returns to its normal background. On selection the colors are
        /// left alone, and the pressed color appears when the mouse leaves the row. When this is
        /// called from Selected, the sender is the row itself.
        /// </summary>
        public virtual void ItemSelectedChanged(object sender, EventArgs args)
        {
            if (!this._Selected)
            {
                foreach (TordazaGridViewCell cell in this.Controls)
                {
                    cell.BackColor = cell.CellStyle.Background;
                }
            }
            if (this._selectedChanged != null)
            {
                this._selectedChanged(sender, new EventArgs());
            }
        }

        /// <summary>
        /// An index outside the range of cells returns null instead of throwing.
        /// </summary>
        public TordazaGridViewCell this[int index]
        {
            get
            {
                if (index < this.Controls.Count && index >= 0)
                {
                    return (TordazaGridViewCell)this.Controls[index];
                }
                else
                    return null;
            }
        }

        public event EventHandler OnSelectedChanged
        {
            add { this._selectedChanged = (EventHandler)Delegate.Combine(this._selectedChanged, value); }
            remove { this._selectedChanged = (EventHandler)Delegate.Remove(this._selectedChanged, value); }
        }
    }

    public class TordazaGridViewHeadRow : TordazaGridViewRow
    {
        public TordazaGridViewHeadRow(int[] columnWidth)
            : base(columnWidth)
        {
        }

        public void AddHead(TordazaGridViewHeadCell cell, Padding cellPadding)
        {
            if (this._columnWidth == null || this._columnWidth.Length == 0)
            {
                return;
            }
            int count = this.Controls.Count;
            if (count == 0)
            {
                cellPadding.Left = 0;
            }
            if (count < this._columnWidth.Length)
            {
                // Unlike AddCell, this also sets a hand cursor and the style's font on the header
                // cell.
                cell.Cursor = Cursors.Hand;
                cell.Width = this._columnWidth[count] - cellPadding.Left - cellPadding.Right;
                // The header cell is one pixel shorter than a body cell with the same padding,
                // which leaves a one-pixel strip below it.
                cell.Height = this.Height - cellPadding.Top - cellPadding.Bottom - 1;
                cell.Font = cell.CellStyle.Font;
                cell.Location = new Point(this.lastPoint.X + cellPadding.Left, cellPadding.Top);
                this.lastPoint = new Point(this.lastPoint.X + cellPadding.Left + cellPadding.Right + cell.Width, this.lastPoint.Y);
                this.Controls.Add(cell);
            }
        }
    }

    public class TordazaGridViewCell : DuiBaseControl
    {
        /// <summary>
        /// A public field, created per cell in the constructor. The label builder and the mouse
        /// handlers read colors and alignment from it.
        /// </summary>
        public TordazaGridViewCellStyle CellStyle;
        /// <summary>
        /// 单元格被单击
        /// </summary>
        private EventHandler _cellClicked;
        /// <summary>
        /// 单元格值発生改变
        /// </summary>
        private EventHandler _cellValueChanged;
        private int _cellIndex;

        public TordazaGridViewCell(string text)
        {
            this.CellStyle = new TordazaGridViewCellStyle();
            this.Text = text;
        }

        public TordazaGridViewCell()
            : this("")
        {
        }

        /// <summary>
        /// The label copies the cell's current font, width, height and style. That is why it is
        /// built only once the cell has loaded and has its final size.
        /// </summary>
        protected virtual DuiBaseControl CreateCellContent()
        {
            DuiLabel label = new DuiLabel()
            {
                Font = this.Font,
                ForeColor = this.CellStyle.Foreground,
                Width = this.Width
            };
            // This adds top and bottom padding to roughly center the text vertically. For example,
            // a 20-pixel label in a 30-pixel cell gets (30-20)/2-2 = 3 pixels each side.
            int iTmp = (this.Height - label.Height) / 2 - 2;
            label.TextInnerPadding = new Padding(0, iTmp, 0, iTmp);
            label.Height = this.Height;
            label.Text = this.Text;
            label.AutoEllipsis = true;
            label.ToolTip = this.Text;
            label.Anchor = this.CellStyle.Anchor;
            label.TextAlign = this.CellStyle.CellAlign;
            return label;
        }

        /// <summary>
        /// Text is always stored, so a value set before loading still appears when OnLoad builds
        /// the label. In that case, or when the first child is not a label, it returns false and no
        /// event fires.
        /// </summary>
        public virtual bool SetValue(string text)
        {
            this.Text = text;
            if (this.Controls.Count == 0)
                return false;
            DuiLabel cbxTmp = this.Controls[0] as DuiLabel;
            if (cbxTmp != null)
            {
                cbxTmp.Text = text;
                cbxTmp.ToolTip = text;
                if (this._cellValueChanged != null)
                {
                    this._cellValueChanged(this, new EventArgs());
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null value becomes the empty string. Any other value goes through ToString, so a
        /// number is formatted with the current culture.
        /// </summary>
        public bool SetValue(object value)
        {
            if (value != null)
            {
                return this.SetValue(value.ToString());
            }
            return this.SetValue("");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The label is added as the cell's first child, which is where SetValue looks for it.
            this.Controls.Add(this.CreateCellContent());
            this.BackColor = this.CellStyle.Background;
        }

        public event EventHandler OnCellClicked
        {
            add { this._cellClicked = (EventHandler)Delegate.Combine(this._cellClicked, value); }
            remove { this._cellClicked = (EventHandler)Delegate.Remove(this._cellClicked, value); }
        }

        public event EventHandler OnCellValueChanged
        {
            add { this._cellValueChanged = (EventHandler)Delegate.Combine(this._cellValueChanged, value); }
            remove { this._cellValueChanged = (EventHandler)Delegate.Remove(this._cellValueChanged, value); }
        }

        /// <summary>
        /// Hovering highlights the whole row: every cell in the parent row takes its own hover
        /// color. Cells whose hover color is Transparent keep their current color.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            TordazaGridViewRow row = this.Parent as TordazaGridViewRow;
            if (row != null)
            {
                foreach (TordazaGridViewCell cell in row.Controls)
                {
                    if (cell != null && cell.CellStyle.Hoverground != Color.Transparent)
                    {
                        cell.BackColor = cell.CellStyle.Hoverground;
                    }
                }
            }
        }

        /// <summary>
        /// Each cell returns to its pressed color if the row is selected, or to its normal
        /// background if not. The same Transparent test leaves cells that have no hover color
        /// untouched.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            TordazaGridViewRow row = this.Parent as TordazaGridViewRow;
            if (row != null)
            {
                foreach (TordazaGridViewCell cell in row.Controls)
                {
                    if (cell != null && cell.CellStyle.Hoverground != Color.Transparent)
                    {
                        cell.BackColor = row.Selected ? cell.CellStyle.Pressedground : cell.CellStyle.Background;
                    }
                }
            }   
        }

        /// <summary>
        /// The row is selected before the click event is raised, so a click handler already sees
        /// row.Selected as true. Clicking never deselects, and the row's change event fires only on
        /// the first click.
        /// </summary>
        protected override void OnMouseClick(DuiMouseEventArgs e)
        {
            base.OnMouseClick(e);
            TordazaGridViewRow row = this.Parent as TordazaGridViewRow;
            if (row != null)
            {
                if (!row.Selected)
                    row.Selected = true;
            }
            if (this._cellClicked != null)
            {
                this._cellClicked(this, new EventArgs());
            }
        }

        public int CellIndex
        {
            get { return this._cellIndex; }
            set { this._cellIndex = value; }
        }
    }

    public class TordazaGridViewHeadCell : TordazaGridViewCell
    {
        /// <summary>
        /// This implicitly runs the base parameterless constructor, which passes an empty text and
        /// creates the style, so CellStyle already exists here.
        /// </summary>
        public TordazaGridViewHeadCell()
        {
            this.CellStyle.CellAlign = ContentAlignment.MiddleCenter;
        }

        public TordazaGridViewHeadCell(string text)
            : base(text)
        {
            this.CellStyle.CellAlign = ContentAlignment.MiddleCenter;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BackColor = this.CellStyle.Background;
        }
    }

    public class TordazaGridViewCellStyle
    {
        private ContentAlignment _cellAlign;
        private Color _foreground;
        private Color _background;
        private Color _hoverground;
        private Color _pressedground;
        private AnchorStyles _anchor;
        private Font _font;

        public TordazaGridViewCellStyle()
        {
            this.CellAlign = ContentAlignment.TopLeft;
            this.Anchor = AnchorStyles.None;
        }

        /// <summary>
        /// Anchor is left at its zero value, which is also AnchorStyles.None, so both constructors
        /// end with the same anchor.
        /// </summary>
        public TordazaGridViewCellStyle(ContentAlignment alignment)
        {
            this.CellAlign = alignment;
        }

        public ContentAlignment CellAlign
        {
            get { return this._cellAlign; }
            set { this._cellAlign = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "ControlText")]
        public Color Foreground
        {
            get { return this._foreground; }
            set { this._foreground = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Control")]
        public Color Background
        {
            get { return this._background; }
            set { this._background = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        public Color Hoverground
        {
            get { return this._hoverground; }
            set { this._hoverground = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        public Color Pressedground
        {
            get { return this._pressedground; }
            set { this._pressedground = value; }
        }

        public AnchorStyles Anchor
        {
            get { return this._anchor; }
            set { this._anchor = value; }
        }

        public Font Font
        {
            get { return this._font; }
            set { this._font = value; }
        }
    }

    public class TordazaGridViewHeadCellStyle : TordazaGridViewCellStyle
    {
        /// <summary>
        /// Set only through the constructor, because the setter is private.
        /// </summary>
        private TordazaGridViewColumnWidth _columnWidth;
        private string _caption;
        private string _key;

        public TordazaGridViewColumnWidth ColumnWidth
        {
            get { return _columnWidth; }
            private set { _columnWidth = value; }
        }

        /// <summary>
        /// Key identifies the column and Caption is its header text. Header styles default to
        /// centered alignment on a silver background instead of the base defaults.
        /// </summary>
        public TordazaGridViewHeadCellStyle(string key, string caption,
            TordazaGridViewColumnWidth columnWidth)
            : base()
        {
            Key = key;
            Caption = caption;
            ColumnWidth = columnWidth;
            CellAlign = ContentAlignment.MiddleCenter;
            Background = System.Drawing.Color.Silver;
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
    }

    /// <summary>
    /// A column width is either a fixed pixel Width or a star rate string such as "*" or "*3",
    /// which Rate turns into a number.
    /// </summary>
    public class TordazaGridViewColumnWidth
    {
        string _RateWidth;//*3等
        int _rate;

        private int _width;

        /// <summary>
        /// The parameterless form means a proportional column with rate 1, because RateWidth ends
        /// as "*".
        /// </summary>
        public TordazaGridViewColumnWidth()
        {
            _RateWidth = "";
            _rate = 0;
            _RateWidth = "*";
        }

        /// <summary>
        /// In the fixed-width form RateWidth is empty, so Rate evaluates to 0.
        /// </summary>
        public TordazaGridViewColumnWidth(int width)
        {
            _RateWidth = "";
            _rate = 0;
            Width = width;
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public string RateWidth
        {
            get { return this._RateWidth; }
            set
            {
                // A null or empty value skips the check. Any other string must match the pattern,
                // or a FormatException is thrown and the old value is kept.
                if (!string.IsNullOrEmpty(value) && !System.Text.RegularExpressions.Regex.IsMatch(value, @"^\*[1-9]|[1-9]\d$"))
                {
                    throw new FormatException("格式错误，类似*1、*3");
                }
                if (this._RateWidth != value)
                {
                    this._RateWidth = value;
                }
            }
        }

        /// <summary>
        /// "*" gives 1; "*3" trims the stars to "3" and gives 3; an empty string fails to parse and
        /// gives 0. The result is stored in _rate but recomputed on every read.
        /// </summary>
        public int Rate
        {
            get
            {
                if (this.RateWidth == "*")
                {
                    this._rate = 1;
                    return this._rate;
                }
                else
                {
                    int.TryParse(this.RateWidth.Trim(new char[] { '*' }), out this._rate);
                    return this._rate;
                }
            }
        }
    }

    /// <summary>
    /// An ordered set of column definitions, one header style per column.
    /// </summary>
    public class TordazaGridViewColumns : DSkin.Common.Collection<TordazaGridViewHeadCellStyle>
    {
    }

    /// <summary>
    /// Marks a bound member with a header caption in CName and an optional Format string. The
    /// one-argument constructor leaves Format null.
    /// </summary>
    public class TordazaGridColumnAttribute : Attribute
    {
        private string _CName;
        private string _Format;

        public string CName
        {
            get
            {
                return this._CName;
            }
            set
            {
                this._CName = value;
            }
        }

        public string Format
        {
            get
            {
                return this._Format;
            }
            set
            {
                this._Format = value;
            }
        }

        public TordazaGridColumnAttribute(string name)
        {
            this._CName = name;
        }

        public TordazaGridColumnAttribute(string name, string format)
        {
            this.CName = name;
            this.Format = format;
        }
    }
}

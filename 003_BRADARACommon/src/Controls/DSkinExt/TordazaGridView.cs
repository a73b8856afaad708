/*
 * Renders tabular data as a list of custom row controls: one optional header row followed by one
 * row per record, all sized from the same column-width calculation. DataBinding reads DataSource,
 * which may be a DataTable or an IList. It clears the items, builds the header through
 * CreateHeadRow, and then adds a row per record with NewRow or AddNewRow, filling cells by column
 * position for tables or by property name for objects. Lists that implement INotifyBindingData
 * stay connected after binding, so later item additions and property changes update the rows in
 * place. Selection is tracked by a single Index, and each row's selection event clears the
 * previously selected row.
 */
using DSkin.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using DSkin.DirectUI;

namespace BRADARA.Common.Controls.DSkinExt
{
    public class TordazaGridView : DSkinListBox
    {
        #region 变量处理

        /// <summary>
        /// Ordered column definitions. Each entry supplies a header caption, a Key matched against
        /// property names when binding objects, and a width that is either fixed or a ratio.
        /// </summary>
        private TordazaGridViewColumns _Columns = new TordazaGridViewColumns();

        private int _HeadHeight = 40;

        /// <summary>
        /// Backing value for CellBackground, copied into the shared cell style the first time that
        /// style is built.
        /// </summary>
        public Color _CellBackground = Color.White;
        private Color _CellForeground;
        [DefaultValue(typeof(Color), "Highlight")]
        public Color _CellHoverground;
        public Color _CellSelectedground;

        /// <summary>
        /// Built lazily by the DefaultHeadCellStyle getter and then reused for every header cell.
        /// </summary>
        private TordazaGridViewHeadCellStyle _DefaultHeadCellStyle;
        private TordazaGridViewCellStyle _DefaultCellStyle;

        /// <summary>
        /// The notifying list the grid is subscribed to, released when DataBinding runs again.
        /// </summary>
        private INotifyBindingData _NotifySource;

        #endregion

        #region 构造

        /// <summary>
        /// In the designer the column list is replaced with one sample column and a one-row table
        /// bound to it, so the control has visible content on the design surface.
        /// </summary>
        public TordazaGridView()
        {
            Columns = new TordazaGridViewColumns();

                //设计器的默认表头-------
                if (this.DesignMode)
                {
                    Columns.Clear();

                    this.HeadFont = new Font("微软雅黑", 9F);
                    this.HeadHeight = 40;
                    this.RowHeight = 32;
                    this.Columns.Add(new TordazaGridViewHeadCellStyle("列1", "列1", 50));

                    DataTable dt = new DataTable();
                    dt.Columns.Add(new DataColumn("列1", typeof(string)));
                    DataRow drow = dt.NewRow();
                    drow[0] = "数据1";
                    dt.Rows.Add(drow);

                    this.DataSource = dt;
                    DataBinding();
                }

        }

        #endregion

        /// <summary>
        /// 是否设计时状态
        /// </summary>
        protected bool DesignMode
        {
            // Reports design time either when LicenseManager is in Designtime mode or when the
            // hosting process is named DEVENV, compared case-insensitively through ToUpper.
            get
            {
                bool returnValue = false;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    returnValue = true;
                else if (Process.GetCurrentProcess().ProcessName.ToUpper().Equals("DEVENV"))
                    returnValue = true;
                return returnValue;
            }
        }

        /// <summary>
        /// 单元格间边距
        /// </summary>
        [Localizable(true)]
        public Padding CellPadding { get; set; }

        /// <summary>
        /// 表头是否可见
        /// </summary>
        public bool ShowHead { get; set; }

        /// <summary>
        /// 获取各个列的宽度
        /// </summary>
        /// <param name="maxWidth">最大宽度</param>
        /// <returns></returns>
        private List<int> GetColumnWidth(int maxWidth)
        {
            // Uses two passes: the first totals the ratio weights and the fixed widths, and the
            // second shares the remaining width among the ratio columns. For example, with
            // maxWidth 500, a fixed 100 column and ratios 1 and 3, the ratio columns get
            // (400*1/4)=100 and (400*3/4)=300. Integer division truncates, so the ratio columns
            // can come out a few pixels short of the total. The division only runs for a column
            // with Rate > 0, so the rate total is never zero when it is used.
            List<int> colList = new List<int>();

            int rate = 0;
            int width = 0;
            foreach (TordazaGridViewHeadCellStyle item in this.Columns)
            {
                if(item.ColumnWidth.Rate > 0)
                {
                    rate += item.ColumnWidth.Rate;
                }
                else
                {
                    width += item.ColumnWidth.Width;
                }
            }

            foreach (TordazaGridViewHeadCellStyle item in this.Columns)
            {
                if(item.ColumnWidth.Rate > 0)
                {
                    // If the fixed widths already exceed maxWidth, this difference is negative and
                    // the ratio columns receive negative widths.
                    int colwidth = (maxWidth - width) * item.ColumnWidth.Rate / rate;
                    colList.Add(colwidth);
                }
                else
                {
                    colList.Add(item.ColumnWidth.Width);
                }
            }

            return colList;
        }

        #region 属性

        /// <summary>
        /// 列集合
        /// </summary>
        [Browsable(false)]
        public TordazaGridViewColumns Columns
        {
            get
            {
                return _Columns;
            }
            set
            {
                _Columns = value;
            }
        }

        /// <summary>
        /// 头部文字高度
        /// </summary>
        [DefaultValue(40)]
        public int HeadHeight
        {
            get
            {
                return _HeadHeight;
            }
            set
            {
                _HeadHeight = value;
            }
        }

        /// <summary>
        /// 头的背景颜色
        /// </summary>
        [DefaultValue(typeof(Color), "ControlDark")]
        public Color HeadBackground { get; set; }

        /// <summary>
        /// 头单元格默认背景颜色
        /// </summary>
        [DefaultValue(typeof(Color), "Control")]
        public Color HeadCellBackground { get; set; }

        /// <summary>
        /// 头单元格默认文字颜色
        /// </summary>
        [DefaultValue(typeof(Color), "Control")]
        public Color HeadCellForeground { get; set; }

        /// <summary>
        /// 头单元格的鼠标悬浮色
        /// </summary>
        [DefaultValue(typeof(Color), "ControlLight")]
        public Color HeadCellHoverground { get; set; }

        public Font HeadFont { get; set; }

        /// <summary>
        /// 行高
        /// </summary>
        [DefaultValue(35)]
        public int RowHeight { get; set; }

        /// <summary>
        /// 行背景颜色
        /// </summary>
        [DefaultValue(typeof(Color), "ControlDark")]
        public Color RowBackground { get; set; }

        /// <summary>
        /// 单元格背景颜色
        /// </summary>
        [DefaultValue(typeof(Color), "Control")]
        public Color CellBackground 
        {
            get
            {
                return _CellBackground;
            }
            set
            {
                _CellBackground = value;
            }
        }

        /// <summary>
        /// 单元格文本颜色
        /// </summary>
        [DefaultValue(typeof(Color), "ControlDark")]
        public Color CellForeground
        {
            get
            {
                return _CellForeground;
            }
            set
            {
                _CellForeground = value;
            }
        }

        /// <summary>
        /// 鼠标悬浮色
        /// </summary>
        public Color CellHoverground
        {
            get
            {
                return _CellHoverground;
            }
            set
            {
                _CellHoverground = value;
            }
        }

        /// <summary>
        /// 单元格选中时颜色
        /// </summary>
        [DefaultValue(typeof(Color), "Highlight")]
        public Color CellSelectedground
        {
            get
            {
                return _CellSelectedground;
            }
            set
            {
                _CellSelectedground = value;
            }
        }

        /// <summary>
        /// 默认的单元格样本
        /// </summary>
        [Browsable(false)]
        public TordazaGridViewHeadCellStyle DefaultHeadCellStyle
        {
            // The style is built once from the HeadCell* colours and HeadFont at first access.
            // Changing those properties afterwards does not change the cached style.
            get
            {
                if (_DefaultHeadCellStyle != null)
                    return _DefaultHeadCellStyle;
                else
                {
                    _DefaultHeadCellStyle = new TordazaGridViewHeadCellStyle();
                    _DefaultHeadCellStyle.Foreground = HeadCellForeground;
                    _DefaultHeadCellStyle.Background = HeadCellBackground;
                    _DefaultHeadCellStyle.Hoverground = HeadCellHoverground;
                    _DefaultHeadCellStyle.Font = HeadFont;

                    return _DefaultHeadCellStyle;
                }
            }
        }

        /// <summary>
        /// 默认的单元格样本
        /// </summary>
        private TordazaGridViewCellStyle DefaultCellStyle
        {
            // One style instance is cached and shared by every data cell, so a change made to any
            // cell's CellStyle shows up in all of them.
            get
            {
                if (_DefaultCellStyle != null)
                    return _DefaultCellStyle;
                else
                {
                    _DefaultCellStyle = new TordazaGridViewCellStyle();
                    _DefaultCellStyle.Foreground = this._CellForeground;
                    _DefaultCellStyle.Background = this._CellBackground;
                    _DefaultCellStyle.Hoverground = this._CellHoverground;
                    _DefaultCellStyle.Pressedground = this._CellSelectedground;

                    _DefaultCellStyle.Font = this.Font;

                    return _DefaultCellStyle;
                }
            }
        }

        public object DataSource { get; set; }

        #endregion

        #region 方法 

        private void CreateHeadRow()
        {
            // Column widths come from the control's current Width, so the header only matches
            // later resizing if the rows are rebuilt.
            TordazaGridViewHeadRow headRow =  new TordazaGridViewHeadRow(GetColumnWidth(this.Width).ToArray());
            headRow.BackgroundRender.Radius = this.DuiBackgroundRender.Radius;
            headRow.BackgroundRender.RenderBorders = true;
            headRow.BackgroundRender.BorderWidth = 0;
            headRow.BackgroundRender.BorderColor = this.HeadBackground;

            // Gets one pixel more than HeadHeight.
            headRow.Height = this.HeadHeight + 1;
            headRow.BackColor = this.HeadBackground;
            if (this.DefaultHeadCellStyle.Font != null)
                headRow.Font = DefaultHeadCellStyle.Font;

            // Each header cell's CellIndex gives its column position, so a click handler can tell
            // which column was clicked.
            int index = 0;
            foreach (TordazaGridViewHeadCellStyle col in this.Columns)
            {
                TordazaGridViewHeadCell headCell = new TordazaGridViewHeadCell()
                {
                    Text = col.Caption,
                    CellStyle = this.DefaultHeadCellStyle
                };
                headCell.CellIndex = index;
                headCell.OnCellClicked += new EventHandler(headCell_OnCellClicked);
                headRow.AddHead(headCell, CellPadding);
                index++;
            }

            // The header row is built and wired even when ShowHead is false; it is simply never
            // added to Items.
            if (ShowHead)
                this.Items.Add(headRow);

            this.LayoutContent();
        }

        void headCell_OnCellClicked(object sender, EventArgs e)
        {
            // Forwards a header cell click to OnHeadCellClicked with the clicked cell as sender.
            // Nothing happens if no handler is attached.
            if(this.OnHeadCellClicked != null)
            {
                OnHeadCellClicked(sender, e);
            }
        }

        #region 添加行方法

        /// <summary>
        /// 创建一个新行
        /// </summary>
        /// <returns></returns>
        public TordazaGridViewRow NewRow()
        {
            // Creates one empty cell per column using the same widths as the header. Layout is
            // suspended while the cells are added so the row lays out only once.
            TordazaGridViewRow viewRow = new TordazaGridViewRow(GetColumnWidth(this.Width).ToArray());
            viewRow.BackColor = this.RowBackground;
            viewRow.Height = this.RowHeight;
            viewRow.SuspendLayout();
            foreach (var item in Columns)
            {
                TordazaGridViewCell cell = new TordazaGridViewCell();
                cell.CellStyle = DefaultCellStyle;
                // This sets the alignment on the shared DefaultCellStyle instance, so every cell
                // ends up centred.
                cell.CellStyle.CellAlign = ContentAlignment.MiddleCenter;
                viewRow.AddCell(cell, this.CellPadding);
            }
            viewRow.ResumeLayout();

            return viewRow;
        }

        /// <summary>
        /// Position in Items of the currently selected row. Rows store their Index as Items.Count
        /// at the moment they are added, so the value includes the header row when ShowHead is
        /// true.
        /// </summary>
        public int Index { get; private set; }

        void viewRow_OnSelectedChanged(object sender, EventArgs e)
        {
            TordazaGridViewRow row = sender as TordazaGridViewRow;
            // Only a row becoming selected is handled. The row at the stored Index is deselected
            // before Index moves to the new row, which keeps at most one row selected.
            if (row != null && row.Selected)
            {
                if(Index >= 0 && Index < this.Items.Count)
                {
                    TordazaGridViewRow selectedRow = this.Items[Index] as TordazaGridViewRow;
                    selectedRow.Selected = false;
                }
                this.Index = row.Index;
            }
        }

        /// <summary>
        /// 从匿名类型转换为字典类型
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private Dictionary<string, string> GenerateDict(object t)
        {
            // Maps each property name to its ToString value. Array properties and properties whose
            // value is null are left out, so the matching cells stay blank. If two properties
            // share a name, the first one found wins.
            Dictionary<string, string> dict = new Dictionary<string, string>();

            // 生成字典集合值
            PropertyInfo[] pis = t.GetType().GetProperties();
            for (int i = 0; i < pis.Length; i++)
            {
                object value = null;
                if (pis[i] != null && !pis[i].PropertyType.IsArray)
                {
                    value = pis[i].GetValue(t, null);
                }
                if (value != null)
                {
                    if (!dict.ContainsKey(pis[i].Name))
                    {
                        dict.Add(pis[i].Name, value.ToString());
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// 从匿名类型获取表形集合
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private List<string> GenerateHead(object t)
        {
            List<string> header = new List<string>();
            // 生成列映射集合值
            MemberInfo[] mis = t.GetType().GetMembers();
            // Only properties produce header entries. Each one is named by the CName of its
            // TordazaGridColumnAttribute, or by the member name when the attribute is absent.
            for (int i = 0; i < mis.Length; i++)
            {
                // 获取单例类型属性
                TordazaGridColumnAttribute gcattr = (TordazaGridColumnAttribute)Attribute.GetCustomAttribute(mis[i], typeof(TordazaGridColumnAttribute));

                switch (mis[i].MemberType)
                {
                    case MemberTypes.Property:
                        header.Add(gcattr != null ? gcattr.CName : mis[i].Name);
                        break;
                    default:
                        break;
                }
            }

            return header;
        }

        public void ScrollToEnd()
        {
            // Runs only when the rows are taller than the control. It moves the list up so the
            // last row sits at the bottom edge; for example, 20 rows of 32 in a height of 400
            // gives ListTop = -240. Every item is counted at RowHeight, including the header row.
            if(this.Items.Count * RowHeight > this.Height)
            {
                this.ListTop = this.Height - this.Items.Count * RowHeight;
            }
        }

        public void ScrollToItem(int index)
        {
            // Scrolls so the given row index sits near the vertical middle. For example, index 10
            // with RowHeight 32 and Height 400 gives 320 > 200, so ListTop = 200 - 320 = -120.
            // Rows in the upper half leave ListTop unchanged.
            if (index * RowHeight > this.Height / 2)
            {
                this.ListTop = this.Height / 2 - index * RowHeight;
            }
        }

        public void DataBinding()
        {
            DataTable sourceTable = null;
            System.Collections.IList sourceList = null;
            // A DataTable takes precedence. The IList cast is tried only when the source is not a
            // table.
            sourceTable = this.DataSource as System.Data.DataTable;
            if (sourceTable == null)
            {
                sourceList = this.DataSource as System.Collections.IList;
            }
            if (sourceTable == null && sourceList == null)
            {
                // An unsupported or null DataSource leaves the existing rows untouched.
                return;
            }
            //清空原有DIV,清空原有记录,重量做布局,保证下载到的数据与表格头对应
            this.Items.Clear();
            // Laying out after the clear resets the list before the header is built, so the header
            // and rows start from an empty layout.
            this.LayoutContent();
            if (_NotifySource != null)
            {
                _NotifySource.OnListItemPropertyChanged -= TordazaGridView_OnListItemPropertyChanged;
                _NotifySource.OnListItemAdd -= TordazaGridView_OnListItemAdd;
            }
            _NotifySource = sourceList as INotifyBindingData;
            if (sourceTable != null)
            {
                this.CreateHeadRow();
                
                foreach (System.Data.DataRow drv in sourceTable.Rows)
                {
                    TordazaGridViewRow viewRow = this.NewRow();
                    viewRow.OnSelectedChanged += viewRow_OnSelectedChanged;
                    // Cells are filled by column position, not by name; table columns beyond the
                    // row's cells are left out.
                    for (int i = 0; i < sourceTable.Columns.Count && i < viewRow.Count; i++)
                    {
                        viewRow[i].SetValue(drv[i].ToString());
                    }
                    viewRow.Index = this.Items.Count;
                    this.Items.Add(viewRow);

                }
            }
            else if (sourceList != null)
            {
                // For lists that report changes, the grid subscribes to item additions and
                // property changes. The subscription is made before the rows are built, and the
                // previous list's subscription was released above.
                if (sourceList is INotifyBindingData)
                {
                    (sourceList as INotifyBindingData).OnListItemPropertyChanged += TordazaGridView_OnListItemPropertyChanged;
                    (sourceList as INotifyBindingData).OnListItemAdd += TordazaGridView_OnListItemAdd;
                }
                this.CreateHeadRow();
                foreach (object drv in sourceList)
                {
                    this.AddNewRow(drv);
                }
            }

            this.LayoutContent();
        }

        /// <summary>
        /// Appends the new item as a row through the same path as the initial binding, then lays
        /// the content out again so the row appears.
        /// </summary>
        void TordazaGridView_OnListItemAdd(object item)
        {
            this.AddNewRow(item);
            this.LayoutContent();
        }

        void TordazaGridView_OnListItemPropertyChanged(int index, object item, string propertyName)
        {
            // The list index becomes a position in Items. When the header row is shown, it takes
            // Items[0], so the rows start one further on.
            if (ShowHead) index++;
            if (index >= 0 && index < this.Items.Count)
            {
                TordazaGridViewRow row = this.Items[index] as TordazaGridViewRow;

                // The changed property is matched to a column by its Key. If no column has that
                // key, or the row has fewer cells than the column index, nothing is updated.
                int indexColumn = this.Columns.FindIndex(x => x.Key == propertyName);

                object value = null;
                PropertyInfo pi = item.GetType().GetProperty(propertyName);
                if (pi != null && !pi.PropertyType.IsArray)
                {
                    value = pi.GetValue(item, null);
                }

                if (indexColumn < 0 || indexColumn >= row.Count)
                    return;
                // A null property value clears the cell to an empty string, which is different
                // from the initial binding, where a null value leaves the cell unset.
                if (value != null)
                {
                    row[indexColumn].SetValue(value.ToString());
                }
                else
                {
                    row[indexColumn].SetValue("");
                }
            }
        }

        /// <summary>
        /// 根据匿名类型添加行
        /// </summary>
        /// <param name="t"></param>
        public void AddNewRow(object t)
        {
            // Cells are filled by matching each column's Key to a property name of the item.
            // Columns with no matching non-null property stay empty.
            Dictionary<string, string> dict = this.GenerateDict(t);

            TordazaGridViewRow viewRow = this.NewRow();
            // The bound object is kept in Tag so callers can get from a row back to its source
            // item.
            viewRow.Tag = t;
            viewRow.OnSelectedChanged += viewRow_OnSelectedChanged;
            //循环赋值
            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (dict.ContainsKey(this.Columns[i].Key) && i >= 0 && i < viewRow.Count)
                {
                    viewRow[i].SetValue(dict[this.Columns[i].Key]);
                }
            }

            //添加行
            viewRow.Index = this.Items.Count;
            this.Items.Add(viewRow);
        }

        #endregion

        #endregion

        #region 事件处理

        public event EventHandler OnHeadCellClicked;

        #endregion
    }

    /*
     * Builds a lightweight grid from DSkin direct-UI controls. A row is created with an array of
     * column widths, and the sum of those widths becomes the row's width. Cells or header cells are
     * then appended one at a time: each takes the next column width and is placed after the one before
     * it. A cell builds its text label only when it loads; after that, SetValue pushes new text into
     * the label and raises a value-changed event. Mouse events on any cell recolor every cell in the
     * parent row from that cell's own style, and a click marks the row selected, which fires the row's
     * selection event.
     */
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
            int verticalPadding = (this.Height - label.Height) / 2 - 2;
            label.TextInnerPadding = new Padding(0, verticalPadding, 0, verticalPadding);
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
            DuiLabel label = this.Controls[0] as DuiLabel;
            if (label != null)
            {
                label.Text = text;
                label.ToolTip = text;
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
        public TordazaGridViewHeadCellStyle()
            : this(null, null, new TordazaGridViewColumnWidth())
        {
        }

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

        public static implicit operator TordazaGridViewColumnWidth(int width)
        {
            return new TordazaGridViewColumnWidth(width);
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
                if (!string.IsNullOrEmpty(value) && !System.Text.RegularExpressions.Regex.IsMatch(value, @"^\*([1-9]|[1-9]\d)?$"))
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

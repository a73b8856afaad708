/*
 * Pages through a list: previous, the page numbers (the current one in CheckedNumColor) and next.
 * A click sets PageIndex (1-based) and then raises OnPageChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARA.HJSXJ.UserControls
{
    public class PageNavigator : UserControl
    {
        public class PageChangedEventArgs : EventArgs
        {
            public int PageIndex { get; set; }
        }

        /// <summary>
        /// Holds the current page, which starts at 1; setting it through the property re-renders
        /// every button.
        /// </summary>
        private int pageIndex = 1;
        private int pageSize = 10;
        private int totalItems;
        private Color checkedNumColor = SystemColors.Highlight;
        private FlowLayoutPanel panelPages;

        public event EventHandler<PageChangedEventArgs> OnPageChanged;

        public PageNavigator()
        {
            panelPages = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = new Padding(0) };
            Controls.Add(panelPages);
            Resize += (s, e) => CenterPages();
        }

        /// <summary>
        /// No range check is applied here, and OnPageChanged is not raised, so setting the page
        /// from code updates only the buttons, while clicks go through GoToPage.
        /// </summary>
        public int PageIndex { get { return pageIndex; } set { pageIndex = value; RenderPages(); } }

        public int PageSize { get { return pageSize; } set { pageSize = value; RenderPages(); } }

        public int TotalItems { get { return totalItems; } set { totalItems = value; RenderPages(); } }

        public Color CheckedNumColor { get { return checkedNumColor; } set { checkedNumColor = value; RenderPages(); } }

        /// <summary>
        /// Rounds up: 25 items at 10 per page gives (25 + 9) / 10 = 3 pages. A page size of 0 or
        /// less gives 0 pages, and no buttons are drawn.
        /// </summary>
        private int PageCount { get { return pageSize > 0 ? (totalItems + pageSize - 1) / pageSize : 0; } }

        /// <summary>
        /// Sets the fields directly rather than through the properties, so the buttons are built
        /// once instead of three times.
        /// </summary>
        public void InitNavigator(int total, int pageIndex, int pageSize)
        {
            this.totalItems = total;
            this.pageIndex = pageIndex;
            this.pageSize = pageSize;
            RenderPages();
        }

        private void GoToPage(int page)
        {
            // Out-of-range pages and clicks on the current page are dropped, so the event fires
            // only when the page really changes.
            if (page < 1 || page > PageCount || page == pageIndex) return;
            PageIndex = page;
            OnPageChanged?.Invoke(this, new PageChangedEventArgs { PageIndex = page });
        }

        /// <summary>
        /// 上一页、页码（最多 9 个，当前页居中）、下一页
        /// </summary>
        private void RenderPages()
        {
            panelPages.SuspendLayout();
            while (panelPages.Controls.Count > 0) panelPages.Controls[0].Dispose();
            int count = PageCount;
            if (count > 0)
            {
                // Chooses a window of up to nine pages around the current one. With 20 pages and
                // page 10, first is max(1, min(6, 12)) = 6, showing 6 to 14; page 19 gives 12 to
                // 20; page 2 gives 1 to 9.
                int first = Math.Max(1, Math.Min(pageIndex - 4, count - 8));
                AddButton("上一页", pageIndex - 1, pageIndex > 1, false);
                for (int p = first; p <= Math.Min(count, first + 8); p++)
                    AddButton(p.ToString(), p, true, p == pageIndex);
                AddButton("下一页", pageIndex + 1, pageIndex < count, false);
            }
            panelPages.ResumeLayout();
            CenterPages();
        }

        private void AddButton(string text, int page, bool enabled, bool isChecked)
        {
            var btn = new Button
            {
                Text = text,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                MinimumSize = new Size(30, 28),
                FlatStyle = FlatStyle.Flat,
                Enabled = enabled,
                ForeColor = isChecked ? Color.White : ForeColor,
                BackColor = isChecked ? checkedNumColor : Color.Transparent,
                Margin = new Padding(2, 3, 2, 3)
            };
            btn.FlatAppearance.BorderSize = isChecked ? 0 : 1;
            // Each button's lambda captures its own target page, so a click on 上一页 goes to
            // pageIndex - 1 as it was when the buttons were built.
            btn.Click += (s, e) => GoToPage(page);
            panelPages.Controls.Add(btn);
        }

        private void CenterPages()
        {
            int width = 0;
            foreach (Control c in panelPages.Controls) width += c.Width + c.Margin.Horizontal;
            // The left padding is half the free width, which centres the buttons; when they are
            // wider than the panel, the padding stays 0.
            panelPages.Padding = new Padding(Math.Max(0, (panelPages.Width - width) / 2), 0, 0, 0);
        }
    }
}

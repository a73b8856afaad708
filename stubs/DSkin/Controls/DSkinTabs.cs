// Stand-in for the DSkin skin library (commercial, not available): tab control, tab page, and the
// tab bar whose items are DirectUI elements. Clicking an item selects it (and the page of the same
// position in the bar's TabControl, when one is set).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>A tab control with the DSkin look properties.</summary>
    public partial class DSkinTabControl : TabControl
    {
    }

    /// <summary>A tab page with the DSkin look properties.</summary>
    public partial class DSkinTabPage : TabPage
    {
        public DSkinTabPage() { }
        public DSkinTabPage(string text) : base(text) { }    }

    /// <summary>An item of a DSkinTabBar: draws its text in HoverColor when the mouse
    /// is over it and in PressColor when it is the selected item (each when set).</summary>
    public partial class DSkinTabItem : DuiLabel
    {
        public DSkinTabItem()
        {
            TextAlign = ContentAlignment.MiddleCenter;
            Size = new Size(80, 30);
            Cursor = Cursors.Hand;
        }

        public Color HoverColor { get; set; } = Color.Empty;
        public Color PressColor { get; set; } = Color.Empty;

        private DSkinTabBar TabBar { get { return HostControl as DSkinTabBar; } }

        private bool IsSelected { get { return TabBar != null && TabBar.SelectedItem == this; } }

        protected override void OnMouseEnter(MouseEventArgs e) { base.OnMouseEnter(e); Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); Invalidate(); }

        protected override void OnMouseClick(DuiMouseEventArgs e)
        {
            base.OnMouseClick(e);
            DSkinTabBar bar = TabBar;
            if (bar != null) bar.SelectedItem = this;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color c = ForeColor;
            if (IsSelected && !PressColor.IsEmpty) c = PressColor;
            else if (IsMouseEnter && !HoverColor.IsEmpty) c = HoverColor;
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(TextInnerPadding.Left, TextInnerPadding.Top,
                    Width - TextInnerPadding.Horizontal, Height - TextInnerPadding.Vertical), c, FlagsFor(TextAlign));
            if (IsSelected && !PressColor.IsEmpty)
                using (SolidBrush b = new SolidBrush(PressColor)) e.Graphics.FillRectangle(b, 0, Height - 2, Width, 2);
        }
    }

    /// <summary>A bar of DirectUI items laid out from left to right; one item is selected.</summary>
    public partial class DSkinTabBar : DSkinBaseControl
    {
        private DSkinTabItem selectedItem;
        private DSkinTabControl tabControl;

        public DSkinTabBar()
        {
            Size = new Size(300, 30);
            Items.ItemAdded += (s, e) => { LayoutItems(); if (selectedItem == null && e.Item is DSkinTabItem) SelectedItem = (DSkinTabItem)e.Item; };
            Items.ItemRemoved += (s, e) => { if (e.Item == selectedItem) selectedItem = null; LayoutItems(); };
        }

        /// <summary>The items (the same collection as DUIControls).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DuiControlCollection Items { get { return DUIControls; } }

        /// <summary>When set, selecting item N selects page N of this tab control, and back.</summary>
        public DSkinTabControl TabControl
        {
            get { return tabControl; }
            set
            {
                if (tabControl != null) tabControl.SelectedIndexChanged -= TabControl_SelectedIndexChanged;
                tabControl = value;
                if (tabControl != null) tabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged;
            }
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = tabControl.SelectedIndex;
            if (i >= 0 && i < Items.Count) SelectedIndex = i;
        }

        [Browsable(false)]
        public DSkinTabItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem == value) return;
                selectedItem = value;
                Invalidate();
                int i = SelectedIndex;
                if (tabControl != null && i >= 0 && i < tabControl.TabCount && tabControl.SelectedIndex != i)
                    tabControl.SelectedIndex = i;
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get { return selectedItem == null ? -1 : Items.IndexOf(selectedItem); }
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] as DSkinTabItem : null; }
        }

        /// <summary>Places the items side by side from the left edge.</summary>
        private void LayoutItems()
        {
            int x = 0;
            foreach (DuiBaseControl item in Items)
            {
                if (item == null || !item.Visible) continue;
                item.Location = new Point(x, item.Top);
                x += item.Width;
            }
            Invalidate();
        }
    }
}

// Stand-in for the DSkin skin library (commercial, not available): list box and combo box. The list
// box draws DirectUI elements put in its Items (each element one row, as tall as the element) and
// passes them the mouse; other items are drawn as text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    /// <summary>A list box whose rows may be DirectUI elements.</summary>
    public partial class DSkinListBox : ListBox, IDuiHost
    {
        public DSkinListBox()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            IntegralHeight = false;
            DuiBackgroundRender = new DuiBackgroundRender();
            new DuiHost(this, Elements, GetElementOffset, false);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DuiBackgroundRender DuiBackgroundRender { get; private set; }

        Point IDuiHost.GetElementOffset(DuiBaseControl element) { return GetElementOffset(element); }

        private IEnumerable<DuiBaseControl> Elements()
        {
            int top = TopIndex;
            int h = 0;
            for (int i = top; i >= 0 && i < Items.Count && h <= ClientSize.Height; i++)
            {
                DuiBaseControl d = Items[i] as DuiBaseControl;
                if (d != null) yield return d;
                h += GetItemHeight(i);
            }
        }

        /// <summary>Offset that moves a row element from its own Location onto its row.</summary>
        private Point GetElementOffset(DuiBaseControl element)
        {
            int i = Items.IndexOf(element);
            if (i < 0) return new Point(-10000, -10000);
            Rectangle r = GetItemRectangle(i);
            return new Point(r.X - element.Left, r.Y - element.Top);
        }

        /// <summary>Vertical position of the list content (0 or negative when scrolled down).</summary>
        [Browsable(false)]
        public int ListTop
        {
            get
            {
                int y = 0;
                for (int i = 0; i < TopIndex && i < Items.Count; i++) y -= GetItemHeight(i);
                return y;
            }
            set
            {
                int y = 0, i = 0;
                while (i < Items.Count - 1 && y + GetItemHeight(i) <= -value) { y += GetItemHeight(i); i++; }
                if (Items.Count > 0) TopIndex = i;
            }
        }

        /// <summary>Lays the rows out again after items were added, removed or resized.</summary>
        public void LayoutContent()
        {
            if (IsHandleCreated && Items.Count > 0)
            {
                // owner-drawn variable rows are measured when added; re-adding is not needed for
                // rows whose height is set before they are added, so a repaint is enough
                RefreshItems();
            }
            Invalidate();
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            if (e.Index < 0 || e.Index >= Items.Count) return;
            DuiBaseControl d = Items[e.Index] as DuiBaseControl;
            if (d != null)
            {
                d.AttachTo(this);
                e.ItemHeight = Math.Max(1, Math.Min(255, d.Height));
            }
            else
                e.ItemHeight = Font.Height + 4;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count) { base.OnDrawItem(e); return; }
            object item = Items[e.Index];
            DuiBaseControl d = item as DuiBaseControl;
            if (d == null)
            {
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                e.DrawFocusRectangle();
            }
            else
            {
                d.AttachTo(this);
                using (SolidBrush b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, e.Bounds);
                var st = e.Graphics.Save();
                e.Graphics.TranslateTransform(e.Bounds.X - d.Left, e.Bounds.Y - d.Top);
                d.PaintAll(e.Graphics, e.Bounds);
                e.Graphics.Restore(st);
            }
            base.OnDrawItem(e);
        }

        protected virtual void OnLayeredPaint(PaintEventArgs e) { }
    }

    /// <summary>A combo box; its items may be DirectUI labels (shown by their text).</summary>
    public partial class DSkinComboBox : ComboBox
    {
        private DSkinListBox innerListBox;

        public DSkinComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>The list shown when the box drops down; its font and colours are the ones the rows use.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DSkinListBox InnerListBox
        {
            get
            {
                if (innerListBox == null)
                    innerListBox = new DSkinListBox { Font = Font, ForeColor = ForeColor, BackColor = BackColor };
                return innerListBox;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && innerListBox != null) innerListBox.Dispose();
            base.Dispose(disposing);
        }
    }
}

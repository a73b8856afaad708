// Stand-in for the DSkin skin library (commercial, not available): the helper a control uses to draw
// the DirectUI elements it holds and to pass them the mouse (enter/leave along the element chain;
// down, up and click to the deepest element and then to the elements that contain it).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.DirectUI
{
    internal partial class DuiHost
    {
        private readonly Control owner;
        private readonly Func<IEnumerable<DuiBaseControl>> elements;
        private readonly Func<DuiBaseControl, Point> offset;
        private List<DuiBaseControl> hoverChain = new List<DuiBaseControl>();
        private DuiBaseControl pressed;
        private ToolTip toolTip;
        private string toolTipText;
        private Cursor ownerCursor;

        public DuiHost(Control owner, Func<IEnumerable<DuiBaseControl>> elements, Func<DuiBaseControl, Point> offset)
            : this(owner, elements, offset, true) { }

        /// <summary>paint: false when the owner draws the elements itself (an owner-drawn list).</summary>
        public DuiHost(Control owner, Func<IEnumerable<DuiBaseControl>> elements, Func<DuiBaseControl, Point> offset, bool paint)
        {
            this.owner = owner;
            this.elements = elements;
            this.offset = offset ?? (el => Point.Empty);
            if (paint) owner.Paint += (s, e) => Paint(e.Graphics, e.ClipRectangle);
            owner.MouseMove += (s, e) => MouseMove(e);
            owner.MouseLeave += (s, e) => MouseLeave();
            owner.MouseDown += (s, e) => MouseDown(e);
            owner.MouseUp += (s, e) => MouseUp(e);
            owner.Disposed += (s, e) => Dispose();
        }

        public void Paint(Graphics g, Rectangle clip)
        {
            foreach (DuiBaseControl c in new List<DuiBaseControl>(elements()))
            {
                if (c == null) continue;
                Point o = offset(c);
                var st = g.Save();
                g.TranslateTransform(o.X, o.Y);
                c.PaintAll(g, clip);
                g.Restore(st);
            }
        }

        /// <summary>The deepest element under a point of the owner control.</summary>
        public DuiBaseControl HitTest(Point p)
        {
            var list = new List<DuiBaseControl>(elements());
            for (int i = list.Count - 1; i >= 0; i--)
            {
                DuiBaseControl c = list[i];
                if (c == null) continue;
                Point o = offset(c);
                DuiBaseControl hit = c.HitTest(new Point(p.X - o.X - c.Left, p.Y - o.Y - c.Top));
                if (hit != null) return hit;
            }
            return null;
        }

        private static List<DuiBaseControl> Chain(DuiBaseControl c)
        {
            var chain = new List<DuiBaseControl>();
            for (; c != null; c = c.Parent) chain.Insert(0, c);
            return chain;
        }

        private DuiMouseEventArgs ArgsFor(DuiBaseControl c, MouseEventArgs e)
        {
            Point l = c.LocationToHost;
            return new DuiMouseEventArgs(e.Button, e.Clicks, e.X - l.X, e.Y - l.Y, e.Delta);
        }

        public void MouseMove(MouseEventArgs e)
        {
            DuiBaseControl hit = HitTest(e.Location);
            var chain = Chain(hit);
            for (int i = hoverChain.Count - 1; i >= 0; i--)
                if (!chain.Contains(hoverChain[i])) hoverChain[i].RaiseMouseLeave(EventArgs.Empty);
            foreach (DuiBaseControl c in chain)
                if (!hoverChain.Contains(c)) c.RaiseMouseEnter(ArgsFor(c, e));
            hoverChain = chain;
            foreach (DuiBaseControl c in chain) c.RaiseMouseMove(ArgsFor(c, e));
            Cursor cursor = null;
            for (int i = chain.Count - 1; i >= 0 && cursor == null; i--)
                if (chain[i].Cursor != null && chain[i].Cursor != Cursors.Default) cursor = chain[i].Cursor;
            SetCursor(cursor);
            string tip = null;
            for (int i = chain.Count - 1; i >= 0 && tip == null; i--)
                if (!string.IsNullOrEmpty(chain[i].ToolTip)) tip = chain[i].ToolTip;
            if (tip != toolTipText)
            {
                toolTipText = tip;
                if (toolTip == null && tip != null) toolTip = new ToolTip();
                if (toolTip != null) toolTip.SetToolTip(owner, tip);
            }
        }

        /// <summary>Shows an element's cursor over the owner, or the owner's own cursor again (null).</summary>
        private void SetCursor(Cursor cursor)
        {
            if (cursor != null)
            {
                if (ownerCursor == null) ownerCursor = owner.Cursor;
                if (owner.Cursor != cursor) owner.Cursor = cursor;
            }
            else if (ownerCursor != null)
            {
                owner.Cursor = ownerCursor;
                ownerCursor = null;
            }
        }

        public void MouseLeave()
        {
            for (int i = hoverChain.Count - 1; i >= 0; i--) hoverChain[i].RaiseMouseLeave(EventArgs.Empty);
            hoverChain = new List<DuiBaseControl>();
            pressed = null;
            SetCursor(null);
        }

        public void MouseDown(MouseEventArgs e)
        {
            pressed = HitTest(e.Location);
            var chain = Chain(pressed);
            for (int i = chain.Count - 1; i >= 0; i--)
                if (chain[i].Enabled) chain[i].RaiseMouseDown(ArgsFor(chain[i], e));
        }

        /// <summary>Raises MouseUp, and MouseClick when the press began on the same element.</summary>
        public void MouseUp(MouseEventArgs e)
        {
            DuiBaseControl hit = HitTest(e.Location);
            var chain = Chain(hit);
            for (int i = chain.Count - 1; i >= 0; i--)
                if (chain[i].Enabled) chain[i].RaiseMouseUp(ArgsFor(chain[i], e));
            if (hit != null && hit == pressed)
            {
                for (int i = chain.Count - 1; i >= 0; i--)
                    if (chain[i].Enabled) chain[i].RaiseMouseClick(ArgsFor(chain[i], e));
            }
            pressed = null;
        }

        public void Dispose()
        {
            if (toolTip != null) toolTip.Dispose();
        }
    }
}

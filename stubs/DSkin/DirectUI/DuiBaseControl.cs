// Stand-in for the DSkin skin library (commercial, not available): the light DirectUI element.
// A DuiBaseControl is not a Windows Forms control; the control that holds it (see DuiHost) draws it
// and passes mouse events to it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.DirectUI
{
    /// <summary>Mouse event data for DirectUI elements (coordinates relative to the element).</summary>
    public partial class DuiMouseEventArgs : MouseEventArgs
    {
        public DuiMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta) { }
    }

    /// <summary>Background and border look of an element or control (kept, only partly drawn).</summary>
    public partial class DuiBackgroundRender
    {
        public int Radius { get; set; }
        public bool RenderBorders { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; } = Color.Gray;
    }

    /// <summary>Child elements of an element or of a host control.</summary>
    public partial class DuiControlCollection : DSkin.Common.Collection<DuiBaseControl>
    {
        private readonly DuiBaseControl ownerElement;
        private readonly Control ownerControl;

        internal DuiControlCollection(DuiBaseControl owner) { ownerElement = owner; }
        internal DuiControlCollection(Control owner) { ownerControl = owner; }

        internal Control HostControl
        {
            get { return ownerControl ?? (ownerElement != null ? ownerElement.HostControl : null); }
        }

        public void AddRange(DuiBaseControl[] items) { base.AddRange(items); }

        protected override void OnItemAdded(DSkin.Common.CollectionEventArgs<DuiBaseControl> e)
        {
            if (e.Item != null)
            {
                e.Item.parent = ownerElement;
                e.Item.hostControl = ownerControl;
                e.Item.Attach();
            }
            base.OnItemAdded(e);
            Invalidate();
        }

        protected override void OnItemRemoved(DSkin.Common.CollectionEventArgs<DuiBaseControl> e)
        {
            if (e.Item != null)
            {
                e.Item.parent = null;
                e.Item.hostControl = null;
            }
            base.OnItemRemoved(e);
            Invalidate();
        }

        private void Invalidate()
        {
            Control host = HostControl;
            if (host != null) host.Invalidate();
        }
    }

    /// <summary>A light element drawn by the control that holds it.</summary>
    [ToolboxItem(false)]
    public partial class DuiBaseControl : IDisposable
    {
        internal DuiBaseControl parent;
        internal Control hostControl;
        private DuiControlCollection controls;
        private Rectangle bounds = new Rectangle(0, 0, 100, 23);
        private string text = "";
        private Font font;
        private Color foreColor = Color.Empty;
        private Color backColor = Color.Transparent;
        private Image backgroundImage;
        private bool visible = true;
        private bool enabled = true;
        private int layoutSuspended;

        public DuiBaseControl()
        {
            BackgroundRender = new DuiBackgroundRender();
            Cursor = Cursors.Default;
            BackgroundImageLayout = ImageLayout.Tile;
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public Cursor Cursor { get; set; }
        public AnchorStyles Anchor { get; set; } = AnchorStyles.Top | AnchorStyles.Left;
        public bool DesignModeCanResize { get; set; } = true;
        public virtual bool AutoSize { get; set; }
        public DuiBackgroundRender BackgroundRender { get; private set; }
        public bool Loaded { get; private set; }
        protected bool IsMouseEnter { get; private set; }

        public DuiBaseControl Parent { get { return parent; } }

        /// <summary>The Windows Forms control that draws this element.</summary>
        public Control HostControl
        {
            get { return hostControl ?? (parent != null ? parent.HostControl : null); }
        }

        public DuiControlCollection Controls
        {
            get { return controls ?? (controls = new DuiControlCollection(this)); }
        }

        public virtual string Text
        {
            get { return text; }
            set
            {
                if (text == value) return;
                text = value ?? "";
                Invalidate();
            }
        }

        public virtual Font Font
        {
            get
            {
                if (font != null) return font;
                if (parent != null) return parent.Font;
                Control host = HostControl;
                return host != null ? host.Font : Control.DefaultFont;
            }
            set { font = value; Invalidate(); }
        }

        public virtual Color ForeColor
        {
            get
            {
                if (!foreColor.IsEmpty) return foreColor;
                if (parent != null) return parent.ForeColor;
                Control host = HostControl;
                return host != null ? host.ForeColor : Control.DefaultForeColor;
            }
            set { foreColor = value; Invalidate(); }
        }

        public virtual Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Invalidate(); }
        }

        public virtual Image BackgroundImage
        {
            get { return backgroundImage; }
            set { backgroundImage = value; Invalidate(); }
        }

        public ImageLayout BackgroundImageLayout { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; Invalidate(true); } }
        }

        public bool Enabled
        {
            get { return enabled && (parent == null || parent.Enabled); }
            set { enabled = value; Invalidate(); }
        }

        public Rectangle Bounds
        {
            get { return bounds; }
            set { SetBounds(value); }
        }

        public Point Location
        {
            get { return bounds.Location; }
            set { SetBounds(new Rectangle(value, bounds.Size)); }
        }

        public Size Size
        {
            get { return bounds.Size; }
            set { SetBounds(new Rectangle(bounds.Location, value)); }
        }

        public int Left { get { return bounds.X; } set { Location = new Point(value, bounds.Y); } }
        public int Top { get { return bounds.Y; } set { Location = new Point(bounds.X, value); } }
        public int Width { get { return bounds.Width; } set { Size = new Size(value, bounds.Height); } }
        public int Height { get { return bounds.Height; } set { Size = new Size(bounds.Width, value); } }
        public Rectangle ClientRectangle { get { return new Rectangle(Point.Empty, bounds.Size); } }

        private void SetBounds(Rectangle value)
        {
            if (bounds == value) return;
            Invalidate(true);
            bounds = value;
            Invalidate(true);
        }

        /// <summary>Position of the element inside the host control.</summary>
        internal Point LocationToHost
        {
            get
            {
                Point p = bounds.Location;
                for (DuiBaseControl p2 = parent; p2 != null; p2 = p2.parent)
                    p.Offset(p2.bounds.Location);
                DuiBaseControl root = this;
                while (root.parent != null) root = root.parent;
                IDuiHost dh = HostControl as IDuiHost;
                if (dh != null) p.Offset(dh.GetElementOffset(root));
                return p;
            }
        }

        public event EventHandler Load;
        public event EventHandler Click;
        public event EventHandler<DuiMouseEventArgs> MouseClick;
        public event EventHandler<DuiMouseEventArgs> MouseDown;
        public event EventHandler<DuiMouseEventArgs> MouseUp;
        public event EventHandler<DuiMouseEventArgs> MouseMove;
        public event EventHandler<MouseEventArgs> MouseEnter;
        public event EventHandler MouseLeave;

        /// <summary>Makes a top-level element belong to a host control that draws it (an owner-drawn list).</summary>
        internal void AttachTo(Control host)
        {
            if (parent != null || hostControl == host) return;
            hostControl = host;
            Attach();
        }

        internal void Attach()
        {
            if (!Loaded && HostControl != null)
            {
                Loaded = true;
                OnLoad(EventArgs.Empty);
            }
            if (controls != null)
                foreach (DuiBaseControl c in controls.ToArray()) if (c != null) c.Attach();
        }

        protected virtual void OnLoad(EventArgs e) { Load?.Invoke(this, e); }
        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }

        protected virtual void OnMouseEnter(MouseEventArgs e)
        {
            IsMouseEnter = true;
            MouseEnter?.Invoke(this, e);
        }

        protected virtual void OnMouseLeave(EventArgs e)
        {
            IsMouseEnter = false;
            MouseLeave?.Invoke(this, e);
        }

        protected virtual void OnMouseDown(DuiMouseEventArgs e) { MouseDown?.Invoke(this, e); }
        protected virtual void OnMouseUp(DuiMouseEventArgs e) { MouseUp?.Invoke(this, e); }
        protected virtual void OnMouseMove(DuiMouseEventArgs e) { MouseMove?.Invoke(this, e); }

        protected virtual void OnMouseClick(DuiMouseEventArgs e)
        {
            MouseClick?.Invoke(this, e);
            OnClick(e);
        }

        internal void RaiseMouseEnter(MouseEventArgs e) { OnMouseEnter(e); }
        internal void RaiseMouseLeave(EventArgs e) { OnMouseLeave(e); }
        internal void RaiseMouseDown(DuiMouseEventArgs e) { OnMouseDown(e); }
        internal void RaiseMouseUp(DuiMouseEventArgs e) { OnMouseUp(e); }
        internal void RaiseMouseMove(DuiMouseEventArgs e) { OnMouseMove(e); }
        internal void RaiseMouseClick(DuiMouseEventArgs e) { OnMouseClick(e); }

        /// <summary>Draws the element and its children; g is translated to the element's origin.</summary>
        internal void PaintAll(Graphics g, Rectangle clip)
        {
            if (!visible) return;
            var state = g.Save();
            g.TranslateTransform(bounds.X, bounds.Y);
            g.IntersectClip(new Rectangle(Point.Empty, bounds.Size));
            try
            {
                PaintEventArgs e = new PaintEventArgs(g, new Rectangle(Point.Empty, bounds.Size));
                OnPaintBackground(e);
                OnPaint(e);
                if (controls != null)
                    foreach (DuiBaseControl c in controls.ToArray()) if (c != null) c.PaintAll(g, clip);
            }
            finally { g.Restore(state); }
        }

        protected virtual void OnPaintBackground(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (backColor.A > 0)
                using (SolidBrush b = new SolidBrush(backColor)) g.FillRectangle(b, e.ClipRectangle);
            if (backgroundImage != null)
            {
                if (BackgroundImageLayout == ImageLayout.Stretch || BackgroundImageLayout == ImageLayout.Zoom)
                    g.DrawImage(backgroundImage, e.ClipRectangle);
                else if (BackgroundImageLayout == ImageLayout.Center)
                    g.DrawImage(backgroundImage, (Width - backgroundImage.Width) / 2, (Height - backgroundImage.Height) / 2, backgroundImage.Width, backgroundImage.Height);
                else
                    g.DrawImage(backgroundImage, 0, 0, backgroundImage.Width, backgroundImage.Height);
            }
            if (BackgroundRender.RenderBorders && BackgroundRender.BorderWidth > 0)
                using (Pen p = new Pen(BackgroundRender.BorderColor, BackgroundRender.BorderWidth))
                    g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }

        protected virtual void OnPaint(PaintEventArgs e) { }

        /// <summary>The deepest visible element under a point given in this element's coordinates.</summary>
        internal DuiBaseControl HitTest(Point p)
        {
            if (!visible || !new Rectangle(Point.Empty, bounds.Size).Contains(p)) return null;
            if (controls != null)
            {
                for (int i = controls.Count - 1; i >= 0; i--)
                {
                    DuiBaseControl c = controls[i];
                    if (c == null) continue;
                    DuiBaseControl hit = c.HitTest(new Point(p.X - c.bounds.X, p.Y - c.bounds.Y));
                    if (hit != null) return hit;
                }
            }
            return this;
        }

        public void Invalidate() { Invalidate(false); }

        private void Invalidate(bool whole)
        {
            Control host = HostControl;
            if (host == null || layoutSuspended > 0) return;
            host.Invalidate();
        }

        public void Refresh() { Invalidate(); }
        public void SuspendLayout() { layoutSuspended++; }
        public void ResumeLayout() { ResumeLayout(true); }
        public void ResumeLayout(bool performLayout) { if (layoutSuspended > 0) layoutSuspended--; Invalidate(); }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Text)) return Text;
            if (controls != null)
                foreach (DuiBaseControl c in controls)
                    if (c != null && !string.IsNullOrEmpty(c.ToString())) return c.ToString();
            return "";
        }

        private bool isDisposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed) return;
            isDisposed = true;
            if (disposing && controls != null)
                foreach (DuiBaseControl c in controls.ToArray()) if (c != null) c.Dispose();
        }
    }

    /// <summary>A control that holds DirectUI elements.</summary>
    internal interface IDuiHost
    {
        /// <summary>Where a top-level element sits in the host (for lists that scroll or stack items).</summary>
        Point GetElementOffset(DuiBaseControl element);
    }
}

// Stand-in for the DSkin skin library (commercial, not available): border settings of a control.
using System.ComponentModel;
using System.Drawing;

namespace DSkin.Common
{
    /// <summary>Per-side border colours and widths; the Windows Forms control draws them around its edge.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class Borders
    {
        public Color TopColor { get; set; } = Color.Black;
        public Color BottomColor { get; set; } = Color.Black;
        public Color LeftColor { get; set; } = Color.Black;
        public Color RightColor { get; set; } = Color.Black;
        public int TopWidth { get; set; }
        public int BottomWidth { get; set; }
        public int LeftWidth { get; set; }
        public int RightWidth { get; set; }

        public Color AllColor
        {
            get { return TopColor; }
            set { TopColor = BottomColor = LeftColor = RightColor = value; }
        }

        public int AllWidth
        {
            get { return TopWidth; }
            set { TopWidth = BottomWidth = LeftWidth = RightWidth = value; }
        }

        /// <summary>Draws the borders inside the given rectangle.</summary>
        public void Draw(Graphics g, Rectangle r)
        {
            Side(g, TopColor, TopWidth, new Rectangle(r.Left, r.Top, r.Width, TopWidth));
            Side(g, BottomColor, BottomWidth, new Rectangle(r.Left, r.Bottom - BottomWidth, r.Width, BottomWidth));
            Side(g, LeftColor, LeftWidth, new Rectangle(r.Left, r.Top, LeftWidth, r.Height));
            Side(g, RightColor, RightWidth, new Rectangle(r.Right - RightWidth, r.Top, RightWidth, r.Height));
        }

        private static void Side(Graphics g, Color c, int w, Rectangle r)
        {
            if (w <= 0 || c.A == 0) return;
            using (SolidBrush b = new SolidBrush(c)) g.FillRectangle(b, r);
        }
    }
}

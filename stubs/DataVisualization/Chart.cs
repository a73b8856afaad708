/*
 * Stand-in for the chart control of System.Windows.Forms.DataVisualization (Mono's throws
 * NotImplementedException on ChartAreas.Add). Only the members 001's AnalyseControl and its designer
 * use: a chart with areas, legends and series, bound to a DataTable through DataSource / DataBind,
 * drawn as one line per series with the X labels from XValueMember and the legend at the bottom.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, FastLine }

    public enum ChartValueType { Auto, String }

    public enum ChartColorPalette { None, Bright }

    public enum Docking { Top, Right, Bottom, Left }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartArea : ChartNamedElement { }

    public class Legend : ChartNamedElement
    {
        public StringAlignment Alignment { get; set; }
        /// <summary>
        /// Docking is never read here, so the legend is always drawn at the bottom; the library
        /// docks it on the named side.
        /// </summary>
        public Docking Docking { get; set; }
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint> { }

    public class Series : ChartNamedElement
    {
        public Series() { Points = new DataPointCollection(); }
        public Series(string name) : this() { Name = name; }

        /// <summary>
        /// ChartArea, Legend, XValueType and ToolTip are stored but never read here, so all series
        /// share one plot and show no tooltip; the library places series by these names and shows
        /// tooltips on hover.
        /// </summary>
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public string Legend { get; set; }
        public string XValueMember { get; set; }
        public ChartValueType XValueType { get; set; }
        public string YValueMembers { get; set; }
        public string ToolTip { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    /// <summary>A chart's element list; any change repaints the chart.</summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        private readonly Control owner;
        internal ChartElementCollection(Control owner) { this.owner = owner; }
        /// <summary>
        /// Names are neither checked nor looked up here, unlike the library's collections, which
        /// reject a duplicate name and can be indexed by name.
        /// </summary>
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); owner.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); owner.Invalidate(); }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Bright = { Color.Green, Color.Blue, Color.Purple, Color.Lime, Color.Fuchsia,
            Color.Teal, Color.Yellow, Color.Gray, Color.Aqua, Color.Navy, Color.Maroon, Color.Red };

        public Chart()
        {
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Legends = new ChartElementCollection<Legend>(this);
            Series = new ChartElementCollection<Series>(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartElementCollection<Legend> Legends { get; private set; }
        public ChartElementCollection<Series> Series { get; private set; }
        public object DataSource { get; set; }
        /// <summary>
        /// Palette is stored but never read here; series colours always come from the Bright list
        /// in series order.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Fills every series' points from the bound DataTable: X label from XValueMember, Y from YValueMembers.</summary>
        public void DataBind()
        {
            // Only a DataTable binds here, and any other source leaves the points unchanged; the
            // library also binds views, lists and other enumerable sources.
            var table = DataSource as DataTable;
            if (table == null) return;
            foreach (var s in Series)
            {
                s.Points.Clear();
                foreach (DataRow row in table.Rows)
                {
                    s.Points.Add(new DataPoint
                    {
                        AxisLabel = string.IsNullOrEmpty(s.XValueMember) ? "" : Convert.ToString(row[s.XValueMember]),
                        YValues = new[] { Convert.ToDouble(row[s.YValueMembers]) }
                    });
                }
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int fh = Font.Height;
            int legendH = Legends.Count > 0 && Series.Count > 0 ? fh + 10 : 0;
            var plot = new Rectangle(45, 10, Width - 60, Height - 20 - fh - legendH);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            int n = Series.Count > 0 ? Series.Max(s => s.Points.Count) : 0;
            double max = Math.Max(1, Series.SelectMany(s => s.Points).Select(p => p.YValues[0]).DefaultIfEmpty(0).Max());

            // Grid lines with the value scale on the left.
            for (int i = 0; i <= 5; i++)
            {
                int y = plot.Bottom - plot.Height * i / 5;
                g.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
                var text = (max * i / 5).ToString("0.#");
                g.DrawString(text, Font, Brushes.Black, plot.Left - 4 - g.MeasureString(text, Font).Width, y - fh / 2);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (n == 0) return;
            Func<int, float> x = i => plot.Left + plot.Width * (i + 0.5f) / n;

            // X labels from the first series, thinned out when they would overlap.
            var labels = Series.First(s => s.Points.Count == n).Points;
            float widest = labels.Max(p => g.MeasureString(p.AxisLabel ?? "", Font).Width) + 4;
            int step = Math.Max(1, (int)Math.Ceiling(widest * n / plot.Width));
            for (int i = 0; i < n; i += step)
            {
                var w = g.MeasureString(labels[i].AxisLabel ?? "", Font).Width;
                g.DrawString(labels[i].AxisLabel, Font, Brushes.Black, x(i) - w / 2, plot.Bottom + 3);
            }

            // One line per series.
            for (int k = 0; k < Series.Count; k++)
            {
                var s = Series[k];
                var pts = s.Points.Select((p, i) => new PointF(x(i), (float)(plot.Bottom - plot.Height * p.YValues[0] / max))).ToArray();
                using (var pen = new Pen(Bright[k % Bright.Length], 2))
                {
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                }
                if (s.IsValueShownAsLabel)
                    for (int i = 0; i < pts.Length; i++)
                        g.DrawString(s.Points[i].YValues[0].ToString(), Font, Brushes.Black, pts[i].X, pts[i].Y - fh);
            }

            // Legend at the bottom: a colour swatch and the name of each series.
            if (legendH == 0) return;
            var widths = Series.Select(s => 20 + g.MeasureString(s.Name ?? "", Font).Width + 10).ToArray();
            float lx = Legends[0].Alignment == StringAlignment.Near ? plot.Left
                : Legends[0].Alignment == StringAlignment.Far ? plot.Right - widths.Sum() : (Width - widths.Sum()) / 2;
            float ly = Height - legendH + 2;
            for (int k = 0; k < Series.Count; k++)
            {
                using (var brush = new SolidBrush(Bright[k % Bright.Length]))
                    g.FillRectangle(brush, lx, ly + fh / 2 - 3, 16, 6);
                g.DrawString(Series[k].Name, Font, Brushes.Black, lx + 20, ly);
                lx += widths[k];
            }
        }
    }
}

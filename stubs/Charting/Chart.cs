// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization) under Mono,
// whose own assembly is a non-working stub. Chart keeps the areas, series and titles it is given
// and paints them plainly: the visible titles as text, a frame for the plot area of the first
// chart area, and each enabled series as a line (or small marks for SeriesChartType.Point) scaled
// to its axes. No legends, grids or axis labels.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting {
    public class Chart : Control, ISupportInitialize {
        private static readonly Color[] palette = {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown,
            Color.Magenta, Color.Olive, Color.Navy, Color.Black, Color.DeepSkyBlue, Color.Gray };

        public Chart() {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = ClientRectangle;
            plot.Inflate(-10, -10);
            // Each title takes one line of text off its side of the plot area, so titles on the
            // same side stack outwards-in.
            foreach (Title t in Titles.Where(t => t.Visible && !string.IsNullOrEmpty(t.Text))) {
                SizeF size = g.MeasureString(t.Text, Font);
                int h = (int)Math.Ceiling(size.Height) + 4;
                switch (t.Docking) {
                    case Docking.Top:
                        g.DrawString(t.Text, Font, Brushes.Black, plot.Left + (plot.Width - size.Width) / 2, plot.Top);
                        plot.Y += h; plot.Height -= h;
                        break;
                    case Docking.Bottom:
                        g.DrawString(t.Text, Font, Brushes.Black, plot.Left + (plot.Width - size.Width) / 2, plot.Bottom - size.Height);
                        plot.Height -= h;
                        break;
                    case Docking.Left:
                        g.TranslateTransform(plot.Left, plot.Top + (plot.Height + size.Width) / 2);
                        g.RotateTransform(-90);
                        g.DrawString(t.Text, Font, Brushes.Black, 0, 0);
                        g.ResetTransform();
                        plot.X += h; plot.Width -= h;
                        break;
                    case Docking.Right:
                        g.TranslateTransform(plot.Right, plot.Top + (plot.Height - size.Width) / 2);
                        g.RotateTransform(90);
                        g.DrawString(t.Text, Font, Brushes.Black, 0, 0);
                        g.ResetTransform();
                        plot.Width -= h;
                        break;
                }
            }
            if (ChartAreas.Count == 0 || plot.Width <= 0 || plot.Height <= 0) return;
            g.DrawRectangle(Pens.Black, plot);

            ChartArea area = ChartAreas[0];
            var data = Series.Where(s => s.Enabled).Select(s => (series: s, values: Values(s, area).ToList())).ToList();
            Range(area.AxisX, data.SelectMany(d => d.values.Select(v => v[0])), out double x0, out double x1);
            Range(area.AxisY, data.Where(d => d.series.YAxisType == AxisType.Primary).SelectMany(d => d.values.Select(v => v[1])), out double y0, out double y1);
            Range(area.AxisY2, data.Where(d => d.series.YAxisType == AxisType.Secondary).SelectMany(d => d.values.Select(v => v[1])), out double z0, out double z1);
            g.SetClip(plot);
            foreach (var d in data) {
                bool secondary = d.series.YAxisType == AxisType.Secondary;
                double lo = secondary ? z0 : y0, hi = secondary ? z1 : y1;
                using (Pen pen = new Pen(palette[Series.IndexOf(d.series) % palette.Length])) {
                    PointF? last = null;
                    foreach (double[] v in d.values) {
                        PointF p = new PointF(Clamp(plot.Left + (v[0] - x0) / (x1 - x0) * plot.Width),
                                              Clamp(plot.Bottom - (v[1] - lo) / (hi - lo) * plot.Height));
                        if (float.IsNaN(p.X) || float.IsNaN(p.Y)) { last = null; continue; }
                        if (d.series.ChartType == SeriesChartType.Point) g.DrawRectangle(pen, p.X - 2, p.Y - 2, 4, 4);
                        else if (last != null) g.DrawLine(pen, last.Value, p);
                        last = p;
                    }
                }
            }
            g.ResetClip();
        }

        // GDI+ fails on coordinates far outside the picture; the clip hides these anyway.
        private static float Clamp(double v) => (float)Math.Max(-1e5, Math.Min(1e5, v));

        // log10 on a logarithmic axis; NaN (a gap in the line) for values it cannot show.
        private static double Scale(Axis axis, double v) => !axis.IsLogarithmic ? v : v > 0 ? Math.Log10(v) : double.NaN;

        // x and y of each point, scaled for its axes; a series whose X values are all 0 (AddY) is
        // drawn against the point index from 1, like the framework's control.
        private static IEnumerable<double[]> Values(Series s, ChartArea area) {
            bool indexed = s.Points.All(p => p.XValue == 0);
            Axis axisY = (s.YAxisType == AxisType.Secondary) ? area.AxisY2 : area.AxisY;
            return s.Points.Select((p, i) => new[] { Scale(area.AxisX, indexed ? i + 1 : p.XValue), Scale(axisY, p.YValues[0]) });
        }

        // Minimum or Maximum set to NaN is taken from the data (0..1 when there is none).
        private static void Range(Axis axis, IEnumerable<double> data, out double lo, out double hi) {
            List<double> finite = data.Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            lo = !double.IsNaN(axis.Minimum) ? Scale(axis, axis.Minimum) : (finite.Count > 0) ? finite.Min() : 0;
            hi = !double.IsNaN(axis.Maximum) ? Scale(axis, axis.Maximum) : (finite.Count > 0) ? finite.Max() : 1;
            if (hi == lo) { lo -= 1; hi += 1; }
        }
    }
}

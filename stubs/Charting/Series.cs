// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization) under Mono,
// whose own assembly is a non-working stub. This file holds the series and their points; adding,
// removing or clearing points makes the chart repaint.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting {
    public enum SeriesChartType { Point, Line }

    public class DataPoint {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
    }

    /// <summary>
    /// AddY leaves XValue at 0; a series whose points all have XValue 0 is drawn against the point
    /// index, like the framework's control does.
    /// </summary>
    public class DataPointCollection : Collection<DataPoint> {
        private readonly Series series;

        internal DataPointCollection(Series series) { this.series = series; }

        public int AddXY(double xValue, double yValue) {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
            return Count - 1;
        }

        public int AddY(double yValue) => AddXY(0, yValue);

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Chart?.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Chart?.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); series.Chart?.Invalidate(); }
    }

    public class Series : ChartNamedElement {
        public Series() { Points = new DataPointCollection(this); }

        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public AxisType YAxisType { get; set; } = AxisType.Primary;
        public bool Enabled { get; set; } = true;
        public string LegendText { get; set; } = "";
        public DataPointCollection Points { get; }
    }
}

// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization) under Mono,
// whose own assembly is a non-working stub. This file holds the chart areas with their axes, the
// titles and the named collections; they only keep the values they are given for Chart to paint.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting {
    public enum AxisType { Primary, Secondary }

    public enum Docking { Top, Right, Bottom, Left }

    public abstract class ChartNamedElement {
        public string Name { get; set; } = "";
        internal Chart Chart;
    }

    /// <summary>
    /// Holds the areas, series or titles of a chart; indexed by position or by name (null when no
    /// element has that name).
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart) { this.chart = chart; }

        public T this[string name] => this.FirstOrDefault(e => e.Name == name);

        protected override void InsertItem(int index, T item) {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class Grid {
        public Color LineColor { get; set; } = Color.Black;
    }

    /// <summary>
    /// NaN in Minimum or Maximum means automatic: Chart takes that end from the data.
    /// </summary>
    public class Axis {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public bool IsLogarithmic { get; set; }
        public Grid MajorGrid { get; } = new Grid();
    }

    public class ChartArea : ChartNamedElement {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
    }

    public class Title : ChartNamedElement {
        public string Text { get; set; } = "";
        public Docking Docking { get; set; } = Docking.Top;
        public bool Visible { get; set; } = true;
    }
}

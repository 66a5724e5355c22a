// Stand-in for the TeeChart ActiveX chart (AxTChart) that draws the curves. Series(i) gives a
// series that keeps its points; the control draws each series as a line, nothing more.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AxTeeChart
{
    public class AxTChart : Control
    {
        readonly List<ChartSeries> series = new List<ChartSeries>();

        public AxTChart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        /// <summary>
        /// Creates any missing series on demand, so Series(0) works here on a chart with no series;
        /// in TeeChart a series has to be added (AddSeries) before Series can reach it.
        /// </summary>
        public ChartSeries Series(int index)
        {
            while (series.Count <= index)
            {
                series.Add(new ChartSeries(this));
            }
            return series[index];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(Text, Font, Brushes.Black, 2, 2);
            foreach (ChartSeries s in series.Where(s => s.Count > 1))
            {
                double min = s.Values.Min(), max = s.Values.Max();
                double span = max > min ? max - min : 1;
                PointF[] points = s.Values.Select((v, i) => new PointF(
                    10 + i * (Width - 20f) / (s.Count - 1),
                    Height - 10 - (float)((v - min) / span) * (Height - 30))).ToArray();
                e.Graphics.DrawLines(Pens.Red, points);
                e.Graphics.DrawString(s.Labels[s.Count - 1] + "  " + s.Values[s.Count - 1].ToString("F2"), Font, Brushes.Blue, 2, 16);
            }
        }
    }

    public class ChartSeries
    {
        readonly Control owner;
        public readonly List<double> Values = new List<double>();
        public readonly List<string> Labels = new List<string>();

        public ChartSeries(Control owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return Values.Count; }
        }

        public void Add(double value, string label)
        {
            Values.Add(value);
            Labels.Add(label);
            owner.Invalidate();
        }

        public void Delete(int index)
        {
            Values.RemoveAt(index);
            Labels.RemoveAt(index);
            owner.Invalidate();
        }

        public void Clear()
        {
            Values.Clear();
            Labels.Clear();
            owner.Invalidate();
        }
    }
}

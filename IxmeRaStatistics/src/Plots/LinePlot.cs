using System.Collections.Generic;
using System.Linq;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Lines of values over categories X.
	/// </summary>
	public class LinePlot : Plot
	{
		public class Line
		{
			public string Label;
			public LineStyle Style;
			public PointStyle PointStyle;
			public bool ShowInLegend = true;
			public readonly List<double> Values;

			public Line(string label, IEnumerable<double> values)
			{
				Label = label;
				Values = values.ToList();
			}
		}

		/// <summary>
		/// The heading of the lines in the legend.
		/// </summary>
		public string LegendQuantity;
		public readonly List<string> X;
		public readonly List<Line> Lines = new List<Line>();

		public LinePlot(IEnumerable<string> x, string xTitle, string yTitle)
		{
			X = x.ToList();
			XAxis = new Axis(xTitle);
			YAxis = new Axis(yTitle);
		}

		/// <summary>
		/// Adds a line, a value per X, and fits the Y scale to all the lines.
		/// </summary>
		public Line AddLine(string label, IEnumerable<double> values)
		{
			var line = new Line(label, values);
			Lines.Add(line);
			var all = Lines.SelectMany(l => l.Values).Where(v => !double.IsNaN(v)).ToList();
			if (all.Count > 0)
				YAxis.SetScale(all.Min(), all.Max());
			return line;
		}
	}
}

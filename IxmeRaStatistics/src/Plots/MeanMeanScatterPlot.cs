using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Mean-mean scatter plot (diffogram) of pairwise comparisons: for each pair i &lt; j the point
	/// (mean i, mean j) with the interval of the difference mean i − mean j drawn across it at −45°,
	/// from where x − y is the lower limit to where it is the upper; it crosses the identity line
	/// exactly when the interval holds 0.
	/// </summary>
	public class MeanMeanScatterPlot : XYPlot
	{
		/// <summary>
		/// differenceCI(i, j) is the interval of mean i − mean j.
		/// </summary>
		public MeanMeanScatterPlot(string title, IList<string> groups, IList<double> means, Func<int, int, Interval> differenceCI)
			: base(title, title)
		{
			IdentityLine = IdentityLineTypes.IdentitySquare;
			var points = new List<PointD>();
			var labels = new List<string>();
			for (int i = 0; i < means.Count; ++i)
				for (int j = i + 1; j < means.Count; ++j)
				{
					double d = means[i] - means[j];
					var ci = differenceCI(i, j);
					var significant = ci.Lower > 0 || ci.Upper < 0;
					points.Add(new PointD(means[i], means[j]));
					labels.Add(groups[i] + " - " + groups[j]);
					Vectors.Add(new Vector(null, new PointD(means[i] + (ci.Lower - d) / 2, means[j] - (ci.Lower - d) / 2),
						new PointD(means[i] + (ci.Upper - d) / 2, means[j] - (ci.Upper - d) / 2))
					{
						LineStyle = significant ? PlotStyle.Current?.MeanMeanPlotStyle.SignificantDifference : PlotStyle.Current?.MeanMeanPlotStyle.NonSignificantDifference
					});
				}
			AddXY(null, points, labels).PointStyle = PlotStyle.Current?.MeanMeanPlotStyle.Mean;
			UpdateAxes();
			// Both axes on one scale, so the identity line runs at 45°.
			double min = Math.Min(XAxis.Scale.Min, YAxis.Scale.Min), max = Math.Max(XAxis.Scale.Max, YAxis.Scale.Max);
			XAxis.SetScale(min, max);
			YAxis.SetScale(min, max);
		}
	}
}

using System.Collections.Generic;
using System.Linq;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Bars of given heights at 0, 1, 2, ..., optionally with their cumulative proportion of the
	/// total overlaid on the secondary Y axis (0 to 1).
	/// </summary>
	public class BarPlot : Plot
	{
		public readonly List<double> Values;
		public bool OverlayCumulative;
		public readonly Axis SecondaryYAxis;

		public BarPlot(IEnumerable<double> values, string xTitle, string yTitle)
		{
			Values = values.ToList();
			XAxis = new Axis(xTitle);
			XAxis.SetScale(0, Values.Count, 1);
			YAxis = new Axis(yTitle, 0, Values.DefaultIfEmpty(0).Max());
			SecondaryYAxis = new Axis("Cumulative proportion");
			SecondaryYAxis.SetScale(0, 1, 0.2);
		}
	}
}

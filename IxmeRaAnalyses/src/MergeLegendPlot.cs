using System.Collections.Generic;
using IxmeRa.Statistics.Plots;

namespace IxmeRa.Analyses
{
	/// <summary>
	/// A plot that draws only the legend merged from the other plots of its chart: the report's
	/// cell plots.
	/// </summary>
	public class MergeLegendPlot : Plot
	{
		public IEnumerable<Report.Chart.CellPlot> Plots;

		public MergeLegendPlot(IEnumerable<Report.Chart.CellPlot> plots)
		{
			Plots = plots;
		}
	}
}

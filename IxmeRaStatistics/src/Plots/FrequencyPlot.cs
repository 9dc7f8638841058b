using System;
using System.Linq;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Bar or pie chart of a contingency table: one-way, a bar per column level (in the table's
	/// display order), optionally with the cumulative relative frequency overlaid; two-way, a bar
	/// per row with a series per column level.
	/// </summary>
	public class FrequencyPlot : Plot
	{
		public enum Styles
		{
			Bar,
			Column,
			Pie
		}

		/// <summary>
		/// The units of the frequency axis. Count, Percent and RelativeFrequencyPcnt are second
		/// names; Cumulative puts the axis in cumulative proportions.
		/// </summary>
		public enum AxisTypes
		{
			Frequency,
			RelativeFrequency,
			RelativeFrequencyPercent,
			Cumulative,
			Count = Frequency,
			Percent = RelativeFrequencyPercent,
			RelativeFrequencyPcnt = RelativeFrequencyPercent
		}

		public readonly ContingencyTable ContingencyTable;
		public Styles Style;
		public AxisTypes AxisType;
		public string LabelX, LabelY;
		public string LegendQuantity;
		public bool IsSingleStackedBar;
		public bool UseLegendForColor;
		public bool VaryColor;
		public FillStyle FillStyle = PlotStyle.Current?.FrequencyPlot.Fill;
		public bool ShowFrequencyLabel;
		public bool ShowCumulativeFrequencyLabel;
		public bool OverlayCumulative;
		/// <summary>
		/// The cumulative line steps at the bars' right edges rather than their centres.
		/// </summary>
		public bool OffsetCumulativeLine;
		/// <summary>
		/// Scale the frequency axis so the total lines up with 100% on the cumulative axis.
		/// </summary>
		public bool LockCumulativeToFrequency;
		public bool ShowSecondaryCumulativeAxis;
		/// <summary>
		/// The cumulative axis, 0 to 1, on the right.
		/// </summary>
		public Axis YAxisRight;

		/// <summary>
		/// X: a unit per bar (column levels one-way, rows two-way); Y: 0 to a nice scale over the
		/// frequencies in the axis type.
		/// </summary>
		public FrequencyPlot(ContingencyTable table, Styles style = Styles.Column, AxisTypes axisType = AxisTypes.Frequency)
		{
			ContingencyTable = table;
			Style = style;
			AxisType = axisType;
			LabelX = table.ColumnLabel;
			LabelY = table.RowLabel;
			YAxisRight = new Axis("Cumulative percent") { Format = IxmeRa.Stdlib.Format.PercentSF3 };
			YAxisRight.SetScale(0, 1, 0.2);
			UpdateAxes();
		}

		/// <summary>
		/// Fits the axes to the table; call it again after changing IsSingleStackedBar, AxisType or
		/// LockCumulativeToFrequency.
		/// </summary>
		public void UpdateAxes()
		{
			var table = ContingencyTable;
			XAxis.Title = table.Is1way ? table.ColumnLabel : table.RowLabel;
			XAxis.SetScale(0, table.Is1way ? (IsSingleStackedBar ? 1 : table.Columns) : table.Rows, 1);
			YAxis.Title = AxisTitle();
			double max = 0;
			if (table.Is1way)
				max = IsSingleStackedBar ? Enumerable.Range(0, table.Columns).Sum(i => GetFrequency(i, false))
					: Enumerable.Range(0, table.Columns).Select(i => GetFrequency(i, false)).DefaultIfEmpty(0).Max();
			else
				for (int i = 0; i < table.Rows; ++i)
					for (int j = 0; j < table.Columns; ++j)
						max = Math.Max(max, GetFrequency(i, j));
			if (LockCumulativeToFrequency)
				YAxis.SetScale(0, Scaled(1), Scaled(0.2));
			else
				YAxis.SetScale(0, max);
		}

		string AxisTitle()
		{
			switch (AxisType)
			{
				case AxisTypes.Frequency: return "Frequency";
				case AxisTypes.RelativeFrequency: return "Relative frequency";
				case AxisTypes.RelativeFrequencyPercent: return "Relative frequency (%)";
				default: return "Cumulative proportion";
			}
		}

		/// <summary>
		/// A proportion of the total in the axis type's units.
		/// </summary>
		double Scaled(double proportion)
		{
			switch (AxisType)
			{
				case AxisTypes.Frequency: return proportion * ContingencyTable.N;
				case AxisTypes.RelativeFrequencyPercent: return proportion * 100;
				default: return proportion;
			}
		}

		/// <summary>
		/// One-way: the frequency of the bar at display position i, as a proportion of the total when
		/// proportion is set, else in the axis type's units.
		/// </summary>
		public double GetFrequency(int i, bool proportion)
		{
			double p = ContingencyTable.ColumnTotals[i].ProportionOfTotal;
			return proportion ? p : Scaled(p);
		}

		/// <summary>
		/// Two-way: the frequency of a row and column in the axis type's units.
		/// </summary>
		public double GetFrequency(int row, int column)
		{
			return Scaled(ContingencyTable[row, column].ProportionOfTotal);
		}

		public string FormatFrequencyLabel(double value)
		{
			switch (AxisType)
			{
				case AxisTypes.Frequency: return value.ToString("0.###");
				case AxisTypes.RelativeFrequencyPercent: return value.ToString("0.#") + "%";
				default: return value.ToString("0.###");
			}
		}

		/// <summary>
		/// A cumulative proportion as a percent.
		/// </summary>
		public string FormatCumulativeFrequencyLabel(double proportion)
		{
			return (proportion * 100).ToString("0.#") + "%";
		}
	}
}

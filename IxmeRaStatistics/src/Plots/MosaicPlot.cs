using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Mosaic plot of a two-way table: a column per column level, as wide as its proportion of the
	/// total (X 0 to 100), split into the rows by their proportions of the column (Y 0 to 1). The
	/// cells are coloured by row level, or by value: the Pearson residual (O − E) / √E.
	/// </summary>
	public class MosaicPlot : Plot
	{
		public enum ColourBys
		{
			Category,
			Value
		}

		public readonly ContingencyTable ContingencyTable;
		public Orientation SplitDirection;
		public ColourBys ColourBy;
		public string LabelY;
		/// <summary>
		/// The heading of the value colour key.
		/// </summary>
		public string LabelValues = "Pearson residual";
		public bool ShowDataLabels;
		/// <summary>
		/// The range the value colours span, in steps of ValueKeyStep: at least ±4, else out to the
		/// largest residual rounded up to a step.
		/// </summary>
		public readonly Interval ValueRange;
		public double ValueKeyStep = 2;

		public MosaicPlot(ContingencyTable table, ColourBys colourBy = ColourBys.Category)
		{
			ContingencyTable = table;
			ColourBy = colourBy;
			LabelY = table.RowLabel;
			double largest = 0;
			foreach (int i in IterateRows())
				foreach (int j in IterateColumns())
					if (!double.IsNaN(GetCellValue(i, j)))
						largest = Math.Max(largest, Math.Abs(GetCellValue(i, j)));
			double bound = Math.Max(4, Math.Ceiling(largest / ValueKeyStep) * ValueKeyStep);
			ValueRange = new Interval(-bound, bound);

			XAxis = ColumnAxis(table);
			YAxis = new Axis(table.RowLabel);
			YAxis.SetScale(0, 1, 0.25);
		}

		/// <summary>
		/// The column levels between ticks at the columns' edges.
		/// </summary>
		static Axis ColumnAxis(ContingencyTable table)
		{
			var axis = new Axis(table.ColumnLabel) { HasBetweenTickMarkLabels = true };
			axis.SetScale(0, 100, 100);
			double x = 0;
			for (int j = 0; j < table.Columns; ++j)
			{
				axis.AddTickMark(x, table.Column(j).ToString());
				x += table.Column(j).ProportionOfTotal * 100;
			}
			axis.AddTickMark(100, null);
			return axis;
		}

		public IEnumerable<int> IterateRows()
		{
			return Enumerable.Range(0, ContingencyTable.Rows);
		}

		public IEnumerable<int> IterateColumns()
		{
			return Enumerable.Range(0, ContingencyTable.Columns);
		}

		/// <summary>
		/// The Pearson residual of a cell, (O − E) / √E; NaN when E is 0.
		/// </summary>
		public double GetCellValue(int row, int column)
		{
			var cell = ContingencyTable[row, column];
			return cell.Expected > 0 ? (cell.N - cell.Expected) / Math.Sqrt(cell.Expected) : double.NaN;
		}

		/// <summary>
		/// Blue above 0 and red below, deeper by each step of ValueKeyStep out to the range's end;
		/// within a step of 0, light grey.
		/// </summary>
		public Color GetCellColour(double value)
		{
			if (double.IsNaN(value))
				return Color.LightGray;
			double steps = Math.Floor(Math.Abs(value) / ValueKeyStep + 1e-9);
			if (steps < 1)
				return Color.LightGray;
			double depth = Math.Min(1, steps * ValueKeyStep / ValueRange.Upper);
			var full = value > 0 ? Color.FromArgb(33, 102, 172) : Color.FromArgb(178, 24, 43);
			Func<int, int> blend = c => (int)Math.Round(255 + (c - 255) * depth);
			return Color.FromArgb(blend(full.R), blend(full.G), blend(full.B));
		}

		/// <summary>
		/// A proportion as a percent.
		/// </summary>
		public string DataLabel(double proportion)
		{
			return (proportion * 100).ToString("0") + "%";
		}
	}
}

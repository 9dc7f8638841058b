using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;

namespace IxmeRa.Statistics
{
	/// <summary>
	/// Counts of the cases by the levels of a row and a column sample (categorical, over the same
	/// cases), with the margins and proportions the frequency, mosaic and agreement plots draw. A
	/// one-way table has the column sample only, in one row.
	/// </summary>
	public class ContingencyTable
	{
		public class Cell
		{
			readonly ContingencyTable _table;
			readonly int _row, _column;

			internal Cell(ContingencyTable table, int row, int column)
			{
				_table = table;
				_row = row;
				_column = column;
			}

			public double N
			{
				get { return _table._n[_row, _column]; }
			}

			public double ProportionOfTotal
			{
				get { return N / _table.N; }
			}

			public double ProportionOfRow
			{
				get { return N / _table.Row(_row).N; }
			}

			public double ProportionOfColumn
			{
				get { return N / _table.Column(_column).N; }
			}

			/// <summary>
			/// The count expected under independence: row total × column total / N.
			/// </summary>
			public double Expected
			{
				get { return _table.Row(_row).N * _table.Column(_column).N / _table.N; }
			}
		}

		public class MarginTotals
		{
			public readonly Dimension Dimension;
			public readonly double[] Values;

			internal MarginTotals(Dimension dimension, double[] values)
			{
				Dimension = dimension;
				Values = values;
			}
		}

		/// <summary>
		/// A row or column total; Cursor is its level.
		/// </summary>
		public class Total
		{
			public readonly int Cursor;
			public readonly double N;
			public readonly double ProportionOfTotal;
			readonly string _label;

			internal Total(int cursor, double n, double total, string label)
			{
				Cursor = cursor;
				N = n;
				ProportionOfTotal = n / total;
				_label = label;
			}

			public override string ToString()
			{
				return _label;
			}
		}

		/// <summary>
		/// The totals of the rows or the columns, in display order (levels, or as sorted).
		/// </summary>
		public class Margin : IEnumerable<Total>
		{
			public readonly MarginTotals Totals;
			internal readonly Total[] _totals;
			internal int[] _order;

			internal Margin(Dimension dimension, double[] n, double total)
			{
				Totals = new MarginTotals(dimension, n);
				_totals = n.Select((x, i) => new Total(i, x, total, dimension.GetLevel(i)?.ToString())).ToArray();
				_order = Enumerable.Range(0, n.Length).ToArray();
			}

			public int Count
			{
				get { return _totals.Length; }
			}

			/// <summary>
			/// The total at display position i.
			/// </summary>
			public Total this[int i]
			{
				get { return _totals[_order[i]]; }
			}

			/// <summary>
			/// The level at display position i.
			/// </summary>
			public int RemapIndex(int i)
			{
				return _order[i];
			}

			/// <summary>
			/// The totals in display order (a report's levels).
			/// </summary>
			public IEnumerator<Total> GetEnumerator()
			{
				for (int i = 0; i < Count; i++)
					yield return this[i];
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class TableModel
		{
			public Hierarchy RowHierarchy, ColumnHierarchy;
			public MarginTotals RowTotals, ColumnTotals;
		}

		readonly double[,] _n;
		public readonly bool Is1way;
		public readonly double N;
		public readonly Margin RowTotals, ColumnTotals;
		public readonly TableModel Model;
		public readonly string RowLabel, ColumnLabel;

		/// <summary>
		/// One-way: the counts of the column sample's levels.
		/// </summary>
		public ContingencyTable(Sample column)
			: this(null, column)
		{
		}

		/// <summary>
		/// Two-way: the cases of the column sample counted by their levels of row and column; a case
		/// missing either is left out.
		/// </summary>
		public ContingencyTable(Sample row, Sample column)
			: this(Count(row, column), row == null ? null : row.Groups, column.Groups, row?.ToString(), column.ToString())
		{
		}

		static double[,] Count(Sample row, Sample column)
		{
			var columns = column.Groups;
			var rows = row == null ? null : row.Groups;
			var n = new double[rows == null ? 1 : rows.Count, columns.Count];
			foreach (Cursor c in column.Cursors)
			{
				int j = column.Values.IsMissing(c) ? -1 : columns.IndexOf(column.Values, c);
				int i = row == null ? 0 : row.Values.IsMissing(c) ? -1 : rows.IndexOf(row.Values, c);
				if (i >= 0 && j >= 0)
					n[i, j]++;
			}
			return n;
		}

		/// <summary>
		/// A table of given counts (e.g. weighted by a frequency variable, or with levels combined or
		/// put in another order) by the levels of rows and columns, counts[row, column]; one-way when
		/// rows is null (counts then has one row).
		/// </summary>
		public ContingencyTable(double[,] counts, Dimension rows, Dimension columns, string rowLabel, string columnLabel)
		{
			Is1way = rows == null;
			rows = rows ?? new Dimension<string>("All") { "All" };
			_n = counts;
			N = _n.Cast<double>().Sum();
			RowTotals = new Margin(rows, Enumerable.Range(0, rows.Count).Select(i => Enumerable.Range(0, columns.Count).Sum(j => _n[i, j])).ToArray(), N);
			ColumnTotals = new Margin(columns, Enumerable.Range(0, columns.Count).Select(j => Enumerable.Range(0, rows.Count).Sum(i => _n[i, j])).ToArray(), N);
			Model = new TableModel
			{
				RowHierarchy = rows.Hierarchy,
				ColumnHierarchy = columns.Hierarchy,
				RowTotals = RowTotals.Totals,
				ColumnTotals = ColumnTotals.Totals
			};
			RowLabel = rowLabel;
			ColumnLabel = columnLabel;
		}

		public int Rows
		{
			get { return _n.GetLength(0); }
		}

		public int Columns
		{
			get { return _n.GetLength(1); }
		}

		public Cell this[int row, int column]
		{
			get { return new Cell(this, row, column); }
		}

		/// <summary>
		/// The total of row level i.
		/// </summary>
		public Total Row(int i)
		{
			return RowTotals._totals[i];
		}

		/// <summary>
		/// The total of column level i.
		/// </summary>
		public Total Column(int i)
		{
			return ColumnTotals._totals[i];
		}

		/// <summary>
		/// Puts the columns in display order: as the levels, by descending or ascending total (ties
		/// as the levels), or by name.
		/// </summary>
		public void SortColumns(Frequencies.SortBys sortBy)
		{
			var order = Enumerable.Range(0, Columns);
			switch (sortBy)
			{
				case Frequencies.SortBys.DescendingFrequency:
					order = order.OrderByDescending(j => Column(j).N);
					break;
				case Frequencies.SortBys.AscendingFrequency:
					order = order.OrderBy(j => Column(j).N);
					break;
				case Frequencies.SortBys.Alphabetical:
					order = order.OrderBy(j => Column(j).ToString(), StringComparer.CurrentCultureIgnoreCase);
					break;
			}
			ColumnTotals._order = order.ToArray();
		}
	}
}

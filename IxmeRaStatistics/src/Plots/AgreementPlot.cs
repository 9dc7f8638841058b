using System;
using System.Collections.Generic;
using System.Linq;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Bangdiwala's agreement chart of a square table (rater A in the rows, rater B in the
	/// columns): along the diagonal a rectangle per category, as wide as its column total and as
	/// high as its row total (as proportions of N; X 0 to 100, Y 0 to 1), holding a box per
	/// agreement level b: the cells within b categories of the diagonal.
	/// </summary>
	public class AgreementPlot : Plot
	{
		public class Box
		{
			/// <summary>
			/// The box's height and width: the row's and the column's cells within the level.
			/// </summary>
			public double AgreementRow, AgreementColumn;
			/// <summary>
			/// The box's place in its rectangle: the row's and the column's cells before the level.
			/// </summary>
			public double OffsetX, OffsetY;
		}

		public class Rectangle
		{
			public double MaximumAgreementRow, MaximumAgreementColumn;
			/// <summary>
			/// A box per level, exact agreement (level 0) first.
			/// </summary>
			public Box[] Agreement;
		}

		public readonly Rectangle[] Rectangles;
		/// <summary>
		/// The weight of each agreement level, 1 for exact agreement.
		/// </summary>
		public readonly double[] Weights;

		/// <summary>
		/// With the weights of the levels (one level, {1}, for exact agreement only).
		/// </summary>
		public AgreementPlot(ContingencyTable table, double[] weights)
		{
			Weights = weights;
			int k = Math.Min(table.Rows, table.Columns);
			double n = table.N;
			Rectangles = new Rectangle[k];
			for (int i = 0; i < k; ++i)
			{
				var r = new Rectangle
				{
					MaximumAgreementRow = table.Row(i).N / n,
					MaximumAgreementColumn = table.Column(i).N / n,
					Agreement = new Box[weights.Length]
				};
				for (int b = 0; b < weights.Length; ++b)
				{
					int from = Math.Max(0, i - b), to = Math.Min(k - 1, i + b);
					r.Agreement[b] = new Box
					{
						AgreementRow = Sum(from, to, j => table[i, j].N) / n,
						AgreementColumn = Sum(from, to, j => table[j, i].N) / n,
						OffsetY = Sum(0, from - 1, j => table[i, j].N) / n,
						OffsetX = Sum(0, from - 1, j => table[j, i].N) / n
					};
				}
				Rectangles[i] = r;
			}

			XAxis = EdgeAxis(table.ColumnLabel, n, Rectangles.Select(r => r.MaximumAgreementColumn), table, true);
			YAxis = EdgeAxis(table.RowLabel, 1, Rectangles.Select(r => r.MaximumAgreementRow), table, false);
		}

		/// <summary>
		/// Weights 1 − (b / (k − 1))^power for levels b = 0 to levels − 1 (power 1 linear, 2
		/// quadratic).
		/// </summary>
		public static double[] LevelWeights(int k, int levels, int power)
		{
			return Enumerable.Range(0, levels).Select(b => k > 1 ? 1 - Math.Pow((double)b / (k - 1), power) : 1).ToArray();
		}

		public IEnumerable<Rectangle> IterateAgreement()
		{
			return Rectangles;
		}

		static double Sum(int from, int to, Func<int, double> value)
		{
			double sum = 0;
			for (int j = from; j <= to; ++j)
				sum += value(j);
			return sum;
		}

		/// <summary>
		/// 0 to max, ticks at the rectangles' edges, the category names between them.
		/// </summary>
		static Axis EdgeAxis(string title, double max, IEnumerable<double> widths, ContingencyTable table, bool columns)
		{
			var axis = new Axis(title) { HasBetweenTickMarkLabels = true };
			axis.SetScale(0, max, max);
			double at = 0;
			int i = 0;
			foreach (double width in widths)
			{
				axis.AddTickMark(at * max, (columns ? table.Column(i) : table.Row(i)).ToString());
				at += width;
				++i;
			}
			axis.AddTickMark(max, null);
			return axis;
		}
	}
}

// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. The worksheet functions the add-in
// calls, computed over the stand-in's cells.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
	public interface WorksheetFunction
	{
		double Count(object Arg1, object Arg2 = null, object Arg3 = null, object Arg4 = null, object Arg5 = null, object Arg6 = null,
			object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null,
			object Arg13 = null, object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null,
			object Arg19 = null, object Arg20 = null, object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null,
			object Arg25 = null, object Arg26 = null, object Arg27 = null, object Arg28 = null, object Arg29 = null, object Arg30 = null);
		double CountA(object Arg1, object Arg2 = null, object Arg3 = null, object Arg4 = null, object Arg5 = null, object Arg6 = null,
			object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null,
			object Arg13 = null, object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null,
			object Arg19 = null, object Arg20 = null, object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null,
			object Arg25 = null, object Arg26 = null, object Arg27 = null, object Arg28 = null, object Arg29 = null, object Arg30 = null);
		double Subtotal(double Arg1, Range Arg2, object Arg3 = null, object Arg4 = null, object Arg5 = null, object Arg6 = null,
			object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null,
			object Arg13 = null, object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null,
			object Arg19 = null, object Arg20 = null, object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null,
			object Arg25 = null, object Arg26 = null, object Arg27 = null, object Arg28 = null, object Arg29 = null, object Arg30 = null);
		string Text(object Arg1, object Arg2);
	}

	class WorksheetFunctionClass : WorksheetFunction
	{
		readonly ApplicationClass _application;

		public WorksheetFunctionClass(ApplicationClass application)
		{
			_application = application;
		}

		// The values of the arguments given: every non-empty cell of a range, or the value itself.
		static IEnumerable<object> Values(IEnumerable<object> args, Func<WorksheetClass, int, bool> rowIncluded = null)
		{
			foreach (var arg in args.Where(a => !StandIn.IsMissing(a)))
			{
				var range = arg as RangeClass;
				if (range == null)
				{
					yield return arg;
					continue;
				}
				foreach (var area in range.AreaList)
					foreach (var cell in range.Sheet.CellsIn(area))
						if (rowIncluded == null || rowIncluded(range.Sheet, cell.Key))
							yield return range.Sheet.GetValue(cell.Key, cell.Value);
			}
		}

		public double Count(object Arg1, object Arg2 = null, object Arg3 = null, object Arg4 = null, object Arg5 = null, object Arg6 = null,
			object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null,
			object Arg13 = null, object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null,
			object Arg19 = null, object Arg20 = null, object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null,
			object Arg25 = null, object Arg26 = null, object Arg27 = null, object Arg28 = null, object Arg29 = null, object Arg30 = null)
		{
			// Only values held as double are counted, so an int passed straight in is left out,
			// unlike Excel, where a number given as an argument counts.
			return Values(new[] { Arg1, Arg2, Arg3, Arg4, Arg5, Arg6, Arg7, Arg8, Arg9, Arg10, Arg11, Arg12, Arg13, Arg14, Arg15, Arg16,
				Arg17, Arg18, Arg19, Arg20, Arg21, Arg22, Arg23, Arg24, Arg25, Arg26, Arg27, Arg28, Arg29, Arg30 }).Count(v => v is double);
		}

		public double CountA(object Arg1, object Arg2 = null, object Arg3 = null, object Arg4 = null, object Arg5 = null, object Arg6 = null,
			object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null,
			object Arg13 = null, object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null,
			object Arg19 = null, object Arg20 = null, object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null,
			object Arg25 = null, object Arg26 = null, object Arg27 = null, object Arg28 = null, object Arg29 = null, object Arg30 = null)
		{
			return Values(new[] { Arg1, Arg2, Arg3, Arg4, Arg5, Arg6, Arg7, Arg8, Arg9, Arg10, Arg11, Arg12, Arg13, Arg14, Arg15, Arg16,
				Arg17, Arg18, Arg19, Arg20, Arg21, Arg22, Arg23, Arg24, Arg25, Arg26, Arg27, Arg28, Arg29, Arg30 }).Count(v => v != null);
		}

		/// <summary>
		/// SUBTOTAL: 1 average, 2 count, 3 counta, 4 max, 5 min, 6 product, 7 stdev, 8 stdevp, 9 sum,
		/// 10 var, 11 varp; rows the autofilter hides are left out, and with 101-111 every hidden row.
		/// </summary>
		public double Subtotal(double Arg1, Range Arg2, object Arg3 = null, object Arg4 = null, object Arg5 = null, object Arg6 = null,
			object Arg7 = null, object Arg8 = null, object Arg9 = null, object Arg10 = null, object Arg11 = null, object Arg12 = null,
			object Arg13 = null, object Arg14 = null, object Arg15 = null, object Arg16 = null, object Arg17 = null, object Arg18 = null,
			object Arg19 = null, object Arg20 = null, object Arg21 = null, object Arg22 = null, object Arg23 = null, object Arg24 = null,
			object Arg25 = null, object Arg26 = null, object Arg27 = null, object Arg28 = null, object Arg29 = null, object Arg30 = null)
		{
			var function = (int)Arg1;
			var allHidden = function > 100;
			// For 1-11 a hidden row is kept only when the sheet has no filter, so on a filtered
			// sheet rows hidden by hand are left out too, unlike Excel, which leaves out only the
			// rows a filter hides.
			var values = Values(new object[] { Arg2, Arg3, Arg4, Arg5, Arg6, Arg7, Arg8, Arg9, Arg10, Arg11, Arg12, Arg13, Arg14, Arg15, Arg16,
				Arg17, Arg18, Arg19, Arg20, Arg21, Arg22, Arg23, Arg24, Arg25, Arg26, Arg27, Arg28, Arg29, Arg30 },
				(sheet, row) => !sheet.HiddenRows.Contains(row) || !allHidden && sheet.Filter == null).ToList();
			var numbers = values.OfType<double>().ToList();
			int n = numbers.Count;
			double mean = n == 0 ? 0 : numbers.Average(), squares = numbers.Sum(x => (x - mean) * (x - mean));
			switch (function % 100)
			{
				case 1: return n == 0 ? Fail() : mean;
				case 2: return n;
				case 3: return values.Count(v => v != null);
				case 4: return n == 0 ? 0 : numbers.Max();
				case 5: return n == 0 ? 0 : numbers.Min();
				// With no numbers this gives 1, unlike Excel, whose PRODUCT of no numbers gives 0.
				case 6: return numbers.Aggregate(1.0, (p, x) => p * x);
				case 7: return n < 2 ? Fail() : Math.Sqrt(squares / (n - 1));
				case 8: return n == 0 ? Fail() : Math.Sqrt(squares / n);
				case 9: return numbers.Sum();
				case 10: return n < 2 ? Fail() : squares / (n - 1);
				case 11: return n == 0 ? Fail() : squares / n;
			}
			throw StandIn.Error("SUBTOTAL function " + function + ".");
		}

		static double Fail()
		{
			throw StandIn.Error("Unable to get the Subtotal property of the WorksheetFunction class (#DIV/0!).");
		}

		/// <summary>TEXT: the value formatted as a cell with that number format shows it.</summary>
		public string Text(object Arg1, object Arg2)
		{
			var value = Arg1 is RangeClass ? ((RangeClass)Arg1).Value2 : Arg1;
			if (value is string)
			{
				double d;
				if (double.TryParse((string)value, out d))
					value = d;
			}
			else if (value != null && !(value is bool) && !(value is int))
				value = Convert.ToDouble(value);
			return NumberFormats.Format(value, Convert.ToString(Arg2));
		}
	}
}

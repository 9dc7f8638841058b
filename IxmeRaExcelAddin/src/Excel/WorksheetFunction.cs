/*
 * Wraps Excel's interop WorksheetFunction object to call COUNTA, COUNT, SUBTOTAL and TEXT, each
 * inside a using scope on LCID.Set(). The interop methods take all their optional arguments by
 * position, so every slot after the range is filled with Missing.Value. CountText is computed from
 * the results of CountA and Count.
 */
using System;
using System.Linq;
using System.Reflection;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Excel
{
	/// <summary>
	/// Provides access to Excel's WorksheetFunction object, but includes language safe calls to use the functions.
	/// </summary>
	public struct WorksheetFunction
	{
		internal readonly Microsoft.Office.Interop.Excel.WorksheetFunction _function;

		/// <summary>
		/// CTOR
		/// </summary>
		public WorksheetFunction(Microsoft.Office.Interop.Excel.WorksheetFunction Function)
		{
			_function = Function;
		}

		public int CountA(Range rg)
		{
			int count;

			using (LCID.Set())
			{
				// The COM result is a double, and the cast to int drops any fraction.
				count = (int)_function.CountA(rg.COMObject, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											  Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											  Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											  Missing.Value,
											  Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											  Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											  Missing.Value, Missing.Value, Missing.Value, Missing.Value);
			}
			return count;
		}

		public int Count(Range rg)
		{
			int count;

			using (LCID.Set())
			{
				count = (int)_function.Count(rg.COMObject, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											 Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											 Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											 Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											 Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
			}
			return count;
		}

		public int CountText(Range rg)
		{
			int count;

			using (LCID.Set())
			{
				// COUNTA counts non-empty cells and COUNT numeric ones, so the difference counts
				// non-empty non-numeric cells, including logical and error values; e.g. 5
				// non-empty cells with 3 numbers gives 2. CountA and Count each open their own
				// LCID scope inside this one.
				count = CountA(rg) - Count(rg);
			}
			return count;
		}

		public object Subtotal(Range rg, int function)
		{
			object result;

			using (LCID.Set())
			{
				// The function code goes first, as Excel's SUBTOTAL expects, and the result comes
				// back unconverted as object.
				result = _function.Subtotal(function, rg.COMObject, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
											Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
			}
			return result;
		}

		public string Text(object value, string strFormat)
		{
			string result;

			using (LCID.Set())
			{
				// Excel's TEXT function formats value using the format string strFormat.
				result = _function.Text(value, strFormat);
			}
			return result;
		}
	}
}

// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. The autofilter of a sheet: criteria per
// column of its range, hiding the rows below the header row that fail them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
	public interface AutoFilter
	{
		Range Range { get; }
		bool FilterMode { get; }
		Filters Filters { get; }
	}

	public interface Filters
	{
		int Count { get; }
		Filter this[int Index] { get; }
	}

	public interface Filter
	{
		bool On { get; }
		XlAutoFilterOperator Operator { get; }
		dynamic Criteria1 { get; }
		dynamic Criteria2 { get; }
		int Count { get; }
	}

	class AutoFilterClass : AutoFilter, Filters
	{
		readonly WorksheetClass _sheet;
		readonly Dictionary<int, FilterClass> _filters = new Dictionary<int, FilterClass>();

		public AutoFilterClass(WorksheetClass sheet, Area area)
		{
			_sheet = sheet;
			Area = area;
		}

		internal readonly Area Area;

		public Range Range => new RangeClass(_sheet, Area);
		public bool FilterMode => _filters.Values.Any(f => f.On);
		public Filters Filters => this;
		int Filters.Count => Area.Columns;

		Filter Filters.this[int Index]
		{
			get
			{
				if (Index < 1 || Index > Area.Columns)
					throw StandIn.Error("No filter " + Index);
				FilterClass filter;
				return _filters.TryGetValue(Index, out filter) ? filter : new FilterClass();
			}
		}

		/// <summary>Sets (or with no criteria clears) a column's criteria, then hides the rows that fail any column's.</summary>
		internal void SetCriteria(int field, object criteria1, XlAutoFilterOperator op, object criteria2)
		{
			if (field < 1 || field > Area.Columns)
				throw StandIn.Error("AutoFilter method of Range class failed: no field " + field + ".");
			if (StandIn.IsMissing(criteria1) && op != XlAutoFilterOperator.xlFilterNoFill && op != XlAutoFilterOperator.xlFilterAutomaticFontColor && op != XlAutoFilterOperator.xlFilterNoIcon)
				_filters.Remove(field);
			else
				_filters[field] = new FilterClass(op, criteria1, criteria2);
			for (int r = Area.R1 + 1; r <= Area.R2; r++)
			{
				var row = r;
				if (_filters.All(f => f.Value.Matches(_sheet, row, Area.C1 + f.Key - 1, Area)))
					_sheet.HiddenRows.Remove(r);
				else
					_sheet.HiddenRows.Add(r);
			}
		}
	}

	class FilterClass : Filter
	{
		readonly object _criteria1, _criteria2;

		public FilterClass()
		{
		}

		public FilterClass(XlAutoFilterOperator op, object criteria1, object criteria2)
		{
			On = true;
			// A single criterion is kept with no operator, as Excel reports it.
			Operator = op == XlAutoFilterOperator.xlAnd && StandIn.IsMissing(criteria2) ? 0 : op;
			var values = criteria1 as Array;
			if (values != null)
			{
				// A list of values comes back as a 1-based array.
				var list = values.Cast<object>().Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray();
				var array = Array.CreateInstance(typeof(object), new[] { list.Length }, new[] { 1 });
				for (int i = 0; i < list.Length; i++)
					array.SetValue(list[i], i + 1);
				criteria1 = array;
			}
			_criteria1 = StandIn.IsMissing(criteria1) ? null : criteria1;
			_criteria2 = StandIn.IsMissing(criteria2) ? null : criteria2;
		}

		public bool On { get; }
		public XlAutoFilterOperator Operator { get; }
		/// <summary>
		/// Criteria1 and Criteria2 give null in this stub when the filter is off or that criterion
		/// was left out, unlike Excel, which raises an error when they are read in those cases.
		/// </summary>
		public dynamic Criteria1 => _criteria1;
		public dynamic Criteria2 => _criteria2;
		public int Count => _criteria1 is Array ? ((Array)_criteria1).Length : _criteria2 != null ? 2 : _criteria1 != null ? 1 : 0;

		internal bool Matches(WorksheetClass sheet, int row, int column, Area area)
		{
			var value = sheet.GetValue(row, column);
			var text = sheet.GetText(row, column);
			switch (Operator)
			{
				case 0:
				case XlAutoFilterOperator.xlAnd:
					return Test(_criteria1, value, text) && (_criteria2 == null || Test(_criteria2, value, text));
				case XlAutoFilterOperator.xlOr:
					return Test(_criteria1, value, text) || Test(_criteria2, value, text);
				case XlAutoFilterOperator.xlFilterValues:
					var values = _criteria1 as Array;
					return values != null ? values.Cast<object>().Any(v => Test(v, value, text)) : Test(_criteria1, value, text);
				case XlAutoFilterOperator.xlTop10Items:
				case XlAutoFilterOperator.xlBottom10Items:
				case XlAutoFilterOperator.xlTop10Percent:
				case XlAutoFilterOperator.xlBottom10Percent:
					return InTop(sheet, column, area, value);
				case XlAutoFilterOperator.xlFilterCellColor:
					return (int)sheet.GetFormat(row, column, "Interior.Pattern", (int)XlPattern.xlPatternNone) != (int)XlPattern.xlPatternNone
						&& Convert.ToDouble(sheet.GetFormat(row, column, "Interior.Color", 16777215.0)) == Convert.ToDouble(_criteria1);
				case XlAutoFilterOperator.xlFilterNoFill:
					return (int)sheet.GetFormat(row, column, "Interior.Pattern", (int)XlPattern.xlPatternNone) == (int)XlPattern.xlPatternNone;
				case XlAutoFilterOperator.xlFilterFontColor:
					return Convert.ToDouble(sheet.GetFormat(row, column, "Font.Color", 0.0)) == Convert.ToDouble(_criteria1);
				case XlAutoFilterOperator.xlFilterAutomaticFontColor:
					return sheet.GetFormat(row, column, "Font.Color", null) == null;
				// The stand-in draws no icons, so no cell has one.
				case XlAutoFilterOperator.xlFilterIcon:
					return false;
				case XlAutoFilterOperator.xlFilterNoIcon:
					return true;
				case XlAutoFilterOperator.xlFilterDynamic:
					return Dynamic(Convert.ToInt32(_criteria1), sheet, column, area, value);
			}
			return true;
		}

		/// <summary>A criterion such as "=a*", "&lt;&gt;b", "&gt;=5" or "=" (blank), numbers compared as numbers.</summary>
		static bool Test(object criterion, object value, string text)
		{
			var c = Convert.ToString(criterion, CultureInfo.InvariantCulture) ?? "";
			var op = "=";
			foreach (var o in new[] { "<>", ">=", "<=", "=", ">", "<" })
				if (c.StartsWith(o))
				{
					op = o;
					c = c.Substring(o.Length);
					break;
				}
			double number;
			var numeric = double.TryParse(c, NumberStyles.Float, CultureInfo.CurrentCulture, out number);
			// Against a number, only numbers are greater or less.
			if (numeric && !(value is double) && op != "=" && op != "<>")
				return false;
			if (numeric && value is double)
			{
				var order = ((double)value).CompareTo(number);
				return op == "=" ? order == 0 : op == "<>" ? order != 0 : op == ">" ? order > 0 : op == "<" ? order < 0 : op == ">=" ? order >= 0 : order <= 0;
			}
			if (op == "=" || op == "<>")
			{
				var equal = Regex.IsMatch(text, "^" + Regex.Escape(c).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
				return op == "=" ? equal : !equal;
			}
			var textOrder = string.Compare(text, c, StringComparison.OrdinalIgnoreCase);
			return op == ">" ? textOrder > 0 : op == "<" ? textOrder < 0 : op == ">=" ? textOrder >= 0 : textOrder <= 0;
		}

		List<double> ColumnNumbers(WorksheetClass sheet, int column, Area area)
		{
			return Enumerable.Range(area.R1 + 1, area.Rows - 1).Select(r => sheet.GetValue(r, column)).OfType<double>().ToList();
		}

		bool InTop(WorksheetClass sheet, int column, Area area, object value)
		{
			if (!(value is double))
				return false;
			var numbers = ColumnNumbers(sheet, column, area);
			var n = Convert.ToDouble(_criteria1, CultureInfo.InvariantCulture);
			var percent = Operator == XlAutoFilterOperator.xlTop10Percent || Operator == XlAutoFilterOperator.xlBottom10Percent;
			var top = Operator == XlAutoFilterOperator.xlTop10Items || Operator == XlAutoFilterOperator.xlTop10Percent;
			var count = (int)Math.Max(1, percent ? Math.Floor(numbers.Count * n / 100) : n);
			var ordered = top ? numbers.OrderByDescending(x => x) : numbers.OrderBy(x => x);
			var limit = ordered.Skip(Math.Min(count, numbers.Count) - 1).First();
			return top ? (double)value >= limit : (double)value <= limit;
		}

		/// <summary>Dynamic criteria 1-34: today, yesterday, tomorrow; this, last, next week, month, quarter, year; year to date; Q1-Q4; January-December; above, below average.</summary>
		bool Dynamic(int criterion, WorksheetClass sheet, int column, Area area, object value)
		{
			if (!(value is double))
				return false;
			if (criterion >= 33)
			{
				var average = ColumnNumbers(sheet, column, area).Average();
				return criterion == 33 ? (double)value > average : (double)value < average;
			}
			var date = DateTime.FromOADate((double)value).Date;
			var today = DateTime.Today;
			Func<DateTime, int> quarter = d => (d.Month - 1) / 3;
			Func<DateTime, DateTime> weekStart = d => d.AddDays(-(int)d.DayOfWeek);
			switch (criterion)
			{
				case 1: return date == today;
				case 2: return date == today.AddDays(-1);
				case 3: return date == today.AddDays(1);
				case 4: case 5: case 6: return weekStart(date) == weekStart(today).AddDays(7 * (criterion == 4 ? 0 : criterion == 5 ? -1 : 1));
				case 7: case 8: case 9:
					var month = today.AddMonths(criterion == 7 ? 0 : criterion == 8 ? -1 : 1);
					return date.Year == month.Year && date.Month == month.Month;
				case 10: case 11: case 12:
					var inQuarter = today.AddMonths(3 * (criterion == 10 ? 0 : criterion == 11 ? -1 : 1));
					return date.Year == inQuarter.Year && quarter(date) == quarter(inQuarter);
				case 13: case 14: case 15: return date.Year == today.Year + (criterion == 13 ? 0 : criterion == 14 ? -1 : 1);
				case 16: return date.Year == today.Year && date <= today;
			}
			if (criterion >= 17 && criterion <= 20)
				return quarter(date) == criterion - 17;
			if (criterion >= 21 && criterion <= 32)
				return date.Month == criterion - 20;
			throw StandIn.Error("Dynamic filter " + criterion + ".");
		}
	}
}

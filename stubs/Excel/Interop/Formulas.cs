// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. A small calculator for formulas:
// numbers, text, TRUE/FALSE, references and names, + - * / ^ & comparisons, and the functions
// SUM, AVERAGE, COUNT, COUNTA, MIN and MAX. Error values are the ints Excel hands out for them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	static class Formulas
	{
		internal const int Null = 2000, Div0 = 2007, Value = 2015, Ref = 2023, Name = 2029, Num = 2036, NA = 2042;

		static readonly Dictionary<int, string> ErrorTexts = new Dictionary<int, string>
		{
			{ Null, "#NULL!" }, { Div0, "#DIV/0!" }, { Value, "#VALUE!" }, { Ref, "#REF!" }, { Name, "#NAME?" }, { Num, "#NUM!" }, { NA, "#N/A" },
		};

		internal static int Error(int code)
		{
			return unchecked((int)0x800A0000) + code;
		}

		internal static bool IsError(int value)
		{
			return ErrorTexts.ContainsKey(value - unchecked((int)0x800A0000));
		}

		internal static string ErrorText(int value)
		{
			string text;
			return ErrorTexts.TryGetValue(value - unchecked((int)0x800A0000), out text) ? text : ErrorTexts.TryGetValue(value, out text) ? text : "#VALUE!";
		}

		/// <summary>Checks a formula (without its '='); throws as Excel refuses one it can't read.</summary>
		internal static void Parse(string formula)
		{
			new Parser(formula).Parse();
		}

		/// <summary>The formula's result on a sheet: a reference gives its Range, or its first cell's value when asValue.</summary>
		internal static object Evaluate(WorksheetClass sheet, string formula, bool asValue)
		{
			var result = new Parser(formula).Parse()(sheet);
			return asValue ? Scalar(result) : result;
		}

		static object Scalar(object value)
		{
			var range = value as RangeClass;
			return range == null ? value : range.Sheet.GetValue(range.AreaList[0].R1, range.AreaList[0].C1);
		}

		static bool IsErrorValue(object value)
		{
			return value is int && IsError((int)value);
		}

		/// <summary>A number from a value as arithmetic takes it; null when it is not one.</summary>
		static double? Number(object value)
		{
			value = Scalar(value);
			if (value == null)
				return 0;
			if (value is double)
				return (double)value;
			if (value is bool)
				return (bool)value ? 1 : 0;
			double d;
			if (value is string && double.TryParse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
				return d;
			return null;
		}

		static string Text(object value)
		{
			value = Scalar(value);
			return value is double ? NumberFormats.Format(value, NumberFormats.General) : value is bool ? ((bool)value ? "TRUE" : "FALSE") : Convert.ToString(value);
		}

		/// <summary>The values a function argument gives: every cell of a range, or the value itself.</summary>
		static IEnumerable<object> Values(object argument)
		{
			var range = argument as RangeClass;
			if (range == null)
				return new[] { argument };
			return range.AreaList.SelectMany(a => range.Sheet.CellsIn(a)).Select(p => range.Sheet.GetValue(p.Key, p.Value));
		}

		static readonly Dictionary<string, Func<object[], object>> Functions = new Dictionary<string, Func<object[], object>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "SUM", args => Aggregate(args, n => n.Sum()) },
			{ "AVERAGE", args => Aggregate(args, n => n.Count == 0 ? Error(Div0) : (object)n.Average()) },
			{ "MIN", args => Aggregate(args, n => n.Count == 0 ? 0.0 : n.Min()) },
			{ "MAX", args => Aggregate(args, n => n.Count == 0 ? 0.0 : n.Max()) },
			{ "COUNT", args => (double)args.SelectMany(Values).Count(v => v is double) },
			{ "COUNTA", args => (double)args.SelectMany(Values).Count(v => v != null) },
		};

		/// <summary>
		/// Only double values are summed, averaged or compared, whether they come from cells or are
		/// written straight into the call; Excel also counts TRUE or numeric text written directly
		/// as an argument, so SUM(TRUE,2) gives 3 there and 2 here.
		/// </summary>
		static object Aggregate(object[] args, Func<List<double>, object> f)
		{
			var values = args.SelectMany(Values).ToList();
			var error = values.FirstOrDefault(IsErrorValue);
			return error ?? f(values.OfType<double>().ToList());
		}

		static object Arithmetic(object a, object b, Func<double, double, double> op)
		{
			if (IsErrorValue(Scalar(a)))
				return Scalar(a);
			if (IsErrorValue(Scalar(b)))
				return Scalar(b);
			double? x = Number(a), y = Number(b);
			if (x == null || y == null)
				return Error(Value);
			var result = op(x.Value, y.Value);
			// An infinite result always becomes #DIV/0! and NaN #NUM!, which differs from Excel in
			// places: 10^400 gives #DIV/0! here but #NUM! in Excel, 0/0 gives #NUM! here but
			// #DIV/0! there, and 0^0 gives 1 here but #NUM! there.
			return double.IsInfinity(result) ? Error(Div0) : double.IsNaN(result) ? Error(Num) : (object)result;
		}

		static object Compare(object a, object b, Func<int, bool> test)
		{
			a = Scalar(a);
			b = Scalar(b);
			if (IsErrorValue(a))
				return a;
			if (IsErrorValue(b))
				return b;
			// A string on either side sends the test to case-blind text order, and a bool is taken
			// as 1 or 0, unlike Excel, which ranks numbers below text below logicals: 1="1" is
			// TRUE here and FALSE in Excel, and TRUE>5 is FALSE here and TRUE there.
			double? x = a is string ? null : Number(a), y = b is string ? null : Number(b);
			var order = x != null && y != null ? x.Value.CompareTo(y.Value) : string.Compare(Text(a), Text(b), StringComparison.OrdinalIgnoreCase);
			return test(order);
		}

		/// <summary>Recursive descent over the formula text, building the calculation as it goes.</summary>
		sealed class Parser
		{
			readonly string _text;
			int _pos;

			public Parser(string text)
			{
				_text = text;
			}

			Exception Fail()
			{
				return StandIn.Error("The formula '=" + _text + "' contains an error.");
			}

			void SkipSpace()
			{
				while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
					_pos++;
			}

			bool Take(string token)
			{
				SkipSpace();
				if (string.CompareOrdinal(_text, _pos, token, 0, token.Length) != 0)
					return false;
				_pos += token.Length;
				return true;
			}

			public Func<WorksheetClass, object> Parse()
			{
				var e = Comparison();
				SkipSpace();
				if (_pos != _text.Length)
					throw Fail();
				return e;
			}

			Func<WorksheetClass, object> Comparison()
			{
				var left = Concatenation();
				// Only one comparison is read; a second, as in 1<2<3, is left unparsed and makes
				// Parse throw, though Excel reads chained comparisons left to right.
				foreach (var op in new[] { "<>", "<=", ">=", "=", "<", ">" })
				{
					if (!Take(op))
						continue;
					var right = Concatenation();
					Func<int, bool> test = op == "=" ? o => o == 0 : op == "<>" ? o => o != 0 : op == "<" ? o => o < 0 : op == ">" ? o => o > 0 : op == "<=" ? (Func<int, bool>)(o => o <= 0) : o => o >= 0;
					return s => Compare(left(s), right(s), test);
				}
				return left;
			}

			Func<WorksheetClass, object> Concatenation()
			{
				var left = Additive();
				while (Take("&"))
				{
					var l = left;
					var right = Additive();
					// Text turns an error value into the digits of its int, so "a"&1/0 gives text
					// here, unlike Excel, where the #DIV/0! error passes through the join.
					left = s => Text(l(s)) + Text(right(s));
				}
				return left;
			}

			Func<WorksheetClass, object> Additive()
			{
				var left = Term();
				while (true)
				{
					var l = left;
					if (Take("+")) { var r = Term(); left = s => Arithmetic(l(s), r(s), (x, y) => x + y); }
					else if (Take("-")) { var r = Term(); left = s => Arithmetic(l(s), r(s), (x, y) => x - y); }
					else return left;
				}
			}

			Func<WorksheetClass, object> Term()
			{
				var left = Power();
				while (true)
				{
					var l = left;
					if (Take("*")) { var r = Power(); left = s => Arithmetic(l(s), r(s), (x, y) => x * y); }
					else if (Take("/")) { var r = Power(); left = s => Arithmetic(l(s), r(s), (x, y) => x / y); }
					else return left;
				}
			}

			Func<WorksheetClass, object> Power()
			{
				var left = Unary();
				while (Take("^"))
				{
					var l = left;
					var r = Unary();
					left = s => Arithmetic(l(s), r(s), Math.Pow);
				}
				return left;
			}

			Func<WorksheetClass, object> Unary()
			{
				if (Take("-"))
				{
					var operand = Unary();
					return s => Arithmetic(0.0, operand(s), (x, y) => x - y);
				}
				if (Take("+"))
					return Unary();
				var primary = Primary();
				if (Take("%"))
					return s => Arithmetic(primary(s), 100.0, (x, y) => x / y);
				return primary;
			}

			Func<WorksheetClass, object> Primary()
			{
				SkipSpace();
				if (_pos >= _text.Length)
					throw Fail();
				var ch = _text[_pos];
				if (Take("("))
				{
					var inner = Comparison();
					if (!Take(")"))
						throw Fail();
					return inner;
				}
				if (ch == '"')
				{
					var s = new StringBuilder();
					for (_pos++; ; _pos++)
					{
						if (_pos >= _text.Length)
							throw Fail();
						if (_text[_pos] == '"')
						{
							if (_pos + 1 < _text.Length && _text[_pos + 1] == '"')
								_pos++;
							else
								break;
						}
						s.Append(_text[_pos]);
					}
					_pos++;
					var text = s.ToString();
					return _ => text;
				}
				if (char.IsDigit(ch) || ch == '.')
				{
					int start = _pos;
					while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
						_pos++;
					if (_pos < _text.Length && (_text[_pos] == 'E' || _text[_pos] == 'e'))
					{
						_pos++;
						if (_pos < _text.Length && (_text[_pos] == '+' || _text[_pos] == '-'))
							_pos++;
						while (_pos < _text.Length && char.IsDigit(_text[_pos]))
							_pos++;
					}
					double d;
					if (!double.TryParse(_text.Substring(start, _pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
						throw Fail();
					return _ => d;
				}
				if (ch == '#')
				{
					var error = ErrorTexts.FirstOrDefault(p => string.CompareOrdinal(_text, _pos, p.Value, 0, p.Value.Length) == 0);
					if (error.Value == null)
						throw Fail();
					_pos += error.Value.Length;
					var value = Error(error.Key);
					return _ => value;
				}
				return ReferenceOrCall();
			}

			Func<WorksheetClass, object> ReferenceOrCall()
			{
				int start = _pos;
				if (_text[_pos] == '\'')
				{
					for (_pos++; _pos < _text.Length; _pos++)
						if (_text[_pos] == '\'')
						{
							if (_pos + 1 < _text.Length && _text[_pos + 1] == '\'')
								_pos++;
							else
								break;
						}
					_pos++;
					if (_pos >= _text.Length || _text[_pos] != '!')
						throw Fail();
				}
				while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || "_$.!:[]\\".IndexOf(_text[_pos]) >= 0))
					_pos++;
				var word = _text.Substring(start, _pos - start);
				if (word.Length == 0)
					throw Fail();
				if (Take("("))
				{
					Func<object[], object> function;
					// A function outside the table gives #NAME? when evaluated, even one Excel
					// knows, such as ROUND, which Excel would calculate; Parse still accepts the
					// call.
					if (!Functions.TryGetValue(word, out function))
						function = _ => Error(Name);
					var args = new List<Func<WorksheetClass, object>>();
					if (!Take(")"))
					{
						do
							args.Add(Comparison());
						while (Take(","));
						if (!Take(")"))
							throw Fail();
					}
					return s => function(args.Select(a => a(s)).ToArray());
				}
				if (string.Equals(word, "TRUE", StringComparison.OrdinalIgnoreCase))
					return _ => true;
				if (string.Equals(word, "FALSE", StringComparison.OrdinalIgnoreCase))
					return _ => false;
				return s => (object)References.TryResolve(s, word) ?? Error(Name);
			}
		}
	}

	/// <summary>Number formats applied to values the way cells display them.</summary>
	static class NumberFormats
	{
		internal const string General = "General";

		internal static string Format(object value, string format)
		{
			if (value == null)
				return "";
			if (value is string)
				return (string)value;
			if (value is bool)
				return (bool)value ? "TRUE" : "FALSE";
			if (value is int)
				return Formulas.ErrorText((int)value);
			var d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(format) || string.Equals(format, General, StringComparison.OrdinalIgnoreCase) || format == "@")
				return Math.Abs(d) < 1e11 && d == Math.Floor(d) ? d.ToString("0", CultureInfo.CurrentCulture) : d.ToString("G10", CultureInfo.CurrentCulture);
			if (IsDate(format))
				return DateTime.FromOADate(d).ToString(DatePattern(format), CultureInfo.CurrentCulture);
			format = Conditional(format, d);
			// General beside text ("General\" a\"") shows the number as General does.
			var general = Bare(format).IndexOf(General, StringComparison.OrdinalIgnoreCase);
			if (general >= 0)
			{
				var at = format.IndexOf(General, StringComparison.OrdinalIgnoreCase);
				format = format.Substring(0, at) + "\"" + Format(Math.Abs(d), General) + "\"" + format.Substring(at + General.Length);
			}
			return d.ToString(NumberPattern(format), CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The section of a format with [condition]s (e.g. "[&lt;0.0001]\"&lt;0.0001\";0.0000") that
		/// shows d: the first whose condition holds, else the first section without one; a format
		/// without conditions is left as it is.
		/// </summary>
		static string Conditional(string format, double d)
		{
			var sections = new List<string>();
			bool quoted = false;
			int start = 0;
			for (int i = 0; i < format.Length; i++)
				if (format[i] == '"') quoted = !quoted;
				else if (format[i] == ';' && !quoted) { sections.Add(format.Substring(start, i - start)); start = i + 1; }
			sections.Add(format.Substring(start));
			var condition = new System.Text.RegularExpressions.Regex(@"^\[(<=|>=|<>|<|>|=)([-0-9.Ee+]+)\]");
			if (!sections.Any(x => condition.IsMatch(x)))
				return format;
			foreach (var section in sections)
			{
				var m = condition.Match(section);
				if (!m.Success)
					return section;
				var limit = double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
				var op = m.Groups[1].Value;
				if (op == "<" ? d < limit : op == "<=" ? d <= limit : op == ">" ? d > limit : op == ">=" ? d >= limit : op == "=" ? d == limit : d != limit)
					return section.Substring(m.Length);
			}
			return sections[sections.Count - 1];
		}

		// Quoted text and [colour] or [condition] parts say nothing about what the format shows.
		static string Bare(string format)
		{
			var s = new StringBuilder();
			bool quoted = false, bracket = false;
			foreach (var ch in format)
			{
				if (ch == '"') quoted = !quoted;
				else if (!quoted && ch == '[') bracket = true;
				else if (!quoted && ch == ']') bracket = false;
				else if (!quoted && !bracket) s.Append(ch);
			}
			return s.ToString();
		}

		internal static bool IsDate(string format)
		{
			if (string.IsNullOrEmpty(format))
				return false;
			var bare = Bare(format).ToLowerInvariant();
			return bare != "general" && bare.IndexOfAny(new[] { 'y', 'd', 'h', 's', 'm' }) >= 0;
		}

		static string NumberPattern(string format)
		{
			var s = new StringBuilder();
			bool bracket = false;
			for (int i = 0; i < format.Length; i++)
			{
				var ch = format[i];
				if (ch == '[') bracket = true;
				else if (ch == ']') bracket = false;
				else if (bracket) continue;
				else if (ch == '_' && i + 1 < format.Length) { s.Append(' '); i++; }
				else if (ch == '*' && i + 1 < format.Length) i++;
				else s.Append(ch);
			}
			return s.ToString();
		}

		// Excel's m is minutes next to h or s and months elsewhere; h is 12-hour with AM/PM.
		static string DatePattern(string format)
		{
			var twelveHour = format.IndexOf("AM/PM", StringComparison.OrdinalIgnoreCase) >= 0;
			var s = new StringBuilder();
			var lastTime = ' ';
			for (int i = 0; i < format.Length;)
			{
				var ch = char.ToLowerInvariant(format[i]);
				if (format[i] == '"')
				{
					var end = format.IndexOf('"', i + 1);
					if (end < 0) end = format.Length;
					s.Append('\'').Append(format, i + 1, Math.Max(0, end - i - 1)).Append('\'');
					i = end + 1;
					continue;
				}
				if (string.Compare(format, i, "AM/PM", 0, 5, StringComparison.OrdinalIgnoreCase) == 0)
				{
					s.Append("tt");
					i += 5;
					continue;
				}
				int run = 1;
				while (i + run < format.Length && char.ToLowerInvariant(format[i + run]) == ch)
					run++;
				switch (ch)
				{
					case 'y': case 'd': s.Append(ch, run); break;
					case 's': s.Append('s', run); lastTime = 's'; break;
					case 'h': s.Append(twelveHour ? 'h' : 'H', run); lastTime = 'h'; break;
					case 'm':
						var next = format.Substring(i + run).TrimStart(':', ' ').ToLowerInvariant();
						var minutes = lastTime == 'h' || next.StartsWith("s");
						s.Append(minutes ? 'm' : 'M', run);
						break;
					case '[': case ']': break;
					default:
						if (char.IsLetter(ch) || ch == '/' || ch == ':' || ch == '\\' || ch == '%')
							s.Append('\\');
						s.Append(format, i, run);
						break;
				}
				i += run;
			}
			return s.ToString();
		}
	}
}

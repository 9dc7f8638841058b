/*
 * Writes typed values into Excel ranges, choosing a number format from the runtime type and a
 * Format hint. SetValue(object) dispatches to typed overloads and returns how many columns the
 * value used: 2 for interval-like values, whose lower and upper bounds go in adjacent cells,
 * otherwise 1.
 */
using System.Globalization;
using IxmeRa.Core;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.Excel;

public static class ValueOutputHelpers
{
	/// <summary>
	/// A null value writes nothing but still reports 1 column.
	/// </summary>
	public static int SetValue(this Range range, object? value, Format fmt)
	{
		if (value != null)
		{
			if (value is System.Double) range.SetValue((System.Double) value, fmt);
			else if (value is string) range.SetValue((string) value);
			else if (value is System.Single) range.SetValue((System.Double) (System.Single) value, fmt);
			else if (value is System.Int32) range.SetValue((System.Int32) value, fmt);
			else if (value is Coding) range.SetValue(value.ToString()!);
			else if (value is DegreesOfFreedom) range.SetValue((DegreesOfFreedom) value);
			else if (value is PValue) range.SetValue((PValue) value);
			else if (value is ConfidenceInterval) range.SetValue(((ConfidenceInterval) value).Limits, fmt);
			else if (value is Interval) range.SetValue((Interval) value, fmt);
			else if (value is N) range.SetValue((N) value);
			else if (value is DoubleOrPercent) {
				var dyp = (DoubleOrPercent) value;
				// A percentage flag overrides fmt with Format.Percentage.
				if (dyp.IsPercentage) {
					range.SetValue((System.Double) dyp.Value, Format.Percentage);
				}
				else {
					range.SetValue((System.Double) dyp.Value, fmt);
				}
			}
			else {
				Verify.Fail(string.Format("Output of {0} is not supported", value.GetType()));
			}
		}

		if (ValueRequires2Columns(value)) {
			return 2;
		}

		return 1;
	}

	public static Range SetValue(this Range range, int value, Format fmt)
	{
		range.SetValue((System.Double) value).SetFormat(ExcelFormatConverter.ToExcelFormat(fmt,value));
		return range;
	}

	public static Range SetValue(this Range range, string str)
	{
		// ParseString yields the plain text and reports whether sub/superscript sequences exist;
		// only then are fonts adjusted per fragment.
		var parsed = FormattedText.ParseString(str, out var hasSequences);
		range.Value = parsed;
		if (hasSequences) {
			using (LCID.Set()) {
				// Excel character positions start at 1; each fragment advances the index by its
				// length, e.g. fragments "H", "2", "O" cover positions 1, 2 and 3.
				var index = 1;
				foreach (var fragment in FormattedText.Parse(str)) {
					var chars = range.COMObject.Characters[index, fragment.Text.Length];
					var font = chars.Font;
					index += fragment.Text.Length;
					if (fragment.Subscript) {
						font.Subscript = true;
					}
					else if (fragment.Superscript) {
						font.Superscript = true;
					}
				}
			}
		}

		return range;
	}

	public static Range SetValue(this Range range, double value, Format fmt)
	{
		range.SetValue(value).SetFormat(ExcelFormatConverter.ToExcelFormat(fmt, value));
		return range;
	}

	public static Range SetValue(this Range range, Interval ci, Format fmt)
	{
		range.SetValue(ci.Lower).SetFormat(ExcelFormatConverter.ToExcelFormat(fmt, ci.Lower));
		// The upper bound goes one column right, with a three-section format (positive; negative;
		// text) that prefixes "to ", e.g. 3.4 shows "to 3.4" and -0.5 shows "to -0.5".
		range.OffsetBy(0, 1).SetValue(ci.Upper)
			.SetFormat(string.Format("to {0};to -{0};to @", ExcelFormatConverter.ToExcelFormat(fmt, ci.Upper)));
		return range;
	}

	public static Range SetValue(this Range range, DegreesOfFreedom value)
	{
		range.SetValue((System.Double) value).SetFormat(ExcelFormatConverter.ToExcelFormat(value.IsIntegral ? Format.Integral : Format.Decimal,(System.Double) value));
		return range;
	}

	public static Range SetValue(this Range range, N value)
	{
		range.SetValue((System.Double) value).SetFormat(ExcelFormatConverter.ToExcelFormat(Format.Integral,(System.Double) value));
		return range;
	}

	public static Range SetValue(this Range range, PValue value)
	{
		// p below 0.0001 shows as "<0.0001" with the culture's decimal separator; otherwise four
		// decimals, e.g. 0.0123 shows "0.0123".
		range.SetValue(value.p).SetFormat("[<0.0001]\"<0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0001\";0.0000;0.0000");
		return range;
	}

	public static bool ValueRequires2Columns(this object? value)
	{
		return value is ConfidenceInterval || value is Interval;
	}
}

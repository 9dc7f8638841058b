using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.ExcelAddin.Excel;

public static class ExcelFormatConverter
{
    /// <summary>
    /// Converts from a format specified in Ixmera to a format specified in Excel. A custom (.NET)
    /// format, and a format with no Excel counterpart here, gives the general format.
    /// </summary>
    public static string ToExcelFormat(this Format bi, double v)
    {
        switch (bi.SimpleFormat)
        {
            case SimpleFormat.Date:
                return "d-MMM-yyyy";

            case SimpleFormat.DateTime:
                return "d-MMM-yyyy hh:mm";

            case SimpleFormat.DP0:
            case SimpleFormat.DP1:
            case SimpleFormat.DP2:
            case SimpleFormat.DP3:
            case SimpleFormat.DP4:
            case SimpleFormat.DP5:
            case SimpleFormat.DP6:
            case SimpleFormat.DP7:
            case SimpleFormat.DP8:
            case SimpleFormat.DP9:
                // DP0 to DP9 are consecutive enum values, so the subtraction gives the
                // number of decimal places, 0 to 9.
                return GetDPFormat(bi.SimpleFormat - SimpleFormat.DP0, v);

            case SimpleFormat.SF1:
                return GetSFFormat(1, v);

            case SimpleFormat.SF2:
                return GetSFFormat(2, v);

            case SimpleFormat.SF3:
                return GetSFFormat(3, v);

            case SimpleFormat.SF4:
                return GetSFFormat(4, v);

            case SimpleFormat.SF5:
                return GetSFFormat(5, v);

            case SimpleFormat.SF6:
                return GetSFFormat(6, v);

            case SimpleFormat.SF7:
                return GetSFFormat(7, v);

            case SimpleFormat.SF8:
                return GetSFFormat(8, v);

            case SimpleFormat.SF9:
                return GetSFFormat(9, v);

            case SimpleFormat.PercentDP0:
                return "0%";

            case SimpleFormat.PercentDP1:
                return "0.0%";

            case SimpleFormat.PercentDP2:
                return "0.00%";

            case SimpleFormat.PercentDP3:
                return "0.000%";

            case SimpleFormat.PercentDP4:
                return "0.0000%";

            case SimpleFormat.PercentDP5:
                return "0.00000%";

            case SimpleFormat.PercentDP6:
                return "0.000000%";

            case SimpleFormat.PercentDP7:
                return "0.0000000%";

            case SimpleFormat.PercentDP8:
                return "0.00000000%";

            case SimpleFormat.PercentDP9:
                return "0.000000000%";

            default:
                return Application.GeneralFormat;
        }
    }

    /// <summary>
    /// The Excel format of a data column (v as above; NaN when there is no one value). A format
    /// read from the sheet gives back Excel's own text. trimTrailingZeros makes the decimal
    /// places optional digits, as ToString(double, Format, true) trims them from text; thousands
    /// groups the whole digits ("#,##0.00"), the forms DetermineFormat reads back as DPn.
    /// </summary>
    public static string ToExcelFormat(this Format bi, double v, bool trimTrailingZeros, bool thousands)
    {
        if (bi.HasCustomFormat)
            return bi.CustomFormat;

        var format = bi.ToExcelFormat(v);
        // Only digit formats ("0", "0.00", "0.0%") take the options; General and scientific
        // forms are left as they are.
        if (!format.StartsWith("0") || format.Contains("E"))
            return format;
        var point = format.IndexOf('.');
        if (trimTrailingZeros && point >= 0)
            format = format.Substring(0, point + 1) + format.Substring(point + 1).Replace('0', '#');
        return thousands ? "#,##" + format : format;
    }

    public static string GetDPFormat(int DP, double v)
    {
        // (int)Log10 truncates toward zero and the floor of 1 lifts small values, so 12345.6 with
        // DP 7 gives 4 + 7 = 11 and falls back to scientific form. A zero v gives Log10 of
        // negative infinity, which the Max clamps to 1.
        int exponent = Math.Max((int)Math.Log10(Math.Abs(v)), 1) + DP;
        if (exponent > 10)
            return "0.000000 E+00";

        if (DP != 0)
            return string.Format("0.{0}", new string('0', DP));

        return "0";
    }

    public static string GetSFFormat(int SF, double v)
    {
        // Only the magnitude matters for the digit count; NaN and zero skip the tests and get the
        // plain integer format.
        v = Math.Abs(v);
        if (!double.IsNaN(v) && v != 0)
        {
            // Digits before the point: 123.4 gives 2 + 1 = 3, while 0.05 gives 0 + 0 = 0. With SF
            // 3, 123.4 has shift 0 and takes "0"; 0.05 has shift -3 and takes "0.000".
            var exponent = (int)Math.Log10(v) + (v > 1 ? 1 : 0);
            var shift = exponent - SF;
            // Values well below one with many leading zeros switch to scientific form so the
            // significant digits stay visible, e.g. 1e-9 with SF 2 gives exponent -8 and shift
            // -10.
            if (shift < -6 && exponent < 1)
            {
                if (SF != 1)
                    return "0." + new string('0', SF - 1) + " E+00";
                else
                    return "0 E+00";
            }

            // Above seven significant figures the decimal places come from 7 - exponent, floored
            // at zero, rather than from SF, in scientific form.
            if (shift < 0 && SF > 7)
            {
                return "0." + new string('0', Math.Max(7 - exponent, 0)) + " E+00";
            }
            else if (shift < 0)
            {
                return "0." + new string('0', -shift);
            }
            else if (shift > 5)
            {
                // Large integers whose digit count exceeds SF by more than five drop to scientific
                // form rather than showing many padded digits.
                return "0.000000 E+00";
            }
        }

        return "0";
    }
}

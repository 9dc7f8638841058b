using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.Excel;

public static class ExcelFormatConverter
{
    /// <summary>
    /// Converts from a format specified in Ixmera to a format specified in Excel.
    /// </summary>
    public static string ToExcelFormat(this Format bi, double v)
    {
        // convert legacy formats to use the user's selected format
        bi = bi.ConvertToKnownFormat(false);

        switch (bi)
        {
            case Format.Date:
                return "d-MMM-yyyy";

            case Format.DateAndTime:
                return "d-MMM-yyyy hh:mm";

            case Format.Decimal0:
            case Format.Decimal1:
            case Format.Decimal2:
            case Format.Decimal3:
            case Format.Decimal4:
            case Format.Decimal5:
            case Format.Decimal6:
            case Format.Decimal7:
            case Format.Decimal8:
            case Format.Decimal9:
                // Decimal0 to Decimal9 are consecutive enum values, so the subtraction gives the
                // number of decimal places, 0 to 9.
                return GetDPFormat(bi - Format.Decimal0, v);

            case Format.Sf1:
                return GetSFFormat(1, v);

            case Format.Sf2:
                return GetSFFormat(2, v);

            case Format.Sf3:
                return GetSFFormat(3, v);

            case Format.Sf4:
                return GetSFFormat(4, v);

            case Format.Sf5:
                return GetSFFormat(5, v);

            case Format.Sf6:
                return GetSFFormat(6, v);

            case Format.Sf7:
                return GetSFFormat(7, v);

            case Format.Sf8:
                return GetSFFormat(8, v);

            case Format.Sf9:
                return GetSFFormat(9, v);

            case Format.Percentage0:
                return "0%";

            case Format.Percentage1:
                return "0.0%";

            case Format.Percentage2:
                return "0.00%";

            case Format.Percentage3:
                return "0.000%";

            case Format.Percentage4:
                return "0.0000%";

            case Format.Percentage5:
                return "0.00000%";

            case Format.Percentage6:
                return "0.000000%";

            case Format.Percentage7:
                return "0.0000000%";

            case Format.Percentage8:
                return "0.00000000%";

            case Format.Percentage9:
                return "0.000000000%";

            default:
                return Application.GeneralFormat;
        }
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

            // Above seven significant figures the decimal places come from 7 - exponent rather
            // than from SF, in scientific form.
            if (shift < 0 && SF > 7)
            {
                return "0." + new string('0', 7 - exponent) + " E+00";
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

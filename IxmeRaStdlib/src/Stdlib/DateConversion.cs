using System;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Dates held as numbers the way worksheets hold them: days since 30 December 1899, the time
    /// of day as the fraction.
    /// </summary>
    public static class DateConversion
    {
        public static DateTime ToDate(double d)
        {
            return DateTime.FromOADate(d);
        }
    }
}

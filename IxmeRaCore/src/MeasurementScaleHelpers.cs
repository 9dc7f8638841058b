namespace IxmeRa.Core
{
    /// <summary>
    /// Groups of measurement scales. Categorical values are held as codings, continuous and
    /// absolute values as doubles.
    /// </summary>
    public static class MeasurementScaleHelpers
    {
        public static bool IsCategorical(this MeasurementScale scale)
        {
            return scale == MeasurementScale.Nominal || scale == MeasurementScale.Ordinal;
        }

        /// <summary>
        /// Interval, Ratio and Absolute: the scales whose values are numbers.
        /// </summary>
        public static bool IsContinuous(this MeasurementScale scale)
        {
            return scale == MeasurementScale.Interval || scale == MeasurementScale.Ratio || scale == MeasurementScale.Absolute;
        }

        public static bool IsAbsolute(this MeasurementScale scale)
        {
            return scale == MeasurementScale.Absolute;
        }

        /// <summary>
        /// Relies on the scales being declared in increasing order of information.
        /// </summary>
        public static bool IsAtLeastOrdinal(this MeasurementScale scale)
        {
            return scale >= MeasurementScale.Ordinal;
        }
    }
}

namespace IxmeRa.Core.Statistics.Inference
{
    public enum Bounds
    {
        /// <summary>
        /// Both means two-sided limits. Upper and Lower give one-sided limits.
        /// </summary>
        Both, Upper, Lower,
        /// <summary>
        /// Two-sided: the same limits as Both.
        /// </summary>
        Two = Both
    }
}

namespace IxmeRa.Core.Statistics.Inference
{
    public enum Bounds
    {
        /// <summary>
        /// Both means two-sided limits. Upper and Lower give one-sided limits.
        /// </summary>
        Both, Upper, Lower
    }
}

namespace IxmeRa.Core
{
    /// <summary>
    /// Number tests used by the transformations, where NaN marks a parameter still to be
    /// estimated.
    /// </summary>
    internal static class Number
    {
        public static bool IsNaN(double x)
        {
            return double.IsNaN(x);
        }
    }
}

namespace IxmeRa.Stdlib.Maths
{
    /// <summary>
    /// Maths.Pow and Maths.Pow2 written on the value itself, e.g. scale.Pow2().
    /// </summary>
    public static class MathsExtensions
    {
        public static double Pow(this double x, double y)
        {
            return Maths.Pow(x, y);
        }

        public static double Pow2(this double x)
        {
            return Maths.Pow2(x);
        }
    }
}

namespace IxmeRa.Stdlib.Testing
{
    /// <summary>
    /// The Verify checks written on the value itself, e.g. alpha.IsFinitePositiveGT0(). Each
    /// throws as the Verify method of the same name does.
    /// </summary>
    public static class VerifyExtensions
    {
        public static void IsFinitePositiveGT0(this double x)
        {
            Verify.IsFinitePositiveGT0(x);
        }

        public static void IsFinitePositiveGE0(this double x)
        {
            Verify.IsFinitePositiveGE0(x);
        }

        public static void IsPositiveGT0(this double x)
        {
            Verify.IsPositiveGT0(x);
        }

        public static void IsFinitePositiveGE0LE(this double x, double u)
        {
            Verify.IsFinitePositiveGE0LE(x, u);
        }

        public static void IsFiniteBetweenInclusive(this double x, double a, double b)
        {
            Verify.IsFiniteBetweenInclusive(x, a, b);
        }
    }
}

namespace IxmeRa.Stdlib.Maths
{
    public static partial class Maths
    {
        #region misc
        /// <summary>
        /// Storage for a set of polynomial coefficients.
        /// Evaluate with Horners method.
        /// </summary>
        public class Polynomial
        {
            readonly double[] Beta;
            public Polynomial(params double[] beta)
            {
                Beta = beta;
            }
            public double Solve(double x)
            {
                // Beta[i] is the coefficient of x^i. Polynomial(1, 2, 3).Solve(2) runs 3, then
                // 3*2+2 = 8, then 8*2+1 = 17. At least one coefficient is needed.
                double o = Beta[Beta.Length - 1];
                for (int i = Beta.Length - 2; i >= 0; i--)
                    o = o * x + Beta[i];
                return o;
            }
            public double this[int i]
            {
                get { return Beta[i]; }
            }
        }
        #endregion
        #region Accumulator
        /// <summary>
        /// Storage for a chunk of maths to represent a single accumulator on a microprocessor
        /// </summary>
        public class AccumulatorKahan
        {
            double c = 0;
            double sum = 0;
            public AccumulatorKahan() { }
            public AccumulatorKahan(double start) { sum = start; }
            public void Add(double x)
            {
                double y = (double)(x - c);
                // c keeps the part of y lost in the last addition. Adding 1 twice to 2^53 gives
                // 2^53 + 2 here, whereas plain addition stays at 2^53.
                double tmp = (double)(sum + y);
                c = (tmp - sum) - y;
                sum = tmp;
            }
            public static implicit operator double(AccumulatorKahan f)
            {
                return f.sum;
            }
        }
        /// <summary>
        /// Storage for a chunk of maths to represent a single accumulator on a microprocessor
        /// </summary>
        public class Accumulator
        {
            double sum = 0;
            public void Add(double x)
            {
                sum += x;
            }
            public static implicit operator double(Accumulator f)
            {
                return f.sum;
            }
        }
        #endregion
    }
}

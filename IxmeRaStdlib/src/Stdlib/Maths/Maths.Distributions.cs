/*
 * Declares entry points into the native IxmeRa.Core.Math.DLL for beta and gamma special functions,
 * discrete, continuous and multivariate distribution functions, and a random-number stream API,
 * each called through P/Invoke with scalars passed by value. The only methods here with managed
 * bodies are LnFactorial and BinomialCoefficient. LnFactorial reads a seven-entry table for small
 * arguments and a series formula above it. BinomialCoefficient combines three LnFactorial values,
 * exponentiates them and rounds the result with RoundNearest from another part of the Maths class.
 * The random functions share one IntPtr handle: CreateRandomStream returns it, and each of the
 * other four stream functions takes it as its first argument.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.Contracts;

namespace IxmeRa.Stdlib.Maths
{
    public static partial class Maths
    {
        /// <summary>
        /// Various special functions and statistical distributions
        /// </summary>
        public static partial class Special
        {
            #region beta function
            /// <summary>
            /// Every import in this class is declared Cdecl. The exports in IxmeRa.Core.Math.DLL
            /// have to use the same convention, or the stack is left unbalanced after each call.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double Beta(double a, double b);
            /// <summary>
            /// Like Beta, this import passes every argument as a 64-bit double by value and gets
            /// one double back, so managed code cannot see what happens inside the native function.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BetaDerivative(double a, double b, double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BetaRegularized(double a, double b, double x);
            /// <summary>
            /// The C-suffixed imports keep the same parameter list as their unsuffixed partners, so
            /// the two forms of a call differ only in the entry point they reach.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BetaRegularizedC(double a, double b, double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double InverseBetaRegularized(double a, double b, double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double InverseBetaRegularizedC(double a, double b, double y);
            /// <summary>
            /// This import returns nothing, so its results come back only through x and y. Each ref
            /// double passes the address of the caller's variable, and the native code can write a
            /// value into it.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static void InverseBetaRegularized2(double a, double b, double p, ref double x, ref double y);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static void InverseBetaRegularizedC2(double a, double b, double q, ref double x, ref double y);
            #endregion
            #region gamma function
            /// <summary>
            /// The gamma imports use the same scalar double signature as the beta group. Each
            /// C-suffixed variant again mirrors the parameters of its partner.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double GammaDerivative(double a, double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double GammaRegularized(double a, double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double GammaRegularizedC(double a, double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double InverseGammaRegularized(double a, double p);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double InverseGammaRegularizedC(double a, double q);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double GammaLn(double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double Gamma(double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double LogXplus1(double x);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double Test(double df, double x);
            /// <summary>
            /// Computes ln(n!) in an elegant manner
            /// </summary>
            /// <returns>The ln factorial</returns>
            /// <param name="x">The factorial</param>
            public static double LnFactorial(long x)
            {
                // Only arguments 0 through 6 take this path, which matches the seven entries of
                // aLnFact. BinomialCoefficient never passes a negative value here, because it
                // returns before this call whenever k is outside 0..N.
                if (x < 7)
                    return aLnFact[x];
                // ln(x!) is evaluated through n1 = x + 1, so the series below is written in terms
                // of n1 rather than x.
                double n1 = x + 1;
                // r = 1/n1² lets the nested correction term be evaluated Horner-style in powers of
                // r.
                double r = 1d / (n1 * n1);
                // The rational term expands to 1/(12·n1) − 1/(360·n1³) + 1/(1260·n1⁵) −
                // 1/(1680·n1⁷). Example x = 7: n1 = 8, 7.5·ln 8 − 8 + 0.918938533205 ≈ 8.51475,
                // and the correction ≈ 0.01041 gives ≈ 8.52516, which matches ln 5040.
                return (n1 - 0.5) * Log(n1) - n1 + 0.918938533205
                + (((4 - 3 * r) * r - 14) * r + 420d) / (5040d * n1);
            }

            /// <summary>
            /// Returns the number of ways, up to order, in which you can choose 'k' items out of 'n'.
            /// </summary>
            public static double BinomialCoefficient(long N, long k) {
                // Negative k or k above N gives 0, and N = 0 gives 1, before any factorial is taken.
                if (k < 0) return 0;
                if (k > N) return 0;
                // This branch is reached only with k = 0. The factorial path would also give
                // exp(0) = 1 here, so the branch just returns that value early.
                if (N == 0) return 1;
                // Example N = 5, k = 2: 4.78749 − 0.69315 − 1.79176 ≈ 2.30259, whose exp ≈
                // 10.0000. RoundNearest removes the small error left by the log arithmetic.
                // Results above 2^53 cannot all be held exactly as doubles, and an exponent above
                // about 709.78 makes Exp return infinity.
                return RoundNearest(Exp(LnFactorial(N) - LnFactorial(k) - LnFactorial(N - k)));
            }

            /// <summary>
            /// Entry k holds ln(k!) rounded to 11 decimals; for example, index 3 holds ln 6 and
            /// index 4 holds ln 24. Entries 0 and 1 are both 0 because 0! = 1! = 1. The table
            /// length must stay at seven to match the x &lt; 7 test in LnFactorial.
            /// </summary>
            static readonly double[] aLnFact = new double[]     { 0d,
                                                          0d,
                                                          0.69314718056d,			//2
                                                          1.79175946923d,			//3
                                                          3.17805383035d,			//4
                                                          4.78749174278d,			//5
                                                          6.57925121101d };			//6
            #endregion
            #region Discrete Univariate Distributions
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BinomialPDF(double x, double n, double ps);
            /// <summary>
            /// The complement flag is marshalled as a 4-byte Win32 BOOL, so true crosses the
            /// boundary as a nonzero int and false as 0.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BinomialCDF(double x, double n, double ps, [MarshalAs(UnmanagedType.Bool)] bool complement);

            /// <summary>
            /// The inverse CDF takes a probability p in the first slot where BinomialCDF takes x,
            /// plus an int rounding argument passed as a 32-bit integer.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BinomialICDF(double p, double n, double ps, [MarshalAs(UnmanagedType.Bool)] bool complement, int rounding);
            /// <summary>
            /// limit is passed as a 32-bit int, while the other arguments stay doubles.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BinomialPS(double p, double x, double n, int limit);

            /// <summary>
            /// The Poisson imports follow the same PDF, CDF and ICDF order as the binomial group,
            /// with lambda in place of n and ps.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double PoissonPDF(double x, double lambda);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double PoissonCDF(double x, double lambda, [MarshalAs(UnmanagedType.Bool)] bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double PoissonICDF(double p, double lambda, [MarshalAs(UnmanagedType.Bool)] bool complement, int rounding);

            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double KolmogorovCDF(double x, double n, [MarshalAs(UnmanagedType.Bool)] bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double KolmogorovICDF(double p, double n, [MarshalAs(UnmanagedType.Bool)] bool complement);


            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double HypergeometricPDF(double k, double r, double n, double N);
            /// <summary>
            /// This bool has no MarshalAs attribute, but default P/Invoke marshalling of bool is
            /// also a 4-byte BOOL. It therefore reaches the native side the same way as the
            /// attributed flags above.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double HypergeometricCDF(double k, double r, double n, double N, bool complement);
            /// <summary>
            /// Inverse CDF function
            /// </summary>
            /// <param name="p">probability 0 &lt;= p &lt;= 1</param>
            /// <param name="r">number of ways to make selection from population</param>
            /// <param name="n">number of ways to make selection from other members of population</param>
            /// <param name="N">population size</param>
            /// <param name="complement"></param>
            /// <returns></returns>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double HypergeometricICDF(double p, double r, double n, double N, bool complement);
            /// <summary>
            /// Boolean is the same type as bool, so the complement flag marshals exactly as in the
            /// other imports. The counts n, m and N are 32-bit ints here, unlike the double counts
            /// used by the hypergeometric imports.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double FNCHypergeometricICDF(double p, int n, int m, int N, double odds, Boolean complement, double precision);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double FNCHypergeometricCDF(int x, int n, int m, int N, double odds, Boolean complement, double precision);

            /// <summary>
            /// This import both returns a double and writes mean and variance into the caller's
            /// variables through their ref addresses. Callers need initialised variables, because
            /// ref requires definite assignment before the call.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double FNCHypergeometricMoments(int n, int m, int N, double odds, ref double mean, ref double variance);
            #endregion
            #region Continuous Univariate Distributions
            /// <summary>
            /// Each continuous distribution from here on comes as a PDF, CDF and ICDF triple
            /// sharing the same shape parameters. The ICDF takes the probability p in the slot
            /// where the other two take x.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double StudentTPDF(double x, double v);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double StudentTCDF(double x, double v, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double StudentTICDF(double p, double v, bool complement);

            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double NoncentralTPDF(double x, double v, double ncp);
            /// <summary>
            /// The noncentral t functions add ncp after v, so argument order matters: swapping v
            /// and ncp would still compile, because both are doubles.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double NoncentralTCDF(double x, double v, double ncp, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double NoncentralTICDF(double p, double v, double ncp, bool complement);

            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double ChiSquaredPDF(double x, double v);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double ChiSquaredCDF(double x, double v, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double ChiSquaredICDF(double p, double v, bool complement);

            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double FisherFPDF(double x, double v1, double v2);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double FisherFCDF(double x, double v1, double v2, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double FisherFICDF(double p, double v1, double v2, bool complement);

            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BetaPDF(double x, double alpha, double beta);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BetaCDF(double x, double alpha, double beta, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double BetaICDF(double p, double alpha, double beta, bool complement);

            /// <summary>
            /// GammaPDF and its partners take shape and scale as separate doubles after x, in that
            /// order.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double GammaPDF(double x, double shape, double scale);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double GammaCDF(double x, double shape, double scale, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double GammaICDF(double p, double shape, double scale, bool complement);

            /// <summary>
            /// NormalPDF, NormalCDF and NormalICDF take mean before scale. Since every argument is
            /// a double, a swapped pair is not caught at compile time.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double NormalPDF(double x, double mean, double scale);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double NormalCDF(double x, double mean, double scale, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double NormalICDF(double p, double mean, double scale, bool complement);
            #endregion
            #region Multivariate Distributions
            /// <summary>
            /// The lambda array crosses the boundary as a pointer to its elements, and its length
            /// is not passed alongside it.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double MCaCDF(double x, int k, double df, double[] lambda, bool complement);
            /// <summary>
            /// The ICDF variants take q in the first slot in place of x, and keep k, df, lambda and
            /// complement in the same order as the CDF.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double MCaICDF(double q, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double MCbCDF(double x, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double MCbICDF(double q, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double MCcCDF(double x, int k, double df, double[] lambda, bool complement);
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static double MCcICDF(double q, int k, double df, double[] lambda, bool complement);
            #endregion
            #region Random Numbers Generator from VSL
            /// <summary>
            /// The returned IntPtr is opaque to managed code. It is the handle each of the other
            /// four stream imports takes as its first argument.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static IntPtr CreateRandomStream(int seed);
            /// <summary>
            /// After this call the handle passed in should not be given to the other stream
            /// functions, since nothing here tracks or clears it.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static void DeleteRandomStream(IntPtr stream);
            /// <summary>
            /// skip is a C# long, so it crosses as a 64-bit integer.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static void SkipAheadStream(IntPtr stream, long skip);
            /// <summary>
            /// The element count n is passed separately from the array p and is not compared with
            /// p.Length here. l and u are passed as ints.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static void RandomUniformInteger(IntPtr stream, int[] p, int n, int l, int u);
            /// <summary>
            /// As with the integer generator, n travels apart from the array r, and mean and sd are
            /// passed as doubles.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static void GenerateRandomNormal(IntPtr stream, double[] r, int n, double mean, double sd);
            /// <summary>
            /// The bounds l and u are doubles here, unlike the int bounds of RandomUniformInteger,
            /// and n is again unchecked against a.Length.
            /// </summary>
            [DllImport("IxmeRa.Core.Math.DLL", CallingConvention = CallingConvention.Cdecl)]
            public extern static void GenerateRandomUniform(IntPtr stream, double[] a, int n, double l, double u);
           
            #endregion
        }
    }
}

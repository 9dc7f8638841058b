/*
 * Supplies the CDF and inverse CDF for an MCDistribution by passing k, DF, Lambda and the
 * complement flag to MCbCDF and MCbICDF. The CDF is clamped to [0, 1]. The first constructor's v
 * is passed to the base as its df.
 */
using IxmeRa.Stdlib.Maths;
using M = IxmeRa.Stdlib.Maths.Maths;

namespace IxmeRa.Core.Distributions
{
    public class HsuDistribution : MCDistribution
    {

        public HsuDistribution(int k, double v)
            : base(k, v)
        {
        }
        
        public HsuDistribution(int k, double df, double[] lambda) : base(k, df, lambda)
        {
        }
        
        protected override double CDF(double x, bool complement)
        {
            return M.Bound(M.Special.MCbCDF(x, k ,DF, Lambda, complement), 0, 1);
        }

        protected override double InverseCDF(double p, bool complement)
        {
            return M.Special.MCbICDF(p, k, DF, Lambda, complement);
        }
        
    }
}

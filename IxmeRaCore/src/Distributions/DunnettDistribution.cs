/*
 * Supplies the CDF and inverse CDF for an MCDistribution by passing the base's k, DF and Lambda,
 * with the complement flag, to the special-function routines MCcCDF and MCcICDF. Only the CDF
 * result is clamped to [0, 1]; the inverse is returned unchanged.
 */
using IxmeRa.Stdlib.Maths;
using M = IxmeRa.Stdlib.Maths.Maths;

namespace IxmeRa.Core.Distributions
{

    public class DunnettDistribution : MCDistribution
    {

        public DunnettDistribution(int k, double df) : base(k, df)
        {
        }
        
        public DunnettDistribution(int k, double df, double[] lambda) : base(k, df, lambda)
        {
        }
        
        protected override double CDF(double x, bool complement)
        {
            return M.Bound(M.Special.MCcCDF(x, k ,DF, Lambda, complement), 0, 1);
        }

        protected override double InverseCDF(double p, bool complement)
        {
            return M.Special.MCcICDF(p, k, DF, Lambda, complement);
        }
        
    }
    
}

using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// Regression-based limits of agreement (Bland & Altman 1999, section 3.2): the bias as the
    /// mean difference or the least-squares line D = b0 + b1 Z, and the SD of the differences as a
    /// constant (the residual SD) or the line fitted to the absolute residuals times √(π/2),
    /// SD(Z) = √(π/2) (c0 + c1 Z); the limits are bias(Z) ∓ z SD(Z) with z the normal quantile of
    /// the LoA level. Each line's parameters have t intervals and tests (slope = 0) on n − 2 DF.
    /// </summary>
    public class BlandAltmanLoARegress
    {
        public BlandAltmanLoARegress(IList<double> z, IList<double> differences, bool linearMean, bool linearSD, double loaLevel, ConfidenceLevel level)
        {
            double[] d = PairedValues.Check(differences, 3);
            int n = d.Length;
            if (z.Count != n)
                throw new ArgumentException("Give a Z for each difference.");
            double[] residuals;
            if (linearMean)
            {
                var fit = new Line(z, d, 1, level);
                ConstantBias = fit.Intercept;
                ProportionalBias = fit.Slope;
                TestB1 = fit.SlopeTest;
                SD = fit.Syx;
                residuals = d.Select((v, i) => v - fit.Intercept.Estimate - fit.Slope.Estimate * z[i]).ToArray();
            }
            else
            {
                var mean = new MeanDifferenceEstimator(d, level, Bounds.Both);
                ConstantBias = new BlandAltmanLoAEstimator.LoAEstimator(mean.Estimate, mean.SE, new TDistribution(n - 1).InverseCDF(1 - level.Alpha / 2), level);
                SD = PairedValues.SD(d);
                residuals = d.Select(v => v - mean.Estimate).ToArray();
            }
            if (linearSD)
            {
                var fit = new Line(z, residuals.Select(Math.Abs).ToArray(), Math.Sqrt(Math.PI / 2), level);
                InterceptSD = fit.Intercept;
                SlopeSD = fit.Slope;
                TestB1SD = fit.SlopeTest;
            }
            LoAZ = NormalDistribution.Standard.InverseCDF((1 + loaLevel) / 2);
        }

        public BlandAltmanLoAEstimator.LoAEstimator ConstantBias { get; private set; }
        public BlandAltmanLoAEstimator.LoAEstimator ProportionalBias { get; private set; }
        public TTest TestB1 { get; private set; }

        /// <summary>
        /// The constant SD of the differences (about the bias line: Sy.x).
        /// </summary>
        public double SD { get; private set; }

        public BlandAltmanLoAEstimator.LoAEstimator InterceptSD { get; private set; }
        public BlandAltmanLoAEstimator.LoAEstimator SlopeSD { get; private set; }
        public TTest TestB1SD { get; private set; }
        public double LoAZ { get; private set; }

        public double Bias(double z)
        {
            return ConstantBias.Estimate + (ProportionalBias == null ? 0 : ProportionalBias.Estimate * z);
        }

        public double SDAt(double z)
        {
            return InterceptSD == null ? SD : InterceptSD.Estimate + SlopeSD.Estimate * z;
        }

        public double Lower(double z)
        {
            return Bias(z) - LoAZ * SDAt(z);
        }

        public double Upper(double z)
        {
            return Bias(z) + LoAZ * SDAt(z);
        }

        /// <summary>
        /// The least-squares line of y on x (FitModel.SimpleLSFit), its parameters scaled by a factor.
        /// </summary>
        private class Line
        {
            internal Line(IList<double> x, IList<double> y, double scale, ConfidenceLevel level)
            {
                var fit = new FitModel.SimpleLSFit(x, y, false, level);
                Syx = fit.Syx;
                double t = new TDistribution(x.Count - 2).InverseCDF(1 - level.Alpha / 2);
                Func<FitModel.DemingFit.Parameter, BlandAltmanLoAEstimator.LoAEstimator> scaled = p =>
                    new BlandAltmanLoAEstimator.LoAEstimator(scale * p.Estimate.Estimate, scale * ((FitModel.DemingFit.ParameterEstimator)p.Estimate).SE, t, level);
                Intercept = scaled(fit.Intercept);
                Slope = scaled(fit.Slope);
                SlopeTest = new TTest(Slope.Estimate, Slope.SE, x.Count - 2, H1.TwoTailedNotEqual, 0);
            }

            internal BlandAltmanLoAEstimator.LoAEstimator Intercept, Slope;
            internal TTest SlopeTest;
            internal double Syx;
        }
    }
}

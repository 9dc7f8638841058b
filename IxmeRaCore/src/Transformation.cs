/*
 * Defines one-to-one numeric transformations of a variable's values, with their inverses and the
 * way they rename the measured quantity. The abstract base maps a single double. Its bulk
 * Transform builds a new double values collection over the same hierarchy, copies in the
 * subclass's scale and renamed quantity, and then fills it through Functions.Transform.
 * FunctionTransformation wraps a pair of forward and back delegates and exposes ready-made
 * persisted instances such as ln, log10, square root and reciprocal. The Box-Cox, exponential and
 * modulus classes are parameterised families. Their static methods pick the parameter for a sample
 * by numerically optimising a log-likelihood or a moment with Brent or L-BFGS-B.
 */
using System;

using IxmeRa.Core.Optimizer;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Maths;
using static IxmeRa.Stdlib.Maths.FindRoot;
using Maths = IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Core {
    /// <summary>
    /// Subclasses must supply Transform(double). Inverse throws unless it is overridden, the
    /// default scale is Ratio, and the default quantity is passed through unchanged.
    /// </summary>
    [Persist]
    public abstract class Transformation {
        public abstract double Transform(double x);
        public virtual Quantity Quantity(Quantity value) {
            return value;
        }
        public virtual MeasurementScale Scale {
            get { return MeasurementScale.Ratio; }
        }
        /// <summary>
        /// Input that is not double (for example coded categories) gets an output with the right
        /// hierarchy, scale and quantity, but this method writes no values into it.
        /// </summary>
        public Values<double> Transform(IValues values, ICursors cursors) {
            var valuesOut = new Values<double>(values.Hierarchy) { Scale = Scale, Quantity = Quantity(values.Quantity) };
            IValues<double> doubleValues = values as IValues<double>;
            if (doubleValues != null) {
                Functions.Transform(doubleValues, cursors, Transform, valuesOut);
            }
            return valuesOut;
        }
        /// <summary>
        /// Returns false as soon as one present value maps to a value that Observation treats as
        /// missing. Values that are already missing are skipped, so an empty or all-missing cursor
        /// set gives true.
        /// </summary>
        public bool CanTransform(IValues<double> values, ICursors cursors) {
            foreach (Cursor i in cursors) {
                if (!values.IsMissing(i)) {
                    if (Observation.IsMissingValue(Transform(values[i]))) {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Keeps the sample's cursors, so the transformed sample covers the same observations.
        /// </summary>
        public Sample Transform(Sample x) {
            return new Sample(Transform(x.Iterator.Values, x.Cursors), x.Cursors);
        }
        public virtual double Inverse(double value) {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Fn is a short identifier. The function name is a composite format string whose {0} receives
    /// the underlying quantity's full name to form the new quantity name.
    /// </summary>
    public class FunctionTransformation: Transformation {
        private readonly Format _format;
        readonly string _functionName;
        public readonly string Fn;
        readonly Functions.TransformFunction _transformFunction;
        readonly Functions.TransformFunction _backTransformFunction;

        public FunctionTransformation(string fn, string functionName, Format format, Functions.TransformFunction transformFunction, Functions.TransformFunction backTransformFunction)
        {
            Fn = fn;
            _functionName = functionName;
            _transformFunction = transformFunction;
            _backTransformFunction = backTransformFunction;
            _format = format;
        }

        public override Quantity Quantity(Quantity value) {
            // For example, Sqrt applied to a quantity named height gives the name "sqrt height"
            // with format SF4.
            return new Quantity { Name = String.Format(_functionName, value.FullName), Format = _format };
        }
        public override double Transform(double x) {
            return _transformFunction(x);
        }
        public override double Inverse(double value)
        {
            return _backTransformFunction(value);
        }

        /// <summary>
        /// Builds a base-b logarithm whose inverse raises b to the value. The base also goes into
        /// the identifier, so Log(10) gets "log10".
        /// </summary>
        public static Transformation Log(double b) {
            // change of base: loga x = log x / log a
            return new FunctionTransformation(String.Format("log{0}", b), String.Format("log@sub@{0}@/sub@", b) + " {0}", Format.SF3,
                x => Math.Log(x, b),
                x => Maths.Maths.Pow(b, x)
                );
        }

        [PersistGlobal("LnTransform")]
        public static readonly Transformation Ln = new FunctionTransformation("ln", "ln {0}", Format.SF3, Maths.Maths.Log, Maths.Maths.Exp);

        [PersistGlobal("Log10Transform")]
        public static Transformation Log10 = Log(10);

        [PersistGlobal("SqrtTransform")]
        public static readonly Transformation Sqrt = new FunctionTransformation("sqrt", "sqrt {0}", Format.SF4, Maths.Maths.Sqrt, Maths.Maths.Pow2);

        [PersistGlobal("CubertTransform")]
        public static readonly Transformation Cubert = new FunctionTransformation("cube root", "cube root {0}", Format.SF4, Maths.Maths.Cubert, Maths.Maths.Pow3);
        
        /// <summary>
        /// The reciprocal is its own inverse, so the same function serves both directions.
        /// </summary>
        [PersistGlobal("ReciprocalTransform")]
        public static readonly Transformation Reciprocal = new FunctionTransformation("reciprocal", "1 / {0}", Format.SF4, Maths.Maths.Reciprocal, Maths.Maths.Reciprocal);
        
        [PersistGlobal("IdentityTransform")]
        public static readonly Transformation Identity = new FunctionTransformation("identity", "{0}", Format.Variable, Maths.Maths.Identity, Maths.Maths.Identity);
        
        /// <summary>
        /// This is the reverse pairing of Ln: exp forward, log back.
        /// </summary>
        [PersistGlobal("ExponentialTransform")]
        public static readonly Transformation Exponential = new FunctionTransformation("exponential", "e^{0}", Format.Variable, Maths.Maths.Exp, Maths.Maths.Log);
    }

    /// <summary>
    /// Shifted Box-Cox family: y = ((x + C)^λ − 1)/λ, falling back to ln(x + C) when λ is near
    /// zero. C moves non-positive data into the positive domain.
    /// </summary>
    public class BoxCoxTransformation: Transformation {
        public readonly double Lambda;
        public readonly double Constant;

        public BoxCoxTransformation(double c, double lambda) {
            Constant = c;
            Lambda = lambda;
        }
        public override Quantity Quantity(Quantity value) {
            // The constant is left out of the name when it is zero or NaN. Both parameters are
            // rounded to five significant figures for display only.
            return Constant == 0 || Number.IsNaN(Constant) ? new Quantity { Name = String.Format("Box-Cox(λ={1}) {0}", value.FullName, Maths.Maths.RoundSF(Lambda, 5)), Format = Format.SF4 } :
                new Quantity { Name = String.Format("Box-Cox(C={1},λ={2}) {0}", value.FullName, Maths.Maths.RoundSF(Constant, 5), Maths.Maths.RoundSF(Lambda, 5)), Format = Format.SF4 };
        }

        /// <summary>
        /// NaN for a parameter means "estimate it", so this overload estimates both.
        /// </summary>
        public static BoxCoxTransformation FindMaximumLikelihood(Sample x) {
            return FindMaximumLikelihood(x, double.NaN, double.NaN);
        }
        /// <summary>
        /// Parameters given as numbers are kept, and if both are given they come back unchanged.
        /// Any ArithmeticException during estimation makes the method return null instead of a
        /// transformation.
        /// </summary>
        public static BoxCoxTransformation FindMaximumLikelihood(Sample x, double c, double lambda) {
            try {
                if (Number.IsNaN(c)) {
                    // double.NaN; non offset value meaning find c
                    double minC = 0;
                    // Only data with a non-positive minimum needs a shift; otherwise the lower
                    // bound for C stays 0. For example, a minimum of −2 and a range of 10 give a
                    // bound of 2 + 0.0001 = 2.0001, so the smallest shifted value is 0.0001.
                    if (x.Summary.Minimum <= 0) {
                        double power = Maths.Maths.RoundDown(Maths.Maths.Log10(Maths.Maths.Abs(x.Summary.SmallestNonZeroDelta))) + 1;
                        minC = (-x.Summary.Minimum + Maths.Maths.Pow(10, power));
                        // minimum offset is the lowest value plus some scope to stay within numerical significance (1e-05)
                        minC = Math.Abs(x.Summary.Minimum) + 1e-05 * x.Summary.Range;
                    }
                    c = minC;
                    if (Number.IsNaN(lambda)) {
                        // Joint search. The objective is the negated log-likelihood, so minimising
                        // it maximises the likelihood, and no gradient is supplied. C is bounded
                        // below by minC and λ is kept in [−3, 3], starting from (minC, 0).
                        LBFGSBOptimizer optimizer = new LBFGSBOptimizer(delegate(double[] parameters, out double f, out double[] g) {
                            f = -new BoxCoxTransformation(parameters[0], parameters[1]).LogLikelihood(x);
                            g = null;
                        });
                        optimizer.Bounds = new[] { new Interval(minC, double.PositiveInfinity), new Interval(Number.IsNaN(lambda) ? -3 : lambda, Number.IsNaN(lambda) ? 3 : lambda) }; // bounds are considered optimization parameters too
                        var s = optimizer.Run(new[] { c, Number.IsNaN(lambda) ? 0 : lambda });
                        c = s.X[0];
                        lambda = s.X[1];
                    } else {
                        // λ is fixed here, so only C is searched, starting at its lower bound.
                        LBFGSBOptimizer optimizer = new LBFGSBOptimizer(delegate(double[] parameters, out double f, out double[] g) {
                            f = -new BoxCoxTransformation(parameters[0], lambda).LogLikelihood(x);
                            g = null;
                        });
                        optimizer.Bounds = new[] { new Interval(minC, double.PositiveInfinity) }; // bounds are considered optimization parameters too
                        var s = optimizer.Run(new[] { minC });
                        c = s.X[0];
                    }
                } else if (Number.IsNaN(lambda)) {
                    // find maximum likelihood lambda
                    Brent brent = new Brent();
                    // Brent searches λ in [−3, 3] from 0 with tolerance 1e-5, while C stays as
                    // given.
                    lambda = brent.Optimize(0, new Interval(-3, 3), d => -new BoxCoxTransformation(c, d).LogLikelihood(x), 1e-5);
                }
            } catch (ArithmeticException) {
                return null;
            }
            return new BoxCoxTransformation(c, lambda);
        }
        /// <summary>
        /// Example: λ = 0.5, C = 0, x = 4 gives (√4 − 1)/0.5 = 2. Values with x + C ≤ 0 follow
        /// Math.Pow and Math.Log semantics and can give NaN or an infinity.
        /// </summary>
        public override double Transform(double x) {
            if (Math.Abs(Lambda) < 1e-06)
                return Math.Log(x + Constant);
            else
                return (Math.Pow(x + Constant, Lambda) - 1)/Lambda;
        }

        /// <summary>
        /// Reverses Transform: with λ = 0.5, y = 2 gives (0.5·2 + 1)^2 − 0 = 4.
        /// </summary>
        public override double Inverse(double y) {
            if (Math.Abs(Lambda) < 1e-06)
                return Math.Exp(y) - Constant;
            else
                return Maths.Maths.Pow(Lambda * y + 1, 1/Lambda) - Constant;
        }

        /// <summary>
        /// Profile log-likelihood of the transformed sample under normality: −n/2 · ln(σ̂²) + (λ −
        /// 1) · Σ ln(x + C). Here σ̂² divides by n, not n − 1, and the second term is the log
        /// Jacobian of the transform.
        /// </summary>
        public double LogLikelihood(Sample x) {
            var z = new Sample(Transform(x.Iterator.Values, x.Cursors), x.Cursors);
            var n = z.Summary.N;
            var zbarSigma = z.Summary.Mean;
            var xlny = Maths.Maths.Sum(x.Iterator, xi=>Maths.Maths.Log(xi+Constant));
            var xxbarnSigma = Maths.Maths.Sum(z.Iterator, zi => Maths.Maths.Pow2(zi-zbarSigma)/n);
            return -0.5*n*Maths.Maths.Log(xxbarnSigma) + (Lambda-1)*xlny;
        }
    }
    
    // A transformation that rescales Y = (e^(γx) - 1) / γ. 
    public class ExponentialTransformation : Transformation {
        public readonly double Gamma;

        public ExponentialTransformation(double gamma) {
            Gamma = gamma;
        }
        public override Quantity Quantity(Quantity value) {
            return new Quantity { Name = String.Format("Exp(γ={1}) {0}", value.FullName, Maths.Maths.RoundSF(Gamma, 5)), Format = Format.SF4 };
        }
        /// <summary>
        /// Missing inputs stay NaN. When |γ| ≤ 1e-6, x is returned unchanged, which is the limit as
        /// γ → 0. Example: γ = 1, x = 0 gives (e^0 − 1)/1 = 0.
        /// </summary>
        public override double Transform(double x) {
            if (Maths.Maths.IsNaN(x))
                return Double.NaN;
            return Maths.Maths.Abs(Gamma) > 1e-06 ? (Math.Exp(Gamma*x) - 1)/Gamma : x;
        }
        public override double Inverse(double y) {
            // Inverts the γ ≠ 0 branch as ln(1 + γy)/γ. When 1 + γy ≤ 0 there is no real inverse.
            return Maths.Maths.Abs(Gamma) > 1e-06 ? Maths.Maths.Log(1+Gamma*y)/Gamma : y;
        }

        /// <summary>
        /// Brent searches γ in [−2, 2] from 0, maximising MaximumLikelihood by minimising its
        /// negation.
        /// </summary>
        public static ExponentialTransformation FindMaximumLikelihood(Sample x) {
            var brent = new Brent();
            var gamma = brent.Optimize(0, new Interval(-2, 2), d => -new ExponentialTransformation(d).MaximumLikelihood(x), 1e-5);
            return new ExponentialTransformation(gamma);
        }

        /// <summary>
        /// Alternative choice of γ: the value in [−2, 2] that brings the absolute skewness of the
        /// transformed sample closest to zero, within a tolerance of 1e-5.
        /// </summary>
        public static ExponentialTransformation MinimizeSkewness(Sample x) {
            var precision = 1e-05;
            var brent = new Brent();
            var gamma = brent.Optimize(0, new Interval(-2, 2), d => Math.Abs(new ExponentialTransformation(d).Transform(x).Summary.Skewness), precision);
            return new ExponentialTransformation(gamma);
        }
        
        /// <summary>
        /// Scores γ from the variance of the transformed sample (divided by n), the sum of squared
        /// standardised deviations, and γ times the sum of the raw x values. The loop walks x and y
        /// by the same index, so both iterators must list observations in the same order.
        /// </summary>
        public double MaximumLikelihood(Sample x) {
            // transform x
            var y = new Sample(this.Transform(x.Iterator.Values, x.Cursors), x.Cursors);
            var ybar = y.Summary.Mean;
            var n = y.Summary.N;
            var sigma2y = Maths.Maths.Sum(y.Iterator, yi => Maths.Maths.Pow2(yi - ybar) / n); // variance ie. SD squared
            double sum = 0, gx2 = 0;
            for (int i = 0; i < x.Iterator.Count; ++i) {
                var yi = y.Iterator[i];
                var xi = x.Iterator[i];
                sum += Maths.Maths.Pow2(yi - ybar) / sigma2y;
                gx2 += xi;
            }
            return Gamma*gx2 - n*Maths.Maths.Log(Maths.Maths.Sqrt(2*Math.PI)*Math.Sqrt(sigma2y)) + 0.5*sum;
        }
    }

    // A transformation that rescales Y = sign(x) * ((|x| + 1)^κ - 1) / κ. 
    public class ModulusTransformation: Transformation {
        public readonly double Kappa;

        public ModulusTransformation(double kappa) {
            Kappa = kappa;
        }
        public override Quantity Quantity(Quantity value) {
            return new Quantity { Name = String.Format("Modulus(κ={1}) {0}", value.FullName, Maths.Maths.RoundSF(Kappa, 5)), Format = Format.SF4 };
        }
        
        /// <summary>
        /// The power is applied to |x| + 1 and the sign of x is restored, so negative data need no
        /// offset. Example: κ = 0.5, x = −3 gives −((√4 − 1)/0.5) = −2. A near-zero κ uses
        /// sign(x)·ln(|x| + 1).
        /// </summary>
        public override double Transform(double x) {
            if (Math.Abs(Kappa) < 1e-06)
                return Maths.Maths.Sign(x)*Math.Log(Math.Abs(x) + 1);
            else
                return Maths.Maths.Sign(x)*((Math.Pow(Math.Abs(x) + 1, Kappa) - 1)/Kappa);
        }
        /// <summary>
        /// Example: κ = 0.5, y = −2 gives −((0.5·2 + 1)^2 − 1) = −3, which recovers the Transform
        /// example.
        /// </summary>
        public override double Inverse(double y) {
            if (Math.Abs(Kappa) < 1e-06)
                return Maths.Maths.Sign(y)*(Math.Exp(Maths.Maths.Abs(y))-1);
            else
                return Maths.Maths.Sign(y)*(Maths.Maths.Pow(Kappa*Maths.Maths.Abs(y)+1, 1/Kappa)-1);
        }

        /// <summary>
        /// Same Brent search as the other families, over κ in [−2, 2] starting from 0.
        /// </summary>
        public static ModulusTransformation FindMaximumLikelihood(Sample x) {
            var brent = new Brent();
            var kappa = brent.Optimize(0, new Interval(-2, 2), d => -new ModulusTransformation(d).LogLikelihood(x), 1e-5);
            return new ModulusTransformation(kappa);
        }

        /// <summary>
        /// Chooses the κ whose transformed sample has a Summary.Kurtosis closest to zero in
        /// absolute value.
        /// </summary>
        public static ModulusTransformation MinimizeKurtosis(Sample x) {
            var brent = new Brent();
            var kappa = brent.Optimize(0, new Interval(-2, 2), d => Math.Abs(new ModulusTransformation(d).Transform(x).Summary.Kurtosis), 1e-5);
            return new ModulusTransformation(kappa);
        }

        /// <summary>
        /// Same profile log-likelihood shape as Box-Cox, with (κ − 1)·Σ ln(|x| + 1) as the log
        /// Jacobian term.
        /// </summary>
        public double LogLikelihood(Sample x) {
            // transform x
            var z = new Sample(this.Transform(x.Iterator.Values, x.Cursors), x.Cursors);
            var n = z.Summary.N;
            var zbarSigma = z.Summary.Mean;
            var xzln = Maths.Maths.Sum(x.Iterator, xi=>Maths.Maths.Log(Maths.Maths.Abs(xi)+1));
            var xxbarnSigma = Maths.Maths.Sum(z.Iterator, zi => Maths.Maths.Pow2(zi - zbarSigma) / n);
            return -0.5*n*Maths.Maths.Log(xxbarnSigma) + (Kappa-1)*xzln;
        }
    }
}

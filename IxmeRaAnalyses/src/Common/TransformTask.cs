using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// A transformation of the parent's data (010's Transformation classes). A parameter left
    /// unspecified (NaN) is estimated on the sample it transforms; EstimateTransformParameters
    /// fixes the estimates from the parent's first sample as the options.
    /// Power is the Box-Cox transformation ((x + Shift)^λ − 1)/λ (ln(x + Shift) for λ = 0), λ by
    /// maximum likelihood (the profile log-likelihood −n/2 ln σ̂²(λ) + (λ − 1) Σ ln(x + Shift));
    /// Exponential is Manly's (1976) (e^{γx} − 1)/γ, γ by maximum likelihood; ExponentialModulus is
    /// the two-stage transformation of the IFCC recommendation on reference values (Solberg): Manly's
    /// exponential with γ giving skewness 0, then John and Draper's (1980) modulus transformation
    /// sign(y − c)((|y − c| + 1)^κ − 1)/κ about the median c of the first stage, κ giving kurtosis 0.
    /// Log takes the logarithm to Base (natural when Base is unspecified).
    /// </summary>
    public class TransformTask<T> : IxmeRa.Analyses.Analysis.Task
    {
        public enum Transforms
        {
            None,
            Reciprocal,
            Log,
            Cubert,
            Sqrt,
            Power,
            Exponential,
            ExponentialModulus,
        }

        [PersistMember("Transform")]
        private Transforms _transform;

        [PersistMember("Base")]
        private double _base = double.NaN;

        [PersistMember("Shift")]
        private double _shift;

        [PersistMember("Lambda")]
        private double _lambda = double.NaN;

        [PersistMember("Gamma")]
        private double _gamma = double.NaN;

        [PersistMember("Kappa")]
        private double _kappa = double.NaN;

        public Transforms Transform
        {
            get { return _transform; }
            set { SetOption(ref _transform, value); }
        }

        public double Base
        {
            get { return _base; }
            set { SetOption(ref _base, value); }
        }

        public double Shift
        {
            get { return _shift; }
            set { SetOption(ref _shift, value); }
        }

        public double Lambda
        {
            get { return _lambda; }
            set { SetOption(ref _lambda, value); }
        }

        public double Gamma
        {
            get { return _gamma; }
            set { SetOption(ref _gamma, value); }
        }

        public double Kappa
        {
            get { return _kappa; }
            set { SetOption(ref _kappa, value); }
        }

        /// <summary>
        /// The transformation of the parent's data, its unspecified parameters estimated on the
        /// first sample; null when the parent has none or the estimate fails.
        /// </summary>
        public Transformation Transformation
        {
            get
            {
                return Cached(() =>
                {
                    var samples = SampleSource.Of(this).Samples;
                    return samples.Count == 0 ? null : TransformationFor(samples[0]);
                });
            }
        }

        /// <summary>
        /// The parent's samples transformed by Transformation.
        /// </summary>
        public IList<Sample> TransformedSamples
        {
            get
            {
                return Cached(() => Transformation == null ? new List<Sample>()
                    : SampleSource.Of(this).Samples.Select(sample => Transformation.Transform(sample)).ToList());
            }
        }

        /// <summary>
        /// The quantity of the transformed values (e.g. "ln Y"); null when the parent has no data.
        /// </summary>
        public Quantity TransformedQuantity
        {
            get
            {
                var samples = SampleSource.Of(this).Samples;
                return Transformation == null ? null : Transformation.Quantity(samples[0].Quantity);
            }
        }

        /// <summary>
        /// The transformation with its unspecified parameters estimated on the sample (e.g. a
        /// bootstrap sample).
        /// </summary>
        public Transformation TransformationFor(Sample sample)
        {
            switch (Transform)
            {
                case Transforms.Reciprocal:
                    return FunctionTransformation.Reciprocal;
                case Transforms.Log:
                    return double.IsNaN(Base) ? FunctionTransformation.Ln : FunctionTransformation.Log(Base);
                case Transforms.Cubert:
                    return FunctionTransformation.Cubert;
                case Transforms.Sqrt:
                    return FunctionTransformation.Sqrt;
                case Transforms.Power:
                    return double.IsNaN(Lambda) || double.IsNaN(Shift)
                        ? BoxCoxTransformation.FindMaximumLikelihood(sample, Shift, Lambda)
                        : new BoxCoxTransformation(Shift, Lambda);
                case Transforms.Exponential:
                    return new ExponentialTransformation(double.IsNaN(Gamma) ? ExponentialTransformation.FindMaximumLikelihood(sample).Gamma : Gamma);
                case Transforms.ExponentialModulus:
                    var exponential = new ExponentialTransformation(double.IsNaN(Gamma) ? ExponentialTransformation.MinimizeSkewness(sample).Gamma : Gamma);
                    var first = exponential.Transform(sample);
                    double centre = first.Summary.Median;
                    double kappa = double.IsNaN(Kappa)
                        ? ModulusTransformation.MinimizeKurtosis(new LinearTransformation(-centre, 1).Transform(first)).Kappa
                        : Kappa;
                    return new TwoStageTransformation(exponential, new CentredModulusTransformation(centre, kappa));
                default:
                    return FunctionTransformation.Identity;
            }
        }

        /// <summary>
        /// Fixes the unspecified parameters of the chosen transformation at their estimates from
        /// the parent's first sample (the task pane's "Estimate unknown parameters").
        /// </summary>
        public void EstimateTransformParameters()
        {
            var samples = SampleSource.Of(this).Samples;
            if (samples.Count == 0)
                return;
            var transformation = TransformationFor(samples[0]);
            var boxCox = transformation as BoxCoxTransformation;
            var twoStage = transformation as TwoStageTransformation;
            if (boxCox != null)
            {
                Shift = boxCox.Constant;
                Lambda = boxCox.Lambda;
            }
            else if (transformation is ExponentialTransformation)
                Gamma = ((ExponentialTransformation)transformation).Gamma;
            else if (twoStage != null)
            {
                Gamma = ((ExponentialTransformation)twoStage.Transform1).Gamma;
                Kappa = ((CentredModulusTransformation)twoStage.Transform2).Kappa;
            }
        }

        /// <summary>
        /// Throws a PropertyException on Transform when the transformation is undefined for some
        /// of the parent's values (e.g. the logarithm of 0); for the analysis' Validate.
        /// </summary>
        public void Validate()
        {
            var samples = SampleSource.Of(this).Samples;
            if (samples.Count == 0)
                return;
            var transformation = Transformation;
            if (transformation == null || samples.Any(sample => !transformation.CanTransform((IValues<double>)sample.Values, sample.Cursors)))
                throw new PropertyException(this, "Transform", new ArgumentException(string.Format(
                    "The {0} transformation is undefined for some values of {1}.", Transform, samples[0].Quantity.FullName)));
        }

        /// <summary>
        /// John and Draper's modulus transformation about a centre c: sign(y − c)((|y − c| + 1)^κ −
        /// 1)/κ.
        /// </summary>
        class CentredModulusTransformation : Transformation
        {
            readonly ModulusTransformation _modulus;
            readonly double _centre;

            public CentredModulusTransformation(double centre, double kappa)
            {
                _centre = centre;
                _modulus = new ModulusTransformation(kappa);
            }

            public double Kappa
            {
                get { return _modulus.Kappa; }
            }

            public override Quantity Quantity(Quantity value)
            {
                return _modulus.Quantity(value);
            }

            public override double Transform(double y)
            {
                return _modulus.Transform(y - _centre);
            }

            public override double Inverse(double z)
            {
                return _modulus.Inverse(z) + _centre;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Resampling {

  /// <summary>
	/// Permits resampling with replacement.
	/// </summary>
	public class Bootstrap<T> {

        /// <summary>
		/// Compute the quantities that must be bootstrapped from a given permutation of indices.
		/// </summary>
		/// <param name="n">The number of random values to produce.</param>
		/// <param name="repeat">The number of samples in the bootstrap.</param>
		/// <param name="fn">Compute the resampled quantities that need to be bootstrapped.</param>
		/// <param name="seed">The random seed.</param>
		public Bootstrap(int n, int repeat, Bootstrap<T>.ComputeFn fn, int seed = 0) {

			// The same seed gives the same resample indices, so runs can be repeated.
			Compute(n, repeat, fn, seed);

		}


        /// <summary>
        /// The computed resampled quantity.
        /// </summary>
        public T[] Resampled;




		#region Helper delegates

		/// <summary>
		/// Compute resampled quantity.
		/// </summary>
		public delegate T ComputeFn(int[] indices);

		/// <summary>
		/// Function to evaluate a statistic on the bootstrapped quantity.
		/// </summary>
		public delegate double Fn(T t);


  #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="IxmeRa.Core.Resampling.Bootstrap"/> object.
        /// </summary>
        protected Bootstrap() {


        }


		/// <summary>
		/// Prepares the bootstrap.
		/// </summary>
		protected void Compute(int n, int repeat, ComputeFn fn, int seed) {


			/* obtain a random number sequence */

			UniformDistribution.RandomStream rs = new UniformDistribution.RandomStream(seed);

			// This native stream is created and released, but the indices come from rs.
			IntPtr r = Maths.Special.CreateRandomStream(seed);


			/* result */

			Resampled = new T[repeat];


			/* perform the bootstrap */

			using (ApplicationBase.ProgressStatus pc = ApplicationBase.StartProgress("Bootstrapping...", true)) {


                // i advances only when a result is stored, so a null result is redrawn; a function
                // that always returns null never ends the loop.
                for (int i = 0; i < repeat; ) {


                    /* obtain a random resample */

                    int[] j = rs.Next(n, 0, n);

                    /* invoke caller's function */

                    T p = fn(j);


                    /* update */

                    pc.Update(i, repeat);

					/* won't be null (computed in Compute<T> */

					if ((object)p != null) {

						// Each slot gets a non-null replicate, so Resampled holds exactly repeat
						// values.
						Resampled[i++] = p;
					}


                }
			}

			/* clear */

			Maths.Special.DeleteRandomStream(r);


		}


		/// <summary>
		/// Calculates the bootstrap estimate  V = v1, v2, v3...vB
		/// </summary>
		/// <returns>The statistic.</returns>
		/// <param name="fn">Statistic function.</param>
		protected double[] V(Fn fn) {

			/* result */

			var v = new double[Resampled.Length];

			/* compute the statistic from each bootstrap */

			for (int col = 0; col < v.Length; col++) {

				// The statistic is evaluated on each replicate in array order.
				v[col] = fn(Resampled[col]);
			}



			/* sorted */

			Array.Sort(v, Observation.CompareDouble);


			// Sorted ascending because the quantile step takes sorted data.
			return v;

		}

		/// <summary>
		/// Computes percentile confidence interval
		/// </summary>
		/// <returns>The cti.</returns>
		/// <param name="fn">Statistic function.</param>
		/// <param name="confidenceLevel">Confidence level.</param>
		public ConfidenceInterval QuantileCI(Fn fn, ConfidenceLevel confidenceLevel) {

			/* calculate the statistic */

			var v = V(fn);


			/* obtain percentiles */

			var lower = new Quantile(v, confidenceLevel.Alpha.Half, Quantile.ComputationMethod.LinearInterpolationExpectation, true, false);

			// For 95% confidence, the bounds are the 2.5% and 97.5% percentiles of the sorted
			// statistic.
			var upper = new Quantile(v, confidenceLevel.Alpha.Half.Complement, Quantile.ComputationMethod.LinearInterpolationExpectation, true, false);


			/* confidence interval */

			return new ConfidenceInterval(confidenceLevel, new Interval(lower, upper));

		}

	}

    /// <summary>
    /// Permits resampling with replacement.
    /// </summary>
    public class Bootstrap : Bootstrap<double> {

        #region Helper delegates


		/// <summary>
		/// Compute the quantity that must be bootstrapped from a given sample
		/// </summary>
		public delegate double ComputeFnY(Sample x);


        /// <summary>
        /// Compute the quantities that must be bootstrapped from a given permutation of indices.
        /// </summary>
		public delegate double ComputeFnZ(int[] indicies);


        /// <summary>
        /// Function to evaluate a statistic on the bootstrapped quantity.
        /// </summary>
        public delegate double ComputeFnX(IEnumerable<double> x);


        #endregion

        /// <summary>
        /// Compute using sample.
        /// </summary>
        public Bootstrap(Sample x, int repeat, ComputeFnY fn, int seed = 0) {

            /* compute */

            Compute(x.Iterator.Count, repeat,
                  (int[] indices) => fn(CreateSample(x, indices)),
                  seed);


            /* sort */

            Array.Sort(Resampled, Observation.CompareDouble);

        }

        /// <summary>
        /// Compute using x from a list.
        /// </summary>
        public Bootstrap(IList<double> x, int repeat, ComputeFnX fn, int seed = 0) {

            /* compute */

            Compute(x.Count, repeat,
                    (int[] indices) => fn(CreateSample(x, indices)),
                    seed);


            /* sort */

            Array.Sort(Resampled, Observation.CompareDouble);

        }

        /// <summary>
        /// Just compute the resample from a group of indicies
        /// </summary>
        public Bootstrap(int n, int repeat, ComputeFnZ fn, int seed = 0) {

            /* compute */

            Compute(n, repeat, (int[] indices) => fn(indices), seed);

            /* sort */

            Array.Sort(Resampled, Observation.CompareDouble);

        }


        /// <summary>
        /// Creates the re-sample.
        /// </summary>
        public static IEnumerable<double> CreateSample(IList<double> x, int[] indices) {

            // Indices may repeat, which makes this sampling with replacement.
            for (int i = 0; i < indices.Length; i++) {

                // Lazy: x is read only when the result is enumerated, so later changes to x show
                // up.
                yield return x[indices[i]];
            }
        }

        /// <summary>
        /// Creates the re-sample.
        /// </summary>
        public static IEnumerable<double> CreateSample(Iterator<double> x, int[] indices) {

            // Same lazy resample over an Iterator source.
            for (int i = 0; i < indices.Length; i++) {

                yield return x[indices[i]];
            }

        }


        /// <summary>
        /// Creates the re-sample, with counterfeit cursors.
        /// </summary>
        public static Sample CreateSample(Sample x, int[] indices) {

            // Values are shared; only the cursor map is resampled, so repeated indices repeat
            // cursors.
            return new Sample(x.Values,
                              new CursorMap(x.Cursors.Hierarchy) {

                                  /* the resample just maps to the original cursors */

                                  from i in indices select x.Cursors.Map[i]

                              }
                             );

        }



        /// <summary>
        /// Computes the bootstrap first moment V = mean(v1, v2, v3...vB)
        /// </summary>
        /// <returns>The first moment.</returns>
        public double Mean() {


            // Order does not matter for the mean, so the sorted Resampled can be used.
            return new SampleFirstMoment(Resampled);

        }

        /// <summary>
        /// Returns the median
        /// </summary>
        public double Median() {

            // The 0.5 quantile of the sorted replicates.
            return Quantile(0.5);

        }

        /// <summary>
        /// Return the number for the specified percentile.
        /// </summary>
        /// <returns>The quantile.</returns>
        /// <param name="quantile">Quantile: 0...1.</param>
        public Quantile Quantile(double quantile) {

            /* create */

            return new Quantile(Resampled, quantile, Core.Statistics.Quantile.ComputationMethod.LinearInterpolationExpectation, true, false);

        }


        /// <summary>
        /// Computes percentile confidence interval
        /// </summary>
        /// <returns>The cti.</returns>
        /// <param name="confidenceLevel">Confidence level.</param>
        public ConfidenceInterval QuantileCI(ConfidenceLevel confidenceLevel) {

            /* obtain percentiles */

            var lower = Quantile(confidenceLevel.Alpha.Half);

            // Resampled is already sorted, so the quantiles read it directly.
            var upper = Quantile(confidenceLevel.Alpha.Half.Complement);


            /* confidence interval */

            return new ConfidenceInterval(confidenceLevel, new Interval(lower, upper));

        }
    }


    /// <summary>
    /// Jackknife.
    /// </summary>
    public class Jackknife <T> {

        #region Helper delegates


        /// <summary>
        /// Compute the quantity that must be bootstrapped jackknife given the sample position i.
        /// </summary>
        public delegate T ComputeFn(int i);

        /// <summary>
        /// Return the variance estimate given the computed quantity.
        /// </summary>
        public delegate double ThetaFn(T o);


        #endregion

        #region Providers

        /// <summary>
        /// The results of the jackknife estimator.
        /// </summary>
        public class VarianceEstimator {

            /// <summary>
            /// The real bias computed as (n-1)*(thetajackknife-thetahat)
            /// </summary>
            public readonly double Bias;

            /// <summary>
            /// The real Standard error computed as sqrt( (n-1)/n * sum( (ui-uibar)^2 ) )
            /// </summary>
            public readonly double SE;

            /// <summary>
            /// Only the jackknife can build this object.
            /// </summary>
            internal VarianceEstimator(double bias, double se) {

                // Positive bias means the leave-one-out mean is above the full-sample estimate.
                Bias = bias;
                // For 4 estimates of 1, 2, 3 and 4, the squared deviations sum to 5, so SE =
                // sqrt(3/4 * 5) ≈ 1.94.
                SE = se;

            }


        }



        #endregion

		/// <summary>
		/// Computes the jackknife.
		/// </summary>
		public Jackknife(int n, ComputeFn fn) {

			// Runs the single-threaded computation straight away.
			Compute(n, fn);
		}

		/// <summary>
		/// Holds one entry per left-out index, in index order.
		/// </summary>
		public T[] Resampled { get; protected set; }

		/// <summary>
		/// Compute a jackknife saving computation time, using one thread only
		/// </summary>
		public void Compute(int n, ComputeFn fn) {

			/* no random numbers */

			Resampled = new T[n];


			// Slot i holds the estimate computed by fn(i).
			for (int i = 0; i < n; i++) {

				/* caller's function puts i at i in sample */

				Resampled[i] = fn(i);
				
				
			}
		}

		/// <summary>
		/// Compute a jackknife saving computation time, using multiple threads.
		/// </summary>
		public void ComputeParallel(int n, ComputeFn fn) {

			/* no random numbers */

			Resampled = new T[n];


			// Each index writes only its own slot, but fn itself must be safe to call from many
			// threads.
			System.Threading.Tasks.Parallel.For(0, n, i => {

				/* caller's function puts i at i in sample */
				Resampled[i] = fn(i);

			});

		}




        /// <summary>
        /// Computes the estimate.
        /// </summary>
        public VarianceEstimator ComputeVarianceEstimate(double thetahat, ThetaFn fn) {

            /* observation size */

            int n = Resampled.Length;

            /* compute the jackknife estimate */

            var ujbar = new List<double>(n);

            // With n = 0, the mean below is taken over an empty list.
            foreach (T o in Resampled) {

                // Turns each jackknife result into its scalar estimate.
                ujbar.Add(fn(o));
            }

            // For results 1, 2, 3 and 4 the mean is 2.5; with thetahat 2.4, the bias is 3 * 0.1 =
            // 0.3.
            double ujbarMean = new SampleFirstMoment(ujbar).Mean;

            /* bias */

            double bias = (n - 1) * (ujbarMean - thetahat);


            /* standard error */

            double se = new SampleSecondCentralMoment(ujbar).SD / Maths.Sqrt(n);

            /* slower version that doesn't need sampling error */

            se = Maths.Sqrt((n - 1d) / n * Maths.Sum(
                    ujbar.Transform(ui => Maths.Pow2(ui - ujbarMean))
                    )
                );


            /* result */

            return new VarianceEstimator(bias, se);

        }



    }


}

/*
 * Minimises a function of a vector without derivatives, using a Nelder-Mead simplex, and defines
 * the result and stopping-criteria records shared with the L-BFGS-B optimizer. CreateSimplex
 * builds a start simplex around one point. Run then ranks the vertices on each pass and replaces
 * the worst by reflection, expansion or contraction, or shrinks all vertices toward the best. It
 * stops when the vertex sum stops moving or the iteration cap is reached.
 */
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using System;


namespace IxmeRa.Core.Optimizer
{
    /// <summary>
    /// A derivative free optimization algorithm.
    /// </summary>
    public class NelderMeadMinimizer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NelderMeadMinimizer"/> class.
        /// </summary>
        /// <param name="fn">The function to minimize.</param>
        public NelderMeadMinimizer(EvaluateFn fn)
        {
            Fn = fn;
        }

        /// <summary>
        /// Takes the argument row vector and returns a simplex around it.
        /// </summary>
        /// <param name="x">The starting argument vector.</param>
        /// <returns></returns>
        public static Vector[] CreateSimplex(double[] x, double[] scale, int nparams)
        {
            // The simplex has one vertex per coordinate, plus the start point itself as the last
            // vertex. Vertex i differs from x only in coordinate i, which is multiplied by
            // scale[i]. When nparams is not -1, coordinates from nparams on are left unscaled, so
            // those vertices repeat x.
            Vector[] simplex = new Vector[x.Length + 1];
            var arg = new ColumnVector(x);
            for (int i = 0; i < x.Length; ++i)
            {
                var row = new ColumnVector(x);
                if (i < nparams || nparams == -1)
                    row[i] = x[i] * scale[i];
                                    
                simplex[i] = row;
            }
            simplex[x.Length] = arg;
            return simplex;
        }

        /// <summary>
        /// Performs simplex based minimization given a start simplex.
        /// </summary>
        /// <param name="simplex">The simplex.</param>
        /// <returns></returns>
        public OptimizerSolution Run(Vector[] simplex)
        {
            // The dimension is read from the simplex size, so the simplex must hold one more
            // vertex than the vector length.
            int n = simplex.Length - 1; //number of free parameters
            int nEvalFn = 0;

            // These two hold the sum of all vertices from the previous and the current pass; on
            // the first pass the comparison is against the zero vector.
            Matrix simplexCentroid = new ColumnVector(n, 0d);
            Matrix simplexCentroid2 = new ColumnVector(n, 0d);
            Vector functionEvaluations = new ColumnVector(n + 1, 0d);
            for (int i = 0; i < n + 1; ++i)
            {
                functionEvaluations[i] = Fn(simplex[i]);
                ++nEvalFn;
            }

            int xLowest = 0;
            int xLowest2 = 0;
            int xHighest = 0;

            for (int iter = 0; iter < StoppingCriteria.MaxIterations; ++iter)
            {
                xLowest = 0;
                xHighest = 0;
                // Only strict comparisons move xLowest and xHighest, so ties keep the lowest
                // index.
                for (int i = 0; i < functionEvaluations.Elements; ++i)
                {
                    if (functionEvaluations[i] < functionEvaluations[xLowest])
                        xLowest = i;

                    if (functionEvaluations[i] > functionEvaluations[xHighest])
                        xHighest = i;
                }

                // Starting from the best vertex, this keeps the largest value still strictly below
                // the highest. xLowest2 therefore ends on the second-worst vertex, or stays on the
                // best when every other value equals the highest.
                xLowest2 = xLowest;
                for (int i = 0; i < functionEvaluations.Elements; ++i)
                {
                    if (functionEvaluations[i] < functionEvaluations[xHighest] && functionEvaluations[i] > functionEvaluations[xLowest2])
                        xLowest2 = i;
                }

                // Sums every vertex except the worst, adds the worst back to get the sum of all
                // vertices, then divides the partial sum by n to get the centroid of the remaining
                // n points.
                Vector centroid = new ColumnVector(n, 0d);
                for (int i = 0; i < simplex.Length; ++i)
                   {
                       if (i != xHighest)
                               centroid = new ColumnVector((Vector)centroid + (Vector)simplex[i]);
                   }
                simplexCentroid2 = ((Vector)centroid + (Vector)simplex[xHighest]);
                centroid = new ColumnVector((Vector)centroid / n); //get mean         

                
                double norm = 0;
                for (int i = 0; i < n; ++i)
                    norm += Math.Abs(simplexCentroid[i] - simplexCentroid2[i]);

                // Stops when the mean absolute change of the vertex sum between two passes falls
                // below MaxTolerance, and reports the best vertex with the current iteration
                // count.
                if (norm / n < StoppingCriteria.MaxTolerance)
                {
                    var ans = new OptimizerSolution(simplex[xLowest].ToArray(), functionEvaluations[xLowest], null, iter, nEvalFn, OptimizerSolution.StopReasons.CriteriaReached);                    
                    return ans;
                }

                // After the swap, simplexCentroid holds this pass's sum for the next comparison.
                Maths.Swap(ref simplexCentroid, ref simplexCentroid2);

                // evaluate point reflected from the highest value point, xh
                Vector xr = new ColumnVector((Vector)centroid + 1.0 * ((Vector)centroid - (Vector)simplex[xHighest]));
                // With centroid (1,1) and worst vertex (3,1), the reflection is (-1,1), the
                // expansion (-3,1) and the contraction (2,1).
                double fr = Fn(xr);
                ++nEvalFn;

                // A reflection no better than the best but better than the second-worst replaces
                // the worst vertex directly. A new best tries expansion, and anything else falls
                // through to contraction.
                if (functionEvaluations[xLowest] <= fr && fr < functionEvaluations[xLowest2])
                {
                    simplex[xHighest].Inject(xr);
                    functionEvaluations[xHighest] = fr;
                }
                else
                    if (fr < functionEvaluations[xLowest])
                    {
                        // evaluate expanded point, xe
                        Vector xe = new ColumnVector((Vector)centroid + 2.0 * ((Vector)xr - (Vector)centroid));
                        double fe = Fn(xe);
                        ++nEvalFn;

                        // Keeps whichever of the expanded and reflected points scored lower; on a
                        // tie the reflected point is kept.
                        if (fe < fr)
                        {
                            simplex[xHighest].Inject(xe);
                            functionEvaluations[xHighest] = fe;
                        }
                        else
                        {
                            simplex[xHighest].Inject(xr);
                            functionEvaluations[xHighest] = fr;
                        }
                    }
                    else
                        if (fr >= functionEvaluations[xLowest2])
                        {
                            // evaluate contraction point, xc
                            Vector xc = new ColumnVector((Vector)centroid + 0.5 * ((Vector)simplex[xHighest] - (Vector)centroid));
                            double fc = Fn(xc);
                            ++nEvalFn;

                            // If the contraction does not beat the worst value, every other vertex
                            // is pulled halfway toward the best and re-evaluated, costing n more
                            // evaluations.
                            if (fc < functionEvaluations[xHighest])
                            {
                                simplex[xHighest].Inject(xc);
                                functionEvaluations[xHighest] = fc;
                            }
                            else
                            {
                                // shrink the simplex 
                                for (int i = 0; i < simplex.Length; i++)
                                {
                                    if (i != xLowest)
                                    {
                                        simplex[i].Inject((Vector)simplex[xLowest] + 0.5 * ((Vector)simplex[i] - (Vector)simplex[xLowest]));
                                        functionEvaluations[i] = Fn(simplex[i]);
                                        ++nEvalFn;
                                    }
                                }
                            }

                        }
                
            }

            // Reached only when MaxIterations passes end without convergence; with MaxIterations
            // of 0 the loop never runs and vertex 0 is returned.
            return new OptimizerSolution(simplex[xLowest].ToArray(), functionEvaluations[xLowest], null, StoppingCriteria.MaxIterations, nEvalFn, OptimizerSolution.StopReasons.MaxIterationReached);
        }


        /// <summary>
        /// Evaluates the function.
        /// </summary>
        /// <param name="beta"></param>
        /// <returns></returns>
        public delegate double EvaluateFn(Vector beta);
        public readonly EvaluateFn Fn;
        /// <summary>
        /// Only MaxTolerance and MaxIterations are read here; the defaults stop at a mean change
        /// near 2.2e-8 or after 10000 iterations.
        /// </summary>
        public StopCriteria StoppingCriteria = DefaultStopCriteria;


        /// <summary>
        /// Default criteria for stopping.
        /// </summary>
        public static StopCriteria DefaultStopCriteria = new StopCriteria(0, 0, 2.220446049250313e-8, 10000);
    }


    /// <summary>
    /// Results of an optimizer run.
    /// </summary>
    public struct OptimizerSolution
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OptimizerSolution"/> struct.
        /// </summary>
        public OptimizerSolution(
            double[] x, double functionValue, double[] gradient, 
            int iterations, int numberOfFunctionEvaluations, StopReasons stopReason)
        {
            // Nelder-Mead passes a null gradient and reports only MaxIterationReached or
            // CriteriaReached. L-BFGS-B also returns Abnormal, and returns User when its listener
            // asks to stop or the objective gives NaN.
            X = x;
            FunctionValue = functionValue;
            Gradient = gradient;
            Iterations = iterations;
            NumberOfFunctionEvaluations = numberOfFunctionEvaluations;
            StopReason = stopReason;
        }

        /// <summary>
        /// Reason for stopping the optimizer.
        /// </summary>
        public enum StopReasons
        {
            MaxIterationReached, //final solution did not converge
            CriteriaReached, //solution converged
            Abnormal,
            User,
        }

        /// <summary>
        /// Iterations counts simplex passes or accepted L-BFGS-B points, while
        /// NumberOfFunctionEvaluations counts every call to the objective, which may be several per
        /// iteration.
        /// </summary>
        public readonly int Iterations;
        public readonly int NumberOfFunctionEvaluations;
        public readonly StopReasons StopReason;

        public readonly double[] X;
        public readonly double FunctionValue;
        public readonly double[] Gradient;
    }


    /// <summary>
    /// Stopping criteria for the optimizers.
    /// </summary>
    public struct StopCriteria
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StopCriteria"/> struct.
        /// </summary>
        /// <param name="functionReductionFactor">The function reduction factor.</param>
        /// <param name="maxGradientNorm">The max norm of the objective's projected gradient.</param>
        /// <param name="maxTolerance">The tolerance in the relative difference between simplex means.</param>
        /// <param name="maxIterations">The max iterations.</param>
        public StopCriteria(double functionReductionFactor, double maxGradientNorm, double maxTolerance, int maxIterations)
        {
            // L-BFGS-B passes FunctionReductionFactor and MaxGradientNorm to its native start call
            // and caps iterations only when MaxIterations is above 0. Nelder-Mead reads
            // MaxTolerance and MaxIterations instead.
            MaxIterations = maxIterations;
            MaxGradientNorm = maxGradientNorm;
            FunctionReductionFactor = functionReductionFactor;
            MaxTolerance = maxTolerance;
        }

        public readonly double FunctionReductionFactor;
        public readonly double MaxGradientNorm;
        public readonly double MaxTolerance;
        public readonly int MaxIterations;
    }
}

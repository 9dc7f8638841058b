using System;
using System.Runtime.InteropServices;
using IxmeRa.Core.Distributions;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Core.Optimizer
{
    /// <summary>
    /// Wrapper around Limited Memory BFGS With Bounds Optimizer.
    /// </summary>
    public class LBFGSBOptimizer
    {
        /// <summary>
        /// Evaluates the function.
        /// </summary>
        public delegate void EvaluateFn(double[] x, out double f, out double[] g); //return function, sets derivative
        public readonly EvaluateFn Fn;

        /// <summary>
        /// Each iteration is mapped to this function. If it returns false, iterations are stopped.
        /// </summary>
        /// <returns>If true, optimization continues, otherwise it stops.</returns>
        public delegate bool IterationFinishedListenerFn(double[] x, double f, double[] gradient);
        public readonly IterationFinishedListenerFn IterationFinishedListener;


        /// <summary>
        /// A handle to pass into the next minimization iteration.
        /// </summary>
        IntPtr _handle;
        /// <summary>
        /// The previous X.
        /// </summary>
        double[] _x;
        /// <summary>
        /// Previous objective result.
        /// </summary>
        double _f;
        /// <summary>
        /// Current gradient result.
        /// </summary>
        double[] _g;

        [DllImport("IxmeRa.Core.Math.DLL")]
        public static extern IntPtr LBFGSBStart(int n, int m, double[] l, double[] u, int[] nbd, double factr, double pgtol);
        [DllImport("IxmeRa.Core.Math.DLL")]
        public static extern int LBFGSBStep(IntPtr handle, double[] x, ref double f, double[] g);
        [DllImport("IxmeRa.Core.Math.DLL")]
        public static extern void LBFGSBEnd(IntPtr handle);


        /// <summary>
        /// Stopping criteria.
        /// </summary>
        public StopCriteria StoppingCriteria = DefaultStopCriteria;
        /// <summary>
        /// Number of correction to attempt. Default   5
        /// </summary>
        public int NumberOfCorrections = 5; 


        /// <summary>
        /// Initializes a new instance of the <see cref="LBFGSBOptimizer"/> class.
        /// </summary>
        /// <param name="fn">The function to minimize.</param>
        /// <param name="iterationFinishedListener">The iteration finished listener.</param>
        public LBFGSBOptimizer(EvaluateFn fn, IterationFinishedListenerFn iterationFinishedListener)
        {
            Fn = fn;
            IterationFinishedListener = iterationFinishedListener;        
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LBFGSBOptimizer"/> class.
        /// </summary>
        /// <param name="fn">The fn.</param>
        public LBFGSBOptimizer(EvaluateFn fn) : this(fn, null)
        {
        }


        /// <summary>
        /// Default criteria for stopping.
        /// </summary>
        public static StopCriteria DefaultStopCriteria = new StopCriteria(1e7, 1e-5, 0, 100);


        /// <summary>
        /// Interval boundaries on the parameters. If NULL, they are unbounded.
        /// </summary>
        public Interval[] Bounds {get;set;}

        /// <summary>
        /// Performs L-BFGS-B optimization.
        /// </summary>
        /// <param name="startValues">The start values.</param>
        /// <returns></returns>
        public OptimizerSolution Run(double[] startValues)
        {
            int iter = 0;
            int neval = 0;
            Start(startValues);

            for (;;)
            {
                // MaxIterations <= 0 means no iteration limit.
                if (StoppingCriteria.MaxIterations > 0 && iter == StoppingCriteria.MaxIterations)
                {
                    End();
                    return new OptimizerSolution(_x, _f, _g, iter, neval, OptimizerSolution.StopReasons.MaxIterationReached);
                }


                switch (Step())
                {
                    case Task.Converged:
                        End();
                        return new OptimizerSolution(_x, _f, _g, iter, neval, OptimizerSolution.StopReasons.CriteriaReached);

                    case Task.Abnormal:
                        End();
                        return new OptimizerSolution(_x, _f, _g, iter, neval, OptimizerSolution.StopReasons.Abnormal);

                    case Task.Error:
                        End();
                        throw new ArithmeticException("Problem in iteration.");

                    case Task.EvaluateX:
                        ++neval;
                        // The function writes _f and _g, and the native step reads them on the
                        // next call through the same arrays.
                        Fn(_x, out _f, out _g);

                        //if no derivative, try to find one numerically
                        if (_g == null)
                            _g = NumericalDerivatives2(_x);

                        // A NaN objective ends the run with the User stop reason rather than
                        // passing NaN to the native code.
                        if (Maths.IsNaN(_f))
                        {
                            End();
                            return new OptimizerSolution(_x, _f, _g, iter, neval, OptimizerSolution.StopReasons.User);
                        }
                        break;

                    case Task.NewX:
                        ++iter;
                        // Iterations are counted only on NewX. Function evaluations are counted
                        // separately in neval.
                        if (IterationFinishedListener != null && IterationFinishedListener(_x, _f, _g) == false)
                        {
                            End();
                            return new OptimizerSolution(_x, _f, _g, iter, neval, OptimizerSolution.StopReasons.User);
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Numerical derivative calculation with forward difference gradient estimate.
        /// </summary>
        /// <param name="x">The vector.</param>
        /// <returns></returns>
        private double[] NumericalDerivatives(double[] x, double fx)
        {
            double[] g = new double[x.Length];
            var c = Math.Sqrt(Maths.MachineEpsilon);
            var g2 = new double[1];
            for (int i = 0; i < x.Length; ++i)
            {
                // The step is sqrt(machine epsilon) times max(|x|, 1). Rounding vq - x gives the
                // step that was actually represented.
                double q = c * Math.Max(Math.Abs(x[i]), 1);

                double v = x[i];
                double vq = x[i] + q;
                q = vq - x[i];

                g2 = null;
                x[i] = vq;
                // x is changed in place and then restored, so Fn must not keep the array.
                double f1; Fn(x, out f1, out g2);
                g[i] = (f1 - fx) / q;
                
                x[i] = v;
            }

            return g;
        }


        /// <summary>
        /// Numerical derivative calculation with central difference gradient estimate.
        /// </summary>
        /// <param name="x">The vector.</param>
        /// <returns></returns>
        private double[] NumericalDerivatives2(double[] x)
        {
            double[] g = new double[x.Length];
            for (int i = 0; i < x.Length ; ++i)
            {
                var v = x[i];
                // A single bound applies to every parameter. Otherwise there must be one bound per
                // parameter.
                int bi = Bounds != null && Bounds.Length > 1 ? i : 0;
                Double microsteps = 1e-3;

                // The upper step is 1e-3 but is clipped at the upper bound b. Both one-sided
                // widths are then summed as the divisor.
                Double step = microsteps;

                // Example: with v = 0.9995 and b = 1, the upper step becomes 0.0005 and the
                // divisor is 0.0015.
                double upperDiff = v + step;
                if (Bounds != null && upperDiff > Bounds[bi].b)
                {
                    upperDiff = Bounds[bi].b;
                    microsteps = upperDiff - v;
                }
                
                x[i] = upperDiff * 1;
                double uf; double[] gg;
                Fn(x, out uf, out gg);
                var upperOut = uf / 1;

                double lowerDiff = v - step;
                if (Bounds != null && lowerDiff < Bounds[bi].a)
                {
                    lowerDiff = Bounds[bi].a;
                    step = v - lowerDiff;
                }

                x[i] = lowerDiff * 1;
                

                Fn(x, out uf, out gg);
                var lowerOut = uf / 1;

                // A fixed parameter (a == b) gets a gradient of 1 instead of dividing by a zero
                // width.
                if (Bounds != null && Bounds[bi].a == Bounds[bi].b)
                    g[i] = 1; 
                else
                    g[i] = (upperOut - lowerOut) / (microsteps + step);

                if (double.IsInfinity(g[i]) || double.IsNaN(g[i]))
                    throw new ArithmeticException("Non finite derivative in iteration.");

                x[i] = v;
            }            

            return g;
        }


        /// <summary>
        /// Prepares the optimizer to start minimizing.
        /// </summary>
        /// <param name="values">The start values.</param>
        private void Start(double[] values)
        {
            // _x aliases the caller's array, so the optimiser overwrites the start values in
            // place.
            _x = values;
            double[] lower = new double[values.Length];
            double[] upper = new double[values.Length];
            int[] nbd = new int[values.Length];

            _g = new double[values.Length];

            if (Bounds != null)
            {
                for (int i = 0; i < values.Length; ++i)
                {
                    Interval bounds = Bounds.Length > 1 ? Bounds[i] : Bounds[0];
                    // The nbd codes are 0 for unbounded, 1 for lower only, 2 for both bounds and 3
                    // for upper only.
                    nbd[i] = bounds.IsLowerBoundSpecified && bounds.IsUpperBoundSpecified ? 2 :
                            bounds.IsLowerBoundSpecified ? 1 :
                            bounds.IsUpperBoundSpecified ? 3 :
                            0;

                    // Unspecified bounds are sent as 0, and the nbd code tells the native code to
                    // ignore them.
                    lower[i] = bounds.IsLowerBoundSpecified ? bounds.Lower : 0;
                    upper[i] = bounds.IsUpperBoundSpecified ? bounds.Upper : 0;
                }
            }

            _handle = LBFGSBStart(values.Length, NumberOfCorrections,
                   lower, upper, nbd, StoppingCriteria.FunctionReductionFactor,
                   StoppingCriteria.MaxGradientNorm);
        }

        /// <summary>
        /// State of minimizer.
        /// </summary>
        enum Task
        {
            /// <summary>
            /// These values must match the codes returned by LBFGSBStep.
            /// </summary>
            EvaluateX = 1,
            NewX = 2,
            Converged = 3,
            Abnormal = 4,
            Error = 5
        }


        /// <summary>
        /// Performs one iteration of the optimizer.
        /// </summary>
        /// <returns></returns>
        private Task Step()
        {
            return (Task) LBFGSBStep(_handle, _x, ref _f, _g);            
        }

        /// <summary>
        /// User wishes to end the optimizer.
        /// </summary>
        private void End()
        {
            LBFGSBEnd(_handle);
        }
    }
}

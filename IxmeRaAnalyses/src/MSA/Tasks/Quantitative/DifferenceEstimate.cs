using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    /// <summary>
    /// A row of the trueness and linearity reports: a difference d = Y1 − Y0 at a level (bias: the
    /// mean minus the assigned value; nonlinearity: the nonlinear minus the linear fit) with its SE
    /// and DF, the t interval d ± t(DF)·SE, the relative difference d/Y0, and the t test of d = 0 or
    /// the TOST (Schuirmann) test of equivalence within ± the allowable difference.
    /// </summary>
    public class DifferenceEstimate
    {
        public DifferenceEstimate(string id, double assignedValue, double y1, double y0, double se, double df,
            ConfidenceLevel level, Bounds bounds, HypothesisTestTaskBase test, double allowable)
        {
            Id = id;
            X = assignedValue;
            Mean = y1;
            Level = new LevelValues { AssignedValue = assignedValue };
            Difference = new DifferenceValue { Y0 = y0, Y1 = y1, Estimate = y1 - y0, SE = se, DF = df };
            double d = y1 - y0, lower = double.NaN, upper = double.NaN;
            if (df > 0 && se >= 0)
            {
                var t = new TDistribution(df);
                double alpha = 1 - level.Level;
                lower = bounds == Bounds.Upper ? double.NegativeInfinity : d - t.InverseCCDF(bounds == Bounds.Both ? alpha / 2 : alpha) * se;
                upper = bounds == Bounds.Lower ? double.PositiveInfinity : d + t.InverseCCDF(bounds == Bounds.Both ? alpha / 2 : alpha) * se;
            }
            Value = new Estimator(d, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(lower, upper)));
            RelativeDifference = new Estimator(d / y0, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(lower / y0, upper / y0)));
            AllowableValue = allowable;
            IsAllowableDifferenceExceeded = !double.IsNaN(allowable) && Math.Abs(d) > allowable;
            if (test != null && df > 0 && se > 0)
            {
                if (test.HypothesesIndex == 1)
                    Test = double.IsNaN(allowable) ? null : new TOSTTest(d, se, df, allowable);
                else
                    Test = new TTest(d, se, df, test.Hypotheses == null ? H1.TwoTailedNotEqual : test.Hypotheses.H1Direction, 0);
            }
        }

        public string Id { get; private set; }
        public string RowLabel { get { return Id; } }
        /// <summary>
        /// The level's assigned value.
        /// </summary>
        public double X { get; private set; }
        public double Mean { get; private set; }
        public LevelValues Level { get; private set; }
        public DifferenceValue Difference { get; private set; }
        public Estimator Value { get; private set; }
        public Estimator RelativeDifference { get; private set; }
        public HypothesisTest Test { get; private set; }
        public double AllowableValue { get; private set; }
        public bool IsAllowableDifferenceExceeded { get; private set; }

        /// <summary>
        /// The allowable difference at a level: the goal's value, else the larger of its absolute part
        /// and its relative part times the level (NaN when none is given).
        /// </summary>
        internal static double Allowable(IxmeRa.Analyses.Common.GoalSpecification goal, double level)
        {
            if (goal == null || goal.Type == IxmeRa.Analyses.Common.GoalTypes.None || goal.Goal == null)
                return double.NaN;
            if (!double.IsNaN(goal.Goal.Value))
                return goal.Goal.Value;
            double relative = goal.Goal.Relative * Math.Abs(level);
            return double.IsNaN(goal.Goal.Absolute) ? relative : double.IsNaN(relative) ? goal.Goal.Absolute : Math.Max(goal.Goal.Absolute, relative);
        }

        public class LevelValues
        {
            public double AssignedValue { get; internal set; }
            public double RelativeValue { get { return AssignedValue; } }
            public double ExpectedValue { get { return AssignedValue; } }
        }

        public class DifferenceValue
        {
            public double Y0 { get; internal set; }
            public double Y1 { get; internal set; }
            public double Estimate { get; internal set; }
            public double SE { get; internal set; }
            public double DF { get; internal set; }
        }
    }
}

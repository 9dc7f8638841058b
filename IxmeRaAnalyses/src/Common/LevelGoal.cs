using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// A row of a goal specification's LevelGoals grid: the level's name (ID), the level itself
    /// (method comparison: a medical decision level X*) and the goal at it (an allowable value,
    /// absolute or a percentage of the level; Goal2 a second one, as MSA's grids bind).
    /// </summary>
    public class LevelGoal
    {
        public LevelGoal()
        {
            ID = "";
            Level = double.NaN;
            Goal = Goal2 = DoubleOrPercent.None;
        }

        public string ID { get; set; }
        public double Level { get; set; }
        public DoubleOrPercent Goal { get; set; }
        public DoubleOrPercent Goal2 { get; set; }

        /// <summary>
        /// The goal as a value at the level: a percentage is taken of |Level| (NaN when none).
        /// </summary>
        public double GoalValue
        {
            get { return !Goal.IsSpecified ? double.NaN : Goal.IsPercentage ? Goal.Value * System.Math.Abs(Level) : Goal.Value; }
        }
    }
}

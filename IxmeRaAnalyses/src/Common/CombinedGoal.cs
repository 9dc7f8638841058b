namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// An allowable value (goal): a single value, or an absolute and a relative part.
    /// </summary>
    public class CombinedGoal
    {
        public CombinedGoal()
        {
            Value = Absolute = Relative = double.NaN;
        }

        public double Value { get; set; }
        public double Absolute { get; set; }
        public double Relative { get; set; }
    }
}

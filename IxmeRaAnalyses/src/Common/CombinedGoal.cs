using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// An allowable value (goal): a single value, or an absolute and a relative part.
    /// </summary>
    [Persist(Name = "Common.CombinedGoal")]
    public class CombinedGoal
    {
        public CombinedGoal()
        {
            Value = Absolute = Relative = double.NaN;
        }

        [PersistMember("Value")]
        public double Value { get; set; }
        [PersistMember("Absolute")]
        public double Absolute { get; set; }
        [PersistMember("Relative")]
        public double Relative { get; set; }
    }
}

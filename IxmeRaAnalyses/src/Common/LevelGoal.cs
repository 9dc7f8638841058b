using System.ComponentModel;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// A row of a goal specification's LevelGoals grid: the level's name (ID), the level itself
    /// (method comparison: a medical decision level X*) and the goal at it (an allowable value,
    /// absolute or a percentage of the level; Goal2 a second one, as MSA's grids bind). A change
    /// raises PropertyChanged, so the list (and the analysis holding it) sees a row edited.
    /// </summary>
    [Persist(Name = "Common.LevelGoal")]
    public class LevelGoal : INotifyPropertyChanged
    {
        [PersistMember("ID")]
        private string _id = "";

        [PersistMember("Level")]
        private double _level = double.NaN;

        [PersistMember("Goal")]
        private DoubleOrPercent _goal = DoubleOrPercent.None;

        [PersistMember("Goal2")]
        private DoubleOrPercent _goal2 = DoubleOrPercent.None;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ID { get { return _id; } set { this.SetNotifyPropertyChanged(PropertyChanged, ref _id, value, "ID"); } }
        public double Level { get { return _level; } set { this.SetNotifyPropertyChanged(PropertyChanged, ref _level, value, "Level"); } }
        public DoubleOrPercent Goal { get { return _goal; } set { this.SetNotifyPropertyChanged(PropertyChanged, ref _goal, value, "Goal"); } }
        public DoubleOrPercent Goal2 { get { return _goal2; } set { this.SetNotifyPropertyChanged(PropertyChanged, ref _goal2, value, "Goal2"); } }

        /// <summary>
        /// The goal as a value at the level: a percentage is taken of |Level| (NaN when none).
        /// </summary>
        public double GoalValue
        {
            get { return !Goal.IsSpecified ? double.NaN : Goal.IsPercentage ? Goal.Value * System.Math.Abs(Level) : Goal.Value; }
        }
    }
}

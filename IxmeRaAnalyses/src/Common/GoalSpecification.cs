using System.ComponentModel;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// The goals (allowable values) of an analysis: the type, the goal(s) and the goals at levels.
    /// PropertyChanged is raised when one of them is set and when a level is added, removed or
    /// edited, so the analysis holding it counts the edit as an option change.
    /// </summary>
    [Persist(Name = "Common.GoalSpecification")]
    public class GoalSpecification : INotifyPropertyChanged
    {
        private GoalTypes _type;
        private CombinedGoal _goal;
        private CombinedGoal _goal2;
        private LevelGoalList _levelGoals;

        public GoalSpecification()
        {
            Type = GoalTypes.None;
            Goal = new CombinedGoal();
            Goal2 = new CombinedGoal();
            LevelGoals = new LevelGoalList();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [PersistMember("Type")]
        public GoalTypes Type { get { return _type; } set { _type = value; this.NotifyPropertyChanged(PropertyChanged, "Type"); } }

        [PersistMember("Goal")]
        public CombinedGoal Goal { get { return _goal; } set { _goal = value; this.NotifyPropertyChanged(PropertyChanged, "Goal"); } }

        [PersistMember("Goal2")]
        public CombinedGoal Goal2 { get { return _goal2; } set { _goal2 = value; this.NotifyPropertyChanged(PropertyChanged, "Goal2"); } }

        [PersistMember("LevelGoals")]
        public LevelGoalList LevelGoals
        {
            get { return _levelGoals; }
            set
            {
                if (_levelGoals != null)
                    _levelGoals.ListChanged -= OnLevelGoalsChanged;
                _levelGoals = value;
                if (_levelGoals != null)
                    _levelGoals.ListChanged += OnLevelGoalsChanged;
                this.NotifyPropertyChanged(PropertyChanged, "LevelGoals");
            }
        }

        private void OnLevelGoalsChanged(object sender, ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged(PropertyChanged, "LevelGoals");
        }

        // Whether a goal (allowable value) is specified: a value, an absolute or relative part, or (interval) a level's goal;
        // method comparison's pane labels tolerance "Not specified".
        public bool HasCriteria { get { return Type != GoalTypes.None && Type != GoalTypes.tolerance && (Goal != null && (!double.IsNaN(Goal.Value) || !double.IsNaN(Goal.Absolute) || !double.IsNaN(Goal.Relative)) || Type == GoalTypes.interval && LevelGoals != null && System.Linq.Enumerable.Any(LevelGoals, l => l.Goal.IsSpecified)); } }
    }
}

namespace IxmeRa.Analyses.Common
{
    public class GoalSpecification
    {
        public GoalSpecification()
        {
            Type = GoalTypes.None;
            Goal = new CombinedGoal();
            Goal2 = new CombinedGoal();
            LevelGoals = new LevelGoalList();
        }

        public GoalTypes Type { get; set; }
        public CombinedGoal Goal { get; set; }
        public CombinedGoal Goal2 { get; set; }
        public LevelGoalList LevelGoals { get; set; }

        // Whether a goal (allowable value) is specified: a value, an absolute or relative part, or (interval) a level's goal;
        // method comparison's pane labels tolerance "Not specified".
        public bool HasCriteria { get { return Type != GoalTypes.None && Type != GoalTypes.tolerance && (Goal != null && (!double.IsNaN(Goal.Value) || !double.IsNaN(Goal.Absolute) || !double.IsNaN(Goal.Relative)) || Type == GoalTypes.interval && LevelGoals != null && System.Linq.Enumerable.Any(LevelGoals, l => l.Goal.IsSpecified)); } }
    }
}

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// The rows of a LevelGoals grid (a binding list, so the grid can add and edit rows).
    /// </summary>
    public class LevelGoalList : System.ComponentModel.BindingList<LevelGoal>
    {
    }
}

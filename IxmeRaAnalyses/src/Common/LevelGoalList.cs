namespace IxmeRa.Analyses.Common
{
    public class LevelGoalList
    {
    }
}

namespace IxmeRa.Analyses.Common
{
    public class LevelGoal
    {
    }
}

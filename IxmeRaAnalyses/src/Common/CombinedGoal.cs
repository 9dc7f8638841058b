namespace IxmeRa.Analyses.Common
{
    public class CombinedGoal
    {
    }
}

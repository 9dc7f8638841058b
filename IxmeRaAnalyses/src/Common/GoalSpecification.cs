namespace IxmeRa.Analyses.Common
{
    public class GoalSpecification
    {
    }
}

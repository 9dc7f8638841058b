/*
 * GoalSpecification.HasCriteria counts None and tolerance as no goal and reads level goals only
 * for interval.
 */
namespace IxmeRa.Analyses.Common
{
    public enum GoalTypes
    {
        GoalTAE,
        tolerance,
        change,
        interval,
        None,
        Value,
        Range,
        MaximizeLRplus,
        MaximizeSensitivity,
        MaximizeSpecificity,
        undefined,
    }
}

/*
 * A plain class, with no base type, in the precision tasks namespace.
 */
namespace IxmeRa.Analyses.Conversion.Precision.Tasks
{
    public class QuantitativeTasks
    {
    }
}

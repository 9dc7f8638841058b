/*
 * A plain class, with no base type, in the linearity tasks namespace.
 */
namespace IxmeRa.Analyses.Conversion.Linearity.Tasks
{
    public class QuantitativeTasks
    {
    }
}

/*
 * Declares SimpleFit, a class with no members, state or behaviour.
 */
namespace IxmeRa.Statistics.FitModel
{
    public class SimpleFit
    {
    }
}

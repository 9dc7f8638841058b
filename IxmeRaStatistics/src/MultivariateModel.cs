/*
 * Holds only a nested enum with two choices: Listwise and Pairwise.
 */
namespace IxmeRa.Statistics
{
    public class MultivariateModel
    {
        public enum ExcludeMethods
        {
            Listwise,
            Pairwise,
        }
    }
}

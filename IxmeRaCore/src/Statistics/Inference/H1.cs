/*
 * Alternative-hypothesis choices; the two-tailed case is 0, the enum's default value.
 */
namespace IxmeRa.Core.Statistics.Inference
{
    public enum H1
    {
        TwoTailedNotEqual = 0,
        OneTailedLessThan = 1,
        OneTailedGreaterThan = 2
    }
}

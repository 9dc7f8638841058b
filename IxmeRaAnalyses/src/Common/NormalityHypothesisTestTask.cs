namespace IxmeRa.Analyses.Common
{
    public class NormalityHypothesisTestTask<T> : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Common.NormalityHypothesisTestTask<T>.TestIds>
    {
        public enum TestIds
        {
            ShapiroWilk,
            AndersonDarling,
            KolmogorovSmirnov,
        }
    }
}

namespace IxmeRa.Analyses.Common
{
    public class TransformTask<T> : IxmeRa.Analyses.Analysis.SubTask
    {
        public enum Transforms
        {
            None,
            Reciprocal,
            Log,
            Cubert,
            Sqrt,
            Power,
            Exponential,
            ExponentialModulus,
        }
    }
}

namespace IxmeRa.Analyses.FitModel.Tasks
{
    public class LinearAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        public enum SimpleFitTypes
        {
            Power,
            SpecialFit2,
            Line,
            Poly2,
            Poly3,
            Poly4,
            Poly5,
            Poly6,
            Logarit,
            Exponent,
            Multiplicative,
            PowerSeries2,
            Hyperbolic,
            Linear = Line,
            Logarithmic = Logarit,
            Exponential = Exponent,
            Polynomial2 = Poly2,
            Polynomial3 = Poly3,
        }
    }
}

namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    public class CommonFactorsTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum ExtractionMethods
        {
            MaximumLikelihood,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
        }

        public enum RotationMethods
        {
            Varimax,
            Promax,
            CrawfordFerguson,
            CFVarimax,
            CFQuartimax,
            CFEquamax,
            CFParsimax,
            CFFactorParsimony,
            Oblimin,
            OQuartimin,
            OBiquartimin,
            OCovarimin,
            Geomin,
            Quartimax,
            Equamax,
        }

        public enum RotationTypes
        {
            None,
            Orthogonal,
            Oblique,
        }
    }
}

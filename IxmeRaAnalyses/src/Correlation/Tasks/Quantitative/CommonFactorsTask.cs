namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    public class CommonFactorsTask : IxmeRa.Analyses.Analysis.Task
    {
        // The task pane's options (this task is not computed yet).
        [IxmeRa.Stdlib.Persistence.PersistMember("ExtractionMethod")]
        private ExtractionMethods _extractionMethod;

        [IxmeRa.Stdlib.Persistence.PersistMember("NumberOfFactorsToExtract")]
        private int _numberOfFactorsToExtract = 1;

        [IxmeRa.Stdlib.Persistence.PersistMember("RotationType")]
        private RotationTypes _rotationType;

        [IxmeRa.Stdlib.Persistence.PersistMember("RotationMethod")]
        private RotationMethods _rotationMethod;

        [IxmeRa.Stdlib.Persistence.PersistMember("RotationParameter")]
        private double _rotationParameter;

        [IxmeRa.Stdlib.Persistence.PersistMember("Normalized")]
        private bool _normalized = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowPattern")]
        private bool _showPattern = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowStructure")]
        private bool _showStructure;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowCorrelation")]
        private bool _showCorrelation;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowHeatmap")]
        private bool _showHeatmap;

        public ExtractionMethods ExtractionMethod
        {
            get { return _extractionMethod; }
            set { SetOption(ref _extractionMethod, value); }
        }

        public int NumberOfFactorsToExtract
        {
            get { return _numberOfFactorsToExtract; }
            set { SetOption(ref _numberOfFactorsToExtract, value); }
        }

        public RotationTypes RotationType
        {
            get { return _rotationType; }
            set { SetOption(ref _rotationType, value); }
        }

        public RotationMethods RotationMethod
        {
            get { return _rotationMethod; }
            set { SetOption(ref _rotationMethod, value); }
        }

        public double RotationParameter
        {
            get { return _rotationParameter; }
            set { SetOption(ref _rotationParameter, value); }
        }

        public bool Normalized
        {
            get { return _normalized; }
            set { SetOption(ref _normalized, value); }
        }

        public bool ShowPattern
        {
            get { return _showPattern; }
            set { SetOption(ref _showPattern, value); }
        }

        public bool ShowStructure
        {
            get { return _showStructure; }
            set { SetOption(ref _showStructure, value); }
        }

        public bool ShowCorrelation
        {
            get { return _showCorrelation; }
            set { SetOption(ref _showCorrelation, value); }
        }

        public bool ShowHeatmap
        {
            get { return _showHeatmap; }
            set { SetOption(ref _showHeatmap, value); }
        }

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

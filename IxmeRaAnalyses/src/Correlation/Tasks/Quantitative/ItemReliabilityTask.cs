namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    public class ItemReliabilityTask : IxmeRa.Analyses.Analysis.Task
    {
        // The task pane's options (this task is not computed yet).
        [IxmeRa.Stdlib.Persistence.PersistMember("Standardized")]
        private bool _standardized;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowCronbachAlpha")]
        private bool _showCronbachAlpha = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("EffectEachVariable")]
        private bool _effectEachVariable;

        public bool Standardized
        {
            get { return _standardized; }
            set { SetOption(ref _standardized, value); }
        }

        public bool ShowCronbachAlpha
        {
            get { return _showCronbachAlpha; }
            set { SetOption(ref _showCronbachAlpha, value); }
        }

        public bool EffectEachVariable
        {
            get { return _effectEachVariable; }
            set { SetOption(ref _effectEachVariable, value); }
        }

    }
}

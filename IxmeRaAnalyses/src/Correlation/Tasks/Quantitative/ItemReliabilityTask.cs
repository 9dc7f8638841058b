using System.Linq;
using IxmeRa.Statistics.Multivariate;

namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    /// <summary>
    /// Item reliability of the Ys: Cronbach's alpha (standardized: of the variables scaled to
    /// unit variance) on the cases with every value, and the effect of leaving out each variable.
    /// </summary>
    public class ItemReliabilityTask : IxmeRa.Analyses.Analysis.Task
    {
        [IxmeRa.Stdlib.Persistence.PersistMember("Standardized")]
        private bool _standardized;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowCronbachAlpha")]
        private bool _showCronbachAlpha = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("EffectEachVariable")]
        private bool _effectEachVariable = true;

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

        /// <summary>
        /// Alpha with its ItemEffects (each variable left out, when asked); null when not shown.
        /// </summary>
        public CronbachAlpha CronbachAlpha
        {
            get
            {
                if (!ShowCronbachAlpha || ((QuantitativeAnalysis)Owner).Model == null)
                    return null;
                return Cached(() =>
                {
                    CorrelationModel model = ((QuantitativeAnalysis)Owner).Model;
                    return new CronbachAlpha(model.Samples.Select(CorrelationModel.Values).ToList(), model.Names, Standardized, EffectEachVariable);
                });
            }
        }

    }
}

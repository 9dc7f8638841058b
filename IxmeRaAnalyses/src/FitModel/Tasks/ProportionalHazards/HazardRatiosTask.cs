/*
 * Lists the hazard ratios of the proportional hazards fit the task belongs to, and the terms they
 * cover. Both properties reach that analysis by walking up the task's owners and read its cached
 * model data and fit. The ratio rows come from the odds ratio task's shared row builder, with the
 * fit's hazard ratio in place of the odds ratio.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.FitModel.Tasks.Logistic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    /// <summary>
    /// The hazard ratios e^β of the model's parameters (a covariate: per unit; a factor's level
    /// against its first level) with their Wald intervals e^(b ± z SE).
    /// </summary>
    public class HazardRatiosTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("HazardRatioConfidenceLevel")]
        private ConfidenceLevel _hazardRatioConfidenceLevel = 0.95;

        public ConfidenceLevel HazardRatioConfidenceLevel { get { return _hazardRatioConfidenceLevel; } set { SetOption(ref _hazardRatioConfidenceLevel, value); } }

        /// <summary>
        /// The pane's list of the terms whose hazard ratios are shown (every term).
        /// </summary>
        public IndividualTermsList IndividualTerms
        {
            get
            {
                // With no owning analysis or no model data, the list is empty rather than null.
                var data = ProportionalHazardsAnalysis.Of(this)?.Data;
                return new IndividualTermsList { Terms = data == null ? new List<IndividualTermDetails>() : data.Terms.Select(t => new IndividualTermDetails { Name = t.Name }).ToList() };
            }
        }

        public List<OddsRatiosTask.Ratio> HazardRatioEstimates
        {
            get
            {
                var hazards = ProportionalHazardsAnalysis.Of(this);
                var fit = hazards?.ProportionalHazardFit;
                // Returns null, not an empty list, while there is no fit.
                if (fit == null)
                    return null;
                // A level left unspecified falls back to 95%.
                ConfidenceLevel level = HazardRatioConfidenceLevel.IsSpecified ? HazardRatioConfidenceLevel : 0.95;
                // Gives one row per design column of each term, named "term (per unit)" where that
                // column has no comparison, and "term: comparison" otherwise.
                return OddsRatiosTask.Ratio.Of(hazards.Data, (j, l) => fit.HazardRatio(j, 1, l), level);
            }
        }

        public class IndividualTermDetails
        {
            public IndividualTermDetails()
            {
                Show = true;
            }

            public bool Show { get; set; }
            public string Name { get; set; }
            public object Value { get; set; }
            /// <summary>
            /// Each read returns a new, empty array.
            /// </summary>
            public IList<object> ValueList { get { return new object[0]; } }
            public double[] At { get; set; }
        }

        public class IndividualTermsList
        {
            public List<IndividualTermDetails> Terms { get; internal set; }
        }
    }
}

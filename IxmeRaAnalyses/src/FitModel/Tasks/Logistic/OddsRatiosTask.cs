using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    /// <summary>
    /// The odds ratios e^β of the model's parameters (a covariate: per unit; a factor's level
    /// against its first level) with their Wald intervals. Logit link only: a probit coefficient
    /// is not a log odds ratio.
    /// </summary>
    public class OddsRatiosTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("OddsRatioConfidenceLevel")]
        private ConfidenceLevel _oddsRatioConfidenceLevel = 0.95;

        public ConfidenceLevel OddsRatioConfidenceLevel { get { return _oddsRatioConfidenceLevel; } set { SetOption(ref _oddsRatioConfidenceLevel, value); } }

        /// <summary>
        /// The pane's list of the terms whose odds ratios are shown (every term).
        /// </summary>
        public IndividualTermsList IndividualTerms
        {
            get
            {
                var data = LogisticAnalysis.Of(this)?.Data;
                return new IndividualTermsList { Terms = data == null ? new List<IndividualTermDetails>() : data.Terms.Select(t => new IndividualTermDetails { Name = t.Name }).ToList() };
            }
        }

        public List<Ratio> OddsRatioEstimates
        {
            get
            {
                var logistic = LogisticAnalysis.Of(this);
                var fit = logistic?.LogisticFit;
                if (fit == null || fit.Link != IxmeRa.Statistics.FitModel.LogisticFit.Links.Logit)
                    return null;
                ConfidenceLevel level = OddsRatioConfidenceLevel.IsSpecified ? OddsRatioConfidenceLevel : 0.95;
                return Ratio.Of(logistic.Data, (j, l) => fit.OddsRatio(j, 1, l), level);
            }
        }

        /// <summary>
        /// A row of odds or hazard ratios: the effect's name and the ratio's estimate and interval.
        /// </summary>
        public class Ratio
        {
            internal static List<Ratio> Of(ModelData data, System.Func<int, ConfidenceLevel, Estimator> ratio, ConfidenceLevel level)
            {
                var rows = new List<Ratio>();
                foreach (var term in data.Terms)
                    for (int k = 0; k < term.Columns.Length; k++)
                    {
                        Estimator e = ratio(term.Columns[k], level);
                        string comparison = term.Comparisons[k];
                        rows.Add(new Ratio
                        {
                            Name = term.Name + (comparison.Length == 0 ? " (per unit)" : ": " + comparison),
                            Estimator = e
                        });
                    }
                return rows;
            }

            public string Name { get; private set; }
            public Estimator Estimator { get; private set; }
            public double Estimate { get { return Estimator.Estimate; } }
            public ConfidenceInterval CI { get { return Estimator.CI; } }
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
            public IList<object> ValueList { get { return new object[0]; } }
            public double[] At { get; set; }
        }

        public class IndividualTermsList
        {
            public List<IndividualTermDetails> Terms { get; internal set; }
        }
    }
}

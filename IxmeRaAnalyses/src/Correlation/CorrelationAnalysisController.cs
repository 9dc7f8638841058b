/*
 * Holds the options of a correlation analysis and persists them by name: the single X-Y pair or
 * the matrix of the Ys, the exclusion of missing values, and the extra Ys for the biplot. Each
 * read of Model turns the current roles into a new CorrelationModel. OnPropertyChanged raises
 * Model again whenever a role, IsMatrix or ExcludeMethod changes, so anything bound to the model
 * is refreshed. Each static Create method builds a controller with its one Analysis, sets
 * IsMatrix, asks the nested QuantitativeAnalysis for one task and returns the controller.
 * Analysis.Validate checks the roles, their scales and the case count of each pair, in that order.
 */
using System;
using IxmeRa.Analyses.Correlation.Tasks;
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Correlation
{
    /// <summary>
    /// Correlation of quantitative variables: one pair (X, Y; IsSimpleXY) or every pair of the Ys
    /// (IsMatrix), the cases with a missing value left out of every pair (Listwise) or of the
    /// pairs it touches only (Pairwise). X and Y are the base controller's roles.
    /// </summary>
    [Persist(Name = "Correlation")]
    public class CorrelationAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        /// <summary>
        /// False by default, which means a single X-Y pair. Set it through IsMatrix so that
        /// IsSimpleXY and ModelName are raised with it.
        /// </summary>
        [PersistMember("IsMatrix")]
        private bool _isMatrix;

        /// <summary>
        /// The variables of the matrix form. The field starts empty, and the setter stores an empty
        /// set in place of null, so Model and Validate can count and enumerate it without a null
        /// check.
        /// </summary>
        [PersistMember("Ys")]
        private Variables _ys = new Variables();

        /// <summary>
        /// Kept out of Model, so these variables change neither the correlations nor Validate.
        /// </summary>
        [PersistMember("AdditionalYs")]
        private Variables _additionalYs = new Variables();

        [PersistMember("ShowAdditionalYs")]
        private bool _showAdditionalYs;

        /// <summary>
        /// Only Pairwise makes Model build each pair on its own cases. Any other value, including
        /// the enum's default, uses the listwise cases for every pair.
        /// </summary>
        [PersistMember("ExcludeMethod")]
        private MultivariateModel.ExcludeMethods _excludeMethod;

        /// <summary>
        /// The Analysis added here is the first in _Analyses, and Create reads it back by that
        /// index.
        /// </summary>
        public CorrelationAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        /// <summary>
        /// Unlike the public constructor, this one adds no Analysis.
        /// </summary>
        protected CorrelationAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Correlation"; } }
        /// <summary>
        /// Depends on IsMatrix, which is why the IsMatrix setter raises ModelName.
        /// </summary>
        public override string ModelName { get { return IsMatrix ? "Multivariate" : "Bivariate"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public bool IsMatrix
        {
            get { return _isMatrix; }
            set
            {
                // The dependent properties are raised only when SetOption reports a change.
                if (SetOption(ref _isMatrix, value))
                {
                    OnPropertyChanged("IsSimpleXY");
                    OnPropertyChanged("ModelName");
                }
            }
        }

        public bool IsSimpleXY
        {
            // Has no field of its own and is always the negation of IsMatrix, so its change notice
            // comes from the IsMatrix setter.
            get { return !IsMatrix; }
        }

        public Variables Ys
        {
            get { return _ys; }
            set { SetOption(ref _ys, value ?? new Variables()); }
        }

        /// <summary>
        /// Variables added to the biplot (principal components), not to the correlations.
        /// </summary>
        public Variables AdditionalYs
        {
            get { return _additionalYs; }
            set { SetOption(ref _additionalYs, value ?? new Variables()); }
        }

        public bool ShowAdditionalYs
        {
            get { return _showAdditionalYs; }
            set { SetOption(ref _showAdditionalYs, value); }
        }

        public MultivariateModel.ExcludeMethods ExcludeMethod
        {
            get { return _excludeMethod; }
            set { SetOption(ref _excludeMethod, value); }
        }

        /// <summary>
        /// The variables correlated (X and Y, or the Ys) with their values; null with fewer than two.
        /// </summary>
        public CorrelationModel Model
        {
            get
            {
                // A new list and model are built on every read; nothing is kept between reads.
                var variables = new System.Collections.Generic.List<Variable>();
                if (IsMatrix)
                    variables.AddRange(Ys);
                else
                {
                    // In the single form X goes first, so the one pair is named "Y with X", using
                    // the variables' names. With only one of the two set, the list has one entry
                    // and Model is null.
                    if (X != null) variables.Add(X);
                    if (Y != null) variables.Add(Y);
                }
                // Fewer than two variables give null. Example: IsMatrix true with a single Y gives
                // null, not a model with no pairs.
                return variables.Count < 2 ? null : new CorrelationModel(variables, ExcludeMethod == MultivariateModel.ExcludeMethods.Pairwise);
            }
        }

        public void SelectSingleXY()
        {
            IsMatrix = false;
        }

        public void SelectMultipleXY()
        {
            IsMatrix = true;
        }

        /// <summary>
        /// The object initializer runs after the constructor, so the Analysis already exists when
        /// IsMatrix is set. The cast holds because the public constructor adds a
        /// CorrelationAnalysisController.Analysis.
        /// </summary>
        private static QuantitativeAnalysis Create(Dataset dataset, bool matrix)
        {
            var controller = new CorrelationAnalysisController(dataset) { IsMatrix = matrix };
            return ((Analysis)controller._Analyses[0]).AnalysisQuantitative;
        }

        private static CorrelationAnalysisController Of(QuantitativeAnalysis analysis)
        {
            // Goes back up through the owning Analysis. The cast assumes the analysis came from
            // Create.
            return ((Analysis)analysis.Analysis).Controller;
        }

        // The ribbon's buttons on a dataset: a new analysis with the task the button names.
        public static CorrelationAnalysisController CreateScatterPlot(Dataset dataset, DescriptivesTask.GalleryIds galleryId)
        {
            // The single X-Y form, so the plot uses X and Y.
            var a = Create(dataset, false);
            a.CreateScatterPlot(galleryId);
            return Of(a);
        }

        public static CorrelationAnalysisController CreateScatterPlotMatrix(Dataset dataset, DescriptivesTask.GalleryIds galleryId)
        {
            // The same gallery task as CreateScatterPlot, but with IsMatrix true, so it works on
            // the Ys.
            var a = Create(dataset, true);
            a.CreateScatterPlot(galleryId);
            return Of(a);
        }

        public static CorrelationAnalysisController CreateProductMomentCorrelationMatrix(Dataset dataset)
        {
            // The product-moment matrix uses the matrix form.
            var a = Create(dataset, true);
            a.CreateCorrelationMatrix();
            return Of(a);
        }

        public static CorrelationAnalysisController CreateRankCorrelationMatrix(Dataset dataset)
        {
            // The rank matrix also uses the matrix form.
            var a = Create(dataset, true);
            a.CreateRankCorrelationMatrix();
            return Of(a);
        }

        public static CorrelationAnalysisController CreateCovarianceMatrix(Dataset dataset)
        {
            var a = Create(dataset, true);
            // ShowCovariance is set on Descriptives only after CreateDescriptivesTable has run.
            a.CreateDescriptivesTable();
            a.Descriptives.ShowCovariance = true;
            return Of(a);
        }

        public static CorrelationAnalysisController CreateParameterEstimate(Dataset dataset, CorrelationTask.Estimators estimator)
        {
            // The single-pair form, with the estimator chosen by the caller (R, Rs or Tau).
            var a = Create(dataset, false);
            a.CreateParameterEstimate(estimator);
            return Of(a);
        }

        public static CorrelationAnalysisController CreatePCA(Dataset dataset)
        {
            // Principal components take the matrix form.
            var a = Create(dataset, true);
            a.CreatePCA();
            return Of(a);
        }

        public static CorrelationAnalysisController CreatePCABiplot(Dataset dataset, PrincipalComponentsTask.BiPlotTask.GalleryIds galleryId)
        {
            // The biplot also takes the matrix form.
            var a = Create(dataset, true);
            a.CreatePCABiplot(galleryId);
            return Of(a);
        }

        public static CorrelationAnalysisController CreateEFA(Dataset dataset)
        {
            // Exploratory factor analysis takes the matrix form.
            var a = Create(dataset, true);
            a.CreateEFA();
            return Of(a);
        }

        public static CorrelationAnalysisController CreateCronbachAlpha(Dataset dataset)
        {
            // Cronbach's alpha takes the matrix form.
            var a = Create(dataset, true);
            a.CreateCronbachAlpha();
            return Of(a);
        }

        protected override void OnPropertyChanged(string property)
        {
            // The base runs first, so the property itself is announced before Model. AdditionalYs
            // and ShowAdditionalYs do not raise Model, because Model reads neither.
            base.OnPropertyChanged(property);
            if (property == "X" || property == "Y" || property == "Ys" || property == "IsMatrix" || property == "ExcludeMethod")
                base.OnPropertyChanged("Model");
        }

        /// <summary>
        /// The controller's single analysis. It owns the QuantitativeAnalysis that the tasks hang
        /// from, and it validates the roles before results are computed.
        /// </summary>
        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.Correlation.CorrelationAnalysisController>
        {
            [PersistMember("AnalysisQuantitative")]
            private QuantitativeAnalysis _analysisQuantitative;

            public Analysis()
            {
                // Every Analysis starts with a QuantitativeAnalysis, which Create relies on when
                // it reads AnalysisQuantitative.
                AnalysisQuantitative = new QuantitativeAnalysis();
            }

            public AllowedMeasurementScales YMeasurementScale
            {
                // Fixed: the Y roles accept only quantitative variables, and Check enforces the
                // same scale.
                get { return AllowedMeasurementScales.Quantitative; }
            }

            public QuantitativeAnalysis AnalysisQuantitative
            {
                get { return _analysisQuantitative; }
                set { SetOption(ref _analysisQuantitative, value); }
            }

            /// <summary>
            /// The message of what stops the analysis is shown under the option it names.
            /// </summary>
            public override void Validate()
            {
                // The first failure throws a PropertyException naming the option it belongs to, so
                // only one message shows at a time. Role presence and count come first, then each
                // variable's scale, then the per-pair case counts.
                CorrelationAnalysisController c = Controller;
                if (c.IsMatrix)
                {
                    // Two Ys are the fewest that form a pair; with fewer, Model would be null.
                    if (c.Ys.Count < 2)
                        throw new PropertyException(c, "Ys", new Exception("Select two or more variables (Y) to correlate."));
                    foreach (Variable y in c.Ys)
                        Check(y, "Ys");
                }
                else
                {
                    // Y is checked before X, so with neither role set the message asks for Y.
                    if (c.Y == null)
                        throw new PropertyException(c, "Y", new Exception("Select the Y variable."));
                    if (c.X == null)
                        throw new PropertyException(c, "X", new Exception("Select the X variable."));
                    Check(c.Y, "Y");
                    Check(c.X, "X");
                }
                // The checks above leave at least two variables, so Model is not null here. The
                // single form has exactly one pair.
                CorrelationModel model = c.Model;
                // pair.X.Length is the pair's case count: pairwise, the cases where both values
                // are present; listwise, the cases where every variable has a value. Example:
                // listwise Ys A, B and C, where C has only 3 values, give every pair 3 cases, so
                // the first pair, "B with A", fails even though A and B are complete.
                foreach (CorrelationModel.Pair pair in model.Pairs)
                    if (pair.X.Length < 4)
                        throw new PropertyException(c, c.IsMatrix ? "Ys" : "Y", new Exception(string.Format("'{0}' has {1} cases with both values: a correlation needs at least 4.", pair.Name, pair.X.Length)));
            }

            /// <summary>
            /// Throws for any variable that is not quantitative, and reports it under the role that
            /// was passed in, "Ys", "Y" or "X".
            /// </summary>
            private void Check(Variable variable, string role)
            {
                if (!variable.IsCompatible(AllowedMeasurementScales.Quantitative))
                    throw new PropertyException(Controller, role, new Exception(string.Format("'{0}' must be quantitative (interval or ratio): change its scale or choose another variable.", variable)));
            }
        }
    }
}

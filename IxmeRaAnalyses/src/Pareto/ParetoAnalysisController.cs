using System;
using IxmeRa.Analyses.Pareto.Tasks;
using IxmeRa.Analyses.Pareto.Tasks.Categorical;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Pareto
{
    /// <summary>
    /// Pareto analysis of a categorical Y (the defects), alone or by the factors X and X2 (ModelType
    /// YByX): the categories counted (by the Frequency variable when there is one), sorted by
    /// count with their cumulative percentages, optionally combined; by factor, one Pareto plot
    /// and one row of the crosstab per combination of the factors' levels. Y, X, X2 and Frequency
    /// are the base controller's roles.
    /// </summary>
    [Persist(Name = "Pareto")]
    public class ParetoAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        [PersistMember("ModelType")]
        private ModelTypes _modelType;

        public ParetoAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        protected ParetoAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Pareto"; } }
        public override string ModelName { get { return ModelType == ModelTypes.Y ? "Y" : "Y by Factor(s)"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Quality; } }

        public ModelTypes ModelType
        {
            get { return _modelType; }
            set { SetOption(ref _modelType, value); }
        }

        /// <summary>
        /// The frequency dropdown is always shown here: the pane has no menu item hiding it.
        /// </summary>
        public override bool ShowFrequency
        {
            get { return true; }
        }

        /// <summary>
        /// Y and, by factor, X and X2 with the levels they take in the data; null without Y.
        /// </summary>
        public YbyX2Model Model
        {
            get
            {
                if (Y == null)
                    return null;
                bool byX = ModelType == ModelTypes.YByX;
                return new YbyX2Model(new Sample(Y), byX && X != null ? new Sample(X) : null, byX && X2 != null ? new Sample(X2) : null);
            }
        }

        public void SelectY()
        {
            ModelType = ModelTypes.Y;
        }

        public void SelectYByX()
        {
            ModelType = ModelTypes.YByX;
        }

        /// <summary>
        /// The ribbon's Pareto gallery on a dataset: a new analysis with its Pareto plot, by
        /// factors for the comparative (matrix) chart.
        /// </summary>
        public static ParetoAnalysisController CreateParetoPlot(Dataset dataset, ParetoPlotTask.GalleryIds galleryId)
        {
            var controller = new ParetoAnalysisController(dataset);
            ((Analysis)controller._Analyses[0]).AnalysisCategorical.CreateParetoPlot(galleryId);
            return controller;
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            // The model (and the model button's text) follow the roles.
            if (property == "Y" || property == "X" || property == "X2" || property == "ModelType")
                base.OnPropertyChanged("Model");
            if (property == "ModelType")
                base.OnPropertyChanged("ModelName");
        }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.Pareto.ParetoAnalysisController>
        {
            [PersistMember("AnalysisCategorical")]
            private CategoricalAnalysis _analysisCategorical;

            public Analysis()
            {
                AnalysisCategorical = new CategoricalAnalysis();
            }

            public AllowedMeasurementScales YMeasurementScale
            {
                get { return AllowedMeasurementScales.Categorical; }
            }

            public CategoricalAnalysis AnalysisCategorical
            {
                get { return _analysisCategorical; }
                set { SetOption(ref _analysisCategorical, value); }
            }

            /// <summary>
            /// The message of what stops the analysis is shown under the option it names.
            /// </summary>
            public override void Validate()
            {
                ParetoAnalysisController controller = Controller;
                if (controller.Y == null)
                    throw new PropertyException(controller, "Y", new Exception("Select the defects variable (Y)."));
                Check(controller.Y, "Y");
                if (controller.ModelType == ModelTypes.YByX)
                {
                    if (controller.X == null && controller.X2 == null)
                        throw new PropertyException(controller, "X", new Exception("Select a factor (X) to stratify the defects by, or analyse Y alone."));
                    if (controller.X != null)
                        Check(controller.X, "X");
                    if (controller.X2 != null)
                        Check(controller.X2, "X2");
                }
                if (controller.Frequency != null)
                {
                    if (!controller.Frequency.IsCompatible(AllowedMeasurementScales.Absolute))
                        throw new PropertyException(controller, "Frequency", new Exception(string.Format("The frequency variable '{0}' must hold counts (absolute scale).", controller.Frequency)));
                    try
                    {
                        controller.Frequency.CheckObservationsAreCounts();
                    }
                    catch (Observation.InvalidValueException e)
                    {
                        throw new PropertyException(controller, "Frequency", e);
                    }
                }
                if (AnalysisCategorical.Counts.N == 0)
                    throw new PropertyException(controller, "Y", new Exception(string.Format("'{0}' has no observations to count (every case has a missing value).", controller.Y)));
                if (AnalysisCategorical.Categories != null)
                    AnalysisCategorical.Categories.Validate();
            }

            private void Check(Variable variable, string role)
            {
                if (!variable.IsCompatible(AllowedMeasurementScales.Categorical))
                    throw new PropertyException(Controller, role, new Exception(string.Format("'{0}' must be categorical (nominal or ordinal): change its scale or choose another variable.", variable)));
            }
        }

        /// <summary>
        /// Y alone, or Y by the factors X and X2. The task pane's conditions name YByX also
        /// LogisticRegression, and Y MultipleRegression.
        /// </summary>
        public enum ModelTypes
        {
            Y,
            YByX,
            MultipleRegression = Y,
            LogisticRegression = YByX,
        }
    }
}

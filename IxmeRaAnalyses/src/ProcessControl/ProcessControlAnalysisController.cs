using System;
using IxmeRa.Analyses.ProcessControl.Tasks;
using IxmeRa.Analyses.ProcessControl.Tasks.Categorical;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// Statistical process control of a quality characteristic Y in time order: a process variable
    /// of individual observations (ModelType Variable, each labelled by Id), a process variable in
    /// subgroups (Subgroups: ConstantSize consecutive observations, or SampleSize Variable: the runs
    /// of equal Id values), or a process attribute (Attribute: Y the count of nonconforming units or
    /// nonconformities in a sample of ConstantSize or VariableSize units). The Phase variable splits
    /// the series into phases (stages), each with its own process parameters. Y and StyleBy are the
    /// base controller's roles.
    /// </summary>
    [Persist(Name = "ProcessControl")]
    public class ProcessControlAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        [PersistMember("ModelType")]
        private ModelTypes _modelType = ModelTypes.Variable;

        [PersistMember("SampleSize")]
        private SampleSizes _sampleSize = SampleSizes.Constant;

        [PersistMember("ConstantSize")]
        private int _constantSize = 5;

        [PersistMember("VariableSize")]
        private Variable _variableSize;

        [PersistMember("Id")]
        private Variable _id;

        [PersistMember("Phase")]
        private Variable _phase;

        [PersistMember("ShowPhase")]
        private bool _showPhase;

        [PersistMember("LabelBy")]
        private Variable _labelBy;

        [PersistMember("ShowLabelBy")]
        private bool _showLabelBy;

        public ProcessControlAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        protected ProcessControlAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Process Control"; } }

        public override string ModelName
        {
            get { return ModelType == ModelTypes.Attribute ? "Process Attribute" : ModelType == ModelTypes.Subgroups ? "Process Variable with Subgroups" : "Process Variable"; }
        }

        public override Licence.Features LicenceRequired { get { return Licence.Features.Quality; } }

        public ModelTypes ModelType
        {
            get { return _modelType; }
            set { SetOption(ref _modelType, value); }
        }

        /// <summary>
        /// Subgroups (and attribute samples) of a constant size, or formed (sized) by a variable.
        /// </summary>
        public SampleSizes SampleSize
        {
            get { return _sampleSize; }
            set { SetOption(ref _sampleSize, value); }
        }

        public int ConstantSize
        {
            get { return _constantSize; }
            set { SetOption(ref _constantSize, value); }
        }

        /// <summary>
        /// The size of each attribute sample.
        /// </summary>
        public Variable VariableSize
        {
            get { return _variableSize; }
            set { SetOption(ref _variableSize, value); }
        }

        /// <summary>
        /// The identifier of each observation, subgroup or sample.
        /// </summary>
        public Variable Id
        {
            get { return _id; }
            set { SetOption(ref _id, value); }
        }

        public Variable Phase
        {
            get { return _phase; }
            set { SetOption(ref _phase, value); }
        }

        public bool ShowPhase
        {
            get { return _showPhase || _phase != null; }
            set { SetOption(ref _showPhase, value); }
        }

        public Variable LabelBy
        {
            get { return _labelBy; }
            set { SetOption(ref _labelBy, value); }
        }

        public bool ShowLabelBy
        {
            get { return _showLabelBy || _labelBy != null; }
            set { SetOption(ref _showLabelBy, value); }
        }

        /// <summary>
        /// The process data as the roles arrange it; null without Y.
        /// </summary>
        public ProcessModel Model
        {
            get { return Y == null ? null : new ProcessModel(this); }
        }

        public void SelectY()
        {
            ModelType = ModelTypes.Variable;
        }

        public void SelectYbySubgroup()
        {
            ModelType = ModelTypes.Subgroups;
        }

        public void SelectYwithSampleSize()
        {
            ModelType = ModelTypes.Attribute;
        }

        internal Analysis TheAnalysis
        {
            get { return (Analysis)_Analyses[0]; }
        }

        /// <summary>
        /// The ribbon's variable Shewhart charts: individuals charts on a process variable, the others
        /// on subgroups.
        /// </summary>
        public static ProcessControlAnalysisController CreateShewhartPlot(Dataset dataset, VariableControlChartTask.ShewhartTask.Types type)
        {
            var controller = new ProcessControlAnalysisController(dataset);
            controller.ModelType = VariableControlChartTask.ShewhartTask.IsIndividualsType(type) ? ModelTypes.Variable : ModelTypes.Subgroups;
            controller.TheAnalysis.AnalysisVariable.CreateShewhartPlot(type);
            return controller;
        }

        /// <summary>
        /// Levey-Jennings: the individuals chart with limits from the overall SD and Westgard's rules.
        /// </summary>
        public static ProcessControlAnalysisController CreateLeveyJenningsPlot(Dataset dataset)
        {
            var controller = CreateShewhartPlot(dataset, VariableControlChartTask.ShewhartTask.Types.I);
            controller.TheAnalysis.AnalysisVariable.Control.ShewhartPlot.LeveyJennings = true;
            controller.TheAnalysis.AnalysisVariable.ApplyAdvancedRules(ShewhartPlotRulesTypes.Westgard);
            return controller;
        }

        public static ProcessControlAnalysisController CreateAttributeShewhartPlot(Dataset dataset, AttributeControlChartTask.ShewhartPlotTask.Types type)
        {
            var controller = new ProcessControlAnalysisController(dataset);
            controller.ModelType = ModelTypes.Attribute;
            controller.TheAnalysis.AnalysisAttribute.Control.ShewhartPlot.Type = type;
            return controller;
        }

        public static ProcessControlAnalysisController CreateMovingAveragePlot(Dataset dataset, VariableControlChartTask.MovingAverageTask.Types type)
        {
            var controller = new ProcessControlAnalysisController(dataset);
            controller.TheAnalysis.AnalysisVariable.CreateMovingAveragePlot(type);
            return controller;
        }

        public static ProcessControlAnalysisController CreateCUSUMPlot(Dataset dataset)
        {
            var controller = new ProcessControlAnalysisController(dataset);
            controller.TheAnalysis.AnalysisVariable.CreateCUSUMPlot();
            return controller;
        }

        public static ProcessControlAnalysisController CreateCapability(Dataset dataset, ProcessVariableAnalysis.CapabilityGalleryIds galleryId)
        {
            var controller = new ProcessControlAnalysisController(dataset);
            controller.TheAnalysis.AnalysisVariable.CreateCapability(galleryId);
            return controller;
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (property == "ModelType")
                base.OnPropertyChanged("ModelName");
        }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController>
        {
            [PersistMember("AnalysisVariable")]
            private ProcessVariableAnalysis _analysisVariable;

            [PersistMember("AnalysisAttribute")]
            private ProcessAttributeAnalysis _analysisAttribute;

            public Analysis()
            {
                AnalysisVariable = new ProcessVariableAnalysis();
                AnalysisAttribute = new ProcessAttributeAnalysis();
            }

            /// <summary>
            /// Quantitative for every model: an attribute's counts are checked to be whole numbers
            /// when computed (a column of counts reads as continuous).
            /// </summary>
            public AllowedMeasurementScales YMeasurementScale
            {
                get { return AllowedMeasurementScales.Quantitative; }
            }

            /// <summary>
            /// The tasks on a process variable: null for an attribute model, so the report and the
            /// ribbon show the tasks of the model chosen.
            /// </summary>
            public ProcessVariableAnalysis AnalysisVariable
            {
                get { return Controller != null && Controller.ModelType == ModelTypes.Attribute ? null : _analysisVariable; }
                set { SetOption(ref _analysisVariable, value); }
            }

            public ProcessAttributeAnalysis AnalysisAttribute
            {
                get { return Controller != null && Controller.ModelType != ModelTypes.Attribute ? null : _analysisAttribute; }
                set { SetOption(ref _analysisAttribute, value); }
            }

            internal ProcessData Data
            {
                get { return Cached(() => new ProcessData(Controller)); }
            }

            /// <summary>
            /// The message of what stops the analysis is shown under the option it names.
            /// </summary>
            public override void Validate()
            {
                ProcessControlAnalysisController c = Controller;
                if (c.Y == null)
                    throw new PropertyException(c, "Y", new Exception("Select the process variable (Y)."));
                if (!c.Y.IsCompatible(YMeasurementScale))
                    throw new PropertyException(c, "Y", new Exception(c.ModelType == ModelTypes.Attribute
                        ? string.Format("'{0}' must hold counts of nonconforming units or nonconformities (a quantitative variable).", c.Y)
                        : string.Format("'{0}' must be quantitative (interval or ratio): change its scale or choose another variable.", c.Y)));
                if (c.ModelType == ModelTypes.Subgroups && c.SampleSize == SampleSizes.Variable && c.Id == null)
                    throw new PropertyException(c, "Id", new Exception("Select the variable identifying the subgroups, or use subgroups of a constant size."));
                if (c.ModelType == ModelTypes.Attribute && c.SampleSize == SampleSizes.Variable && c.VariableSize == null)
                    throw new PropertyException(c, "VariableSize", new Exception("Select the variable giving the size of each sample, or use a constant sample size."));
                if (c.ModelType != ModelTypes.Variable && c.SampleSize == SampleSizes.Constant && c.ConstantSize < 1)
                    throw new PropertyException(c, "ConstantSize", new Exception("The sample size must be at least 1."));
                ProcessData data = Data;
                if (data.Subgroups.Count < 2)
                    throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' has fewer than 2 {1} to chart.", c.Y, c.ModelType == ModelTypes.Subgroups ? "complete subgroups" : "observations")));
                if (c.ModelType == ModelTypes.Attribute)
                    _analysisAttribute.Validate();
                else
                    _analysisVariable.Validate();
            }
        }

        /// <summary>
        /// A process variable of individual observations, in subgroups, or a process attribute.
        /// The task pane's model menu (SelectY, SelectYbySubgroup, SelectYwithSampleSize) sets it.
        /// </summary>
        public enum ModelTypes
        {
            Subgroups,
            Variable,
            Attribute,
        }

        /// <summary>
        /// A constant subgroup (sample) size, or sizes a variable gives: for subgroups, the runs of
        /// equal Id values; for attribute samples, VariableSize. The subgroup pane names the latter
        /// Fixed (its radio button "Subgroup by identifier variable").
        /// </summary>
        public enum SampleSizes
        {
            Variable,
            Constant,
            Fixed = Variable,
        }
    }
}

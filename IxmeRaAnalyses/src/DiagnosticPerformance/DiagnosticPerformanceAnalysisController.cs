using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.DiagnosticPerformance.Tasks;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.DiagnosticPerformance
{
    /// <summary>
    /// Diagnostic performance of tests against the true state (TrueState, positive at
    /// TrueStatePositiveGroup): the ROC analysis of quantitative tests (ROCAnalysis) and the
    /// accuracy of binary tests (QualitativeAnalysis). One test Y (ModelType Y), the tests Ys on
    /// the same cases (PairedYs) or Y in the independent groups of X (IndependentYs); Y2 is the
    /// second binary test of a paired comparison.
    /// </summary>
    [Persist(Name = "DiagnosticPerformance")]
    public class DiagnosticPerformanceAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        [PersistMember("ModelType")]
        private ModelTypes _modelType;

        [PersistMember("TrueState")]
        private Variable _trueState;

        [PersistMember("TrueStatePositiveGroup")]
        private string _trueStatePositiveGroup;

        [PersistMember("Ys")]
        private Variables _ys = new Variables();

        [PersistMember("Y2")]
        private Variable _y2;

        public DiagnosticPerformanceAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        protected DiagnosticPerformanceAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Diagnostic Accuracy"; } }
        public override string ModelName { get { return ModelType == ModelTypes.Y ? "1 test" : ModelType == ModelTypes.PairedYs ? "Paired tests" : "Independent tests"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Medical; } }

        public ModelTypes ModelType
        {
            get { return _modelType; }
            set { SetOption(ref _modelType, value); }
        }

        public Variable TrueState
        {
            get { return _trueState; }
            set { SetOption(ref _trueState, value); }
        }

        /// <summary>
        /// The level of TrueState that is the positive (diseased) state; by default its last level
        /// (e.g. 1 of 0/1).
        /// </summary>
        public object TrueStatePositiveGroup
        {
            get
            {
                int i = PositiveLevel;
                return i < 0 ? null : new Sample(TrueState).Groups.GetLevel(i);
            }
            set { SetOption(ref _trueStatePositiveGroup, value?.ToString()); }
        }

        public IList<object> AvailableTrueStateGroups
        {
            get { return TrueState == null ? new object[0] : new Sample(TrueState).Groups.ToList(); }
        }

        internal int PositiveLevel
        {
            get
            {
                if (TrueState == null)
                    return -1;
                var levels = new Sample(TrueState).Groups;
                for (int i = 0; i < levels.Count; i++)
                    if (levels.GetLevel(i).ToString() == _trueStatePositiveGroup)
                        return i;
                return levels.Count - 1;
            }
        }

        public Variables Ys
        {
            get { return _ys; }
            set { SetOption(ref _ys, value ?? new Variables()); }
        }

        public Variable Y2
        {
            get { return _y2; }
            set { SetOption(ref _y2, value); }
        }

        /// <summary>
        /// The labels of the cut-off conditions of a quantitative binary test: its name.
        /// </summary>
        public string XGroup1
        {
            get { return Y == null ? "Y" : Y.ToString(); }
        }

        public string XGroup2
        {
            get { return Y2 == null ? "Y2" : Y2.ToString(); }
        }

        public Analysis _analysis
        {
            get { return (Analysis)_Analyses[0]; }
        }

        /// <summary>
        /// The tests and true state as chosen; null until they are.
        /// </summary>
        public DiagnosticModel Model
        {
            get { return TrueState == null || (ModelType == ModelTypes.PairedYs ? Ys.Count == 0 : Y == null) || PositiveLevel < 0 ? null : new DiagnosticModel(this); }
        }

        public void SelectY()
        {
            ModelType = ModelTypes.Y;
        }

        public void SelectPairedYs()
        {
            ModelType = ModelTypes.PairedYs;
        }

        public void SelectIndependentYs()
        {
            ModelType = ModelTypes.IndependentYs;
        }

        /// <summary>
        /// The ribbon's Diagnostic performance button: the ROC analysis with the test's
        /// distribution in each true state.
        /// </summary>
        public static DiagnosticPerformanceAnalysisController CreateFrequencyDistributionPlots(Dataset dataset)
        {
            var controller = new DiagnosticPerformanceAnalysisController(dataset);
            controller._analysis.ROCAnalysis = new RocAnalysis();
            controller._analysis.ROCAnalysis.CreateFrequencyDistributionPlots();
            return controller;
        }

        /// <summary>
        /// ROC curve: the ROC plot with its AUC.
        /// </summary>
        public static DiagnosticPerformanceAnalysisController CreateDefaultROCTasks(Dataset dataset)
        {
            var controller = new DiagnosticPerformanceAnalysisController(dataset);
            controller._analysis.ROCAnalysis = new RocAnalysis();
            controller._analysis.ROCAnalysis.ResetDefaultTasks();
            return controller;
        }

        public static DiagnosticPerformanceAnalysisController CompareIndependentROCCurves(Dataset dataset)
        {
            var controller = CreateDefaultROCTasks(dataset);
            controller.ModelType = ModelTypes.IndependentYs;
            controller._analysis.ROCAnalysis.CompareAUCs();
            return controller;
        }

        public static DiagnosticPerformanceAnalysisController ComparePairedROCCurves(Dataset dataset)
        {
            var controller = CreateDefaultROCTasks(dataset);
            controller.ModelType = ModelTypes.PairedYs;
            controller._analysis.ROCAnalysis.CompareAUCs();
            return controller;
        }

        /// <summary>
        /// Binary test: its 2x2 table with sensitivity and specificity.
        /// </summary>
        public static DiagnosticPerformanceAnalysisController CreateDefaultBinaryTasks(Dataset dataset)
        {
            var controller = new DiagnosticPerformanceAnalysisController(dataset);
            controller._analysis.QualitativeAnalysis = new QualitativeAnalysis();
            controller._analysis.QualitativeAnalysis.ResetDefaultTasks();
            return controller;
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (property == "ModelType")
                base.OnPropertyChanged("ModelName");
            if (property == "TrueState")
                base.OnPropertyChanged("AvailableTrueStateGroups");
            if (property == "Y" || property == "Y2")
                base.OnPropertyChanged(property == "Y" ? "XGroup1" : "XGroup2");
        }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController>
        {
            [PersistMember("ROCAnalysis")]
            private RocAnalysis _rocAnalysis;

            [PersistMember("QualitativeAnalysis")]
            private QualitativeAnalysis _qualitativeAnalysis;

            public RocAnalysis ROCAnalysis
            {
                get { return _rocAnalysis; }
                set { SetOption(ref _rocAnalysis, value); }
            }

            public QualitativeAnalysis QualitativeAnalysis
            {
                get { return _qualitativeAnalysis; }
                set { SetOption(ref _qualitativeAnalysis, value); }
            }

            /// <summary>
            /// A ROC analysis needs quantitative tests; a binary test is categorical or a
            /// quantitative one with a cut-off.
            /// </summary>
            public AllowedMeasurementScales AllowedYMeasurementScale
            {
                get { return ROCAnalysis != null ? AllowedMeasurementScales.Quantitative : AllowedMeasurementScales.Any; }
            }

            public AllowedMeasurementScales AllowedY2MeasurementScale
            {
                get { return AllowedMeasurementScales.Any; }
            }

            /// <summary>
            /// The message of what stops the analysis is shown under the option it names.
            /// </summary>
            public override void Validate()
            {
                var c = Controller;
                if (c.TrueState == null)
                    throw new PropertyException(c, "TrueState", new Exception("Select the true state variable (the reference standard)."));
                if (!c.TrueState.IsCompatible(AllowedMeasurementScales.Categorical))
                    throw new PropertyException(c, "TrueState", new Exception(string.Format("The true state '{0}' must be categorical (nominal or ordinal).", c.TrueState)));
                if (ROCAnalysis != null && c.ModelType == ModelTypes.PairedYs && c.Ys.Count < 2)
                    throw new PropertyException(c, "Ys", new Exception("Select two or more tests (Ys) measured on the same cases."));
                if ((ROCAnalysis == null || c.ModelType != ModelTypes.PairedYs) && c.Y == null)
                    throw new PropertyException(c, "Y", new Exception("Select the test variable (Y)."));
                if (QualitativeAnalysis != null && c.ModelType == ModelTypes.PairedYs && c.Y2 == null)
                    throw new PropertyException(c, "Y2", new Exception("Select the second test (Y2) measured on the same cases."));
                if (c.ModelType == ModelTypes.IndependentYs && c.X == null)
                    throw new PropertyException(c, "X", new Exception("Select the variable (X) whose groups are the independent samples."));
                if (new Sample(c.TrueState).Groups.Count != 2)
                    throw new PropertyException(c, "TrueState", new Exception(string.Format("The true state '{0}' must have two states (positive and negative); it has {1}.", c.TrueState, new Sample(c.TrueState).Groups.Count)));
                if (ROCAnalysis != null)
                    ROCAnalysis.Validate();
                if (QualitativeAnalysis != null)
                    QualitativeAnalysis.Validate();
            }
        }

        /// <summary>
        /// One test, tests on the same cases, or a test in independent groups. The task pane's
        /// conditions also name PairedYs Optimal and DoesProportionOrContProbHoldAll, Y Standard and
        /// Regression, IndependentYs Symmetric.
        /// </summary>
        public enum ModelTypes
        {
            Y,
            PairedYs,
            IndependentYs,
            Standard = Y,
            Regression = Y,
            Optimal = PairedYs,
            DoesProportionOrContProbHoldAll = PairedYs,
            Symmetric = IndependentYs,
        }
    }
}

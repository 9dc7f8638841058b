/*
 * Holds the Compare Pairs options (model type, response columns, factor and block), persists them,
 * and turns them into the related samples that the tasks analyse. Every option setter goes through
 * SetOption. OnPropertyChanged then also raises Model, and ModelName for a model-type change, so
 * anything bound to the derived values refreshes. Responses picks the measurement variables for
 * the current model type. Model builds a PairedModel from them, or from Y, Factor and Block for
 * stacked data. The static factories create a controller with one nested Analysis and configure
 * its quantitative or categorical part, and Analysis.Validate checks the variables before handing
 * over to the part that matches the responses' scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.ComparePairs.Tasks;
using IxmeRa.Analyses.ComparePairs.Tasks.Categorical;
using IxmeRa.Analyses.ComparePairs.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs
{
    /// <summary>
    /// Compare Pairs: two or more related measurements of the same subjects. The measurements are
    /// the columns Ys (PairedRepeated), the two columns Y0 and Y1 (Matched), or Y stacked by the
    /// factor (X) within the subjects of Block (Unpaired, the report's YBlockGroup). Quantitative
    /// measurements are compared by their differences and location; categorical ones by the paired
    /// contingency table and its proportions.
    /// </summary>
    [Persist(Name = "ComparePairs")]
    public class ComparePairsAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        /// <summary>
        /// A new controller starts with the measurements as columns. The PersistMember name, not
        /// the field name, identifies each value when it is persisted.
        /// </summary>
        [PersistMember("ModelType")]
        private ModelTypes _modelType = ModelTypes.PairedRepeated;

        /// <summary>
        /// Starts as an empty collection, and the Ys setter replaces null with a fresh one, so
        /// Responses can cast it without a null check.
        /// </summary>
        [PersistMember("Ys")]
        private Variables _ys = new Variables();

        /// <summary>
        /// Y0 and Y1 are read only in Matched mode; Responses drops whichever of them is null.
        /// </summary>
        [PersistMember("Y0")]
        private Variable _y0;

        [PersistMember("Y1")]
        private Variable _y1;

        /// <summary>
        /// Factor and Block are read only in Unpaired mode, where Validate requires both to be
        /// categorical.
        /// </summary>
        [PersistMember("Factor")]
        private Variable _factor;

        [PersistMember("Block")]
        private Variable _block;

        /// <summary>
        /// Adds exactly one Analysis, which First casts back from _Analyses[0] and which the Create
        /// helpers configure.
        /// </summary>
        public ComparePairsAnalysisController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        /// <summary>
        /// Adds no Analysis, so First holds only once _Analyses has one from elsewhere.
        /// </summary>
        protected ComparePairsAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Compare Pairs"; } }
        /// <summary>
        /// Depends on ModelType, which is why OnPropertyChanged raises ModelName when the model
        /// type changes; Matched also reads "Paired/Repeated".
        /// </summary>
        public override string ModelName { get { return ModelType == ModelTypes.Unpaired ? "Y by X within Block" : "Paired/Repeated"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public ModelTypes ModelType
        {
            get { return _modelType; }
            set { SetOption(ref _modelType, value); }
        }

        /// <summary>
        /// The measurements as columns (PairedRepeated).
        /// </summary>
        public Variables Ys
        {
            get { return _ys; }
            // Keeps _ys non-null, so clearing the option leaves an empty list rather than null.
            set { SetOption(ref _ys, value ?? new Variables()); }
        }

        public Variable Y0
        {
            get { return _y0; }
            set { SetOption(ref _y0, value); }
        }

        public Variable Y1
        {
            get { return _y1; }
            set { SetOption(ref _y1, value); }
        }

        /// <summary>
        /// The factor whose levels are the measurements of stacked data (Unpaired).
        /// </summary>
        public Variable Factor
        {
            get { return _factor; }
            set { SetOption(ref _factor, value); }
        }

        /// <summary>
        /// The subject of each case of stacked data (Unpaired).
        /// </summary>
        public Variable Block
        {
            get { return _block; }
            set { SetOption(ref _block, value); }
        }

        /// <summary>
        /// Only switches the model type. Factor and Block keep their values, so switching back
        /// restores the earlier choice.
        /// </summary>
        public void SelectYs()
        {
            ModelType = ModelTypes.PairedRepeated;
        }

        /// <summary>
        /// Switches to stacked data (the enum's YBlockGroup alias) without clearing Ys, Y0 or Y1.
        /// </summary>
        public void SelectYSubjectGroup()
        {
            ModelType = ModelTypes.Unpaired;
        }

        /// <summary>
        /// The responses of the model type in their order (the first response of stacked data).
        /// </summary>
        internal IList<Variable> Responses
        {
            // The count differs by mode. Matched gives 0 to 2 entries, for example 1 when only Y0
            // is set. Unpaired gives at most Y alone, because its measurements are levels of
            // Factor rather than columns. PairedRepeated copies Ys in order.
            get
            {
                switch (ModelType)
                {
                    case ModelTypes.Matched:
                        return new[] { Y0, Y1 }.Where(v => v != null).ToList();
                    case ModelTypes.Unpaired:
                        return Y == null ? new Variable[0] : new[] { Y };
                    default:
                        return Ys.Cast<Variable>().ToList();
                }
            }
        }

        /// <summary>
        /// The related samples; null until the model's variables are chosen.
        /// </summary>
        public PairedModel Model
        {
            // A new PairedModel is built on each read. Unpaired needs all three of Y, Factor and
            // Block. The other modes need two or more responses, so Matched with only Y0 chosen
            // yields null.
            get
            {
                if (ModelType == ModelTypes.Unpaired)
                    return Y == null || Factor == null || Block == null ? null : new PairedModel(Y, Factor, Block);
                var ys = Responses;
                return ys.Count < 2 ? null : new PairedModel(ys);
            }
        }

        internal Analysis First
        {
            // The cast assumes the first analysis is a Compare Pairs Analysis, as the dataset
            // constructor adds.
            get { return (Analysis)_Analyses[0]; }
        }

        /// <summary>
        /// Either action may be null; the categorical factories pass null for quantitative. Each
        /// action runs on First's part after construction, so the controller returned already
        /// carries the requested task.
        /// </summary>
        static ComparePairsAnalysisController Create(Dataset dataset, Action<QuantitativeAnalysis> quantitative, Action<CategoricalAnalysis> categorical = null)
        {
            var controller = new ComparePairsAnalysisController(dataset);
            if (quantitative != null)
                quantitative(controller.First.Quantitative);
            if (categorical != null)
                categorical(controller.First.Categorical);
            return controller;
        }

        /// <summary>
        /// The quantitative factories differ only in the call handed to Create, each acting on
        /// First.Quantitative.
        /// </summary>
        public static ComparePairsAnalysisController CreateMomentsTable(Dataset dataset)
        {
            return Create(dataset, q => q.CreateMomentsTable());
        }

        public static ComparePairsAnalysisController CreateMedianQuartilesTable(Dataset dataset)
        {
            return Create(dataset, q => q.CreateMedianQuartilesTable());
        }

        public static ComparePairsAnalysisController CreateUnivariatePlot(Dataset dataset, Common.UnivariatePlotTask<DescriptivesTask>.GalleryIds galleryId)
        {
            return Create(dataset, q => q.CreateUnivariatePlot(galleryId));
        }

        public static ComparePairsAnalysisController CreateDifferencePlot(Dataset dataset, DifferencesTask.GalleryIds galleryId)
        {
            return Create(dataset, q => q.CreateDifferencePlot(galleryId));
        }

        public static ComparePairsAnalysisController CreateLocationDifferenceTest(Dataset dataset, LocationTask.TestIds testId)
        {
            return Create(dataset, q => q.CreateLocationDifferenceTest(testId));
        }

        public static ComparePairsAnalysisController CreateLocationEquivalenceTest(Dataset dataset, LocationTask.TestIds testId)
        {
            return Create(dataset, q => q.CreateLocationEquivalenceTest(testId));
        }

        public static ComparePairsAnalysisController CreateLocationParameterEstimate(Dataset dataset, LocationTask.Estimators estimator)
        {
            return Create(dataset, q => q.CreateLocationParameterEstimate(estimator));
        }

        /// <summary>
        /// The categorical factories pass null for the quantitative action and configure
        /// First.Categorical instead.
        /// </summary>
        public static ComparePairsAnalysisController CreateContingencyTable(Dataset dataset)
        {
            return Create(dataset, null, c => c.CreateContingencyTable());
        }

        public static ComparePairsAnalysisController CreateFrequencyPlot(Dataset dataset, FrequenciesTask.GalleryIds galleryId)
        {
            return Create(dataset, null, c => c.CreateFrequencyPlot(galleryId));
        }

        public static ComparePairsAnalysisController CreateProportionsTest(Dataset dataset, ProportionsTask.TestIds testId)
        {
            return Create(dataset, null, c => c.CreateProportionsTest(testId));
        }

        public static ComparePairsAnalysisController CreateFrequenciesParameterEstimate(Dataset dataset, ProportionsTask.Estimators estimator)
        {
            return Create(dataset, null, c => c.CreateParameterEstimate(estimator));
        }

        /// <summary>
        /// Model is derived from seven properties, so a change to any of them is followed by a
        /// Model notification. The base call runs first, so the changed property itself is reported
        /// before Model.
        /// </summary>
        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (property == "Ys" || property == "Y0" || property == "Y1" || property == "Y" || property == "Factor" || property == "Block" || property == "ModelType")
                base.OnPropertyChanged("Model");
            if (property == "ModelType")
                base.OnPropertyChanged("ModelName");
        }

        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController>
        {
            [PersistMember("AnalysisQuantitative")]
            private QuantitativeAnalysis _analysisQuantitative;

            [PersistMember("AnalysisCategorical")]
            private CategoricalAnalysis _analysisCategorical;

            /// <summary>
            /// Both parts exist from the start whatever the scale; the public getters then hide the
            /// one that does not match IsCategorical.
            /// </summary>
            public Analysis()
            {
                Quantitative = new QuantitativeAnalysis();
                Categorical = new CategoricalAnalysis();
            }

            public AllowedMeasurementScales YMeasurementScale
            {
                get { return AllowedMeasurementScales.Any; }
            }

            /// <summary>
            /// Decided by the first response alone; Validate then checks every other response
            /// against it. A missing controller or no responses gives false, so quantitative is the
            /// default.
            /// </summary>
            internal bool IsCategorical
            {
                get
                {
                    var ys = Controller == null ? null : Controller.Responses;
                    return ys != null && ys.Count > 0 && ys[0].IsCompatible(AllowedMeasurementScales.Categorical);
                }
            }

            public QuantitativeAnalysis AnalysisQuantitative
            {
                // Null while the responses are categorical; the field is kept, so the options
                // return if the scale changes back.
                get { return IsCategorical ? null : _analysisQuantitative; }
                set { SetOption(ref _analysisQuantitative, value); }
            }

            public CategoricalAnalysis AnalysisCategorical
            {
                get { return IsCategorical ? _analysisCategorical : null; }
                set { SetOption(ref _analysisCategorical, value); }
            }

            /// <summary>
            /// Returns the field whatever the scale, unlike AnalysisQuantitative. The setter routes
            /// through the public property so SetOption still runs.
            /// </summary>
            internal QuantitativeAnalysis Quantitative
            {
                get { return _analysisQuantitative; }
                set { AnalysisQuantitative = value; }
            }

            internal CategoricalAnalysis Categorical
            {
                get { return _analysisCategorical; }
                set { AnalysisCategorical = value; }
            }

            /// <summary>
            /// Caches the controller's Model, which otherwise builds a new PairedModel on every
            /// read.
            /// </summary>
            public PairedModel _model
            {
                get { return Cached(() => Controller == null ? null : Controller.Model); }
            }

            /// <summary>
            /// The message of what stops the analysis is shown under the option it names.
            /// </summary>
            public override void Validate()
            {
                // Checks run in order and stop at the first failure. For Unpaired: Y, then Factor
                // and Block, then their scales. Otherwise: at least two responses. Then every
                // response must share the first one's scale, and only then is the matching part
                // validated.
                var controller = Controller;
                // The option the message is shown under. Matched names Y0 even when only Y1 is
                // missing.
                string role = controller.ModelType == ModelTypes.PairedRepeated ? "Ys" : controller.ModelType == ModelTypes.Matched ? "Y0" : "Y";
                if (controller.ModelType == ModelTypes.Unpaired)
                {
                    if (controller.Y == null)
                        throw new PropertyException(controller, "Y", new Exception("Select the response variable (Y)."));
                    // When both are missing, Factor is named first.
                    if (controller.Factor == null || controller.Block == null)
                        throw new PropertyException(controller, controller.Factor == null ? "Factor" : "Block", new Exception("Select the factor (X) whose levels are the measurements and the block that identifies the subjects."));
                    foreach (var v in new[] { controller.Factor, controller.Block })
                        if (!v.IsCompatible(AllowedMeasurementScales.Categorical))
                            throw new PropertyException(controller, v == controller.Factor ? "Factor" : "Block", new Exception(string.Format("'{0}' must be categorical (nominal or ordinal).", v)));
                }
                else if (controller.Responses.Count < 2)
                    throw new PropertyException(controller, role, new Exception("Select two or more related measurements (Y) of the same subjects."));
                var ys = controller.Responses;
                bool categorical = IsCategorical;
                // Example: if Ys holds a nominal column followed by a continuous one,
                // IsCategorical is true, so the continuous column fails and its message names both
                // columns.
                foreach (var y in ys)
                    if (!y.IsCompatible(categorical ? AllowedMeasurementScales.Categorical : AllowedMeasurementScales.Quantitative))
                        throw new PropertyException(controller, role, new Exception(string.Format("'{0}' must be {1} like '{2}': the measurements compared must have the same scale.", y, categorical ? "categorical" : "quantitative", ys[0])));
                // Only the part matching the scale is validated; the other part's options are not
                // checked.
                if (categorical)
                    _analysisCategorical.Validate();
                else
                    _analysisQuantitative.Validate();
            }
        }

        /// <summary>
        /// How the measurements are given; the report's YBlockGroup is Unpaired (stacked).
        /// </summary>
        public enum ModelTypes
        {
            /// <summary>
            /// Unpaired is the first member, so default(ModelTypes) is Unpaired even though a new
            /// controller starts at PairedRepeated. YBlockGroup equals Unpaired, so both names give
            /// the same value.
            /// </summary>
            Unpaired,
            PairedRepeated,
            Matched,
            YBlockGroup = Unpaired,
        }
    }
}

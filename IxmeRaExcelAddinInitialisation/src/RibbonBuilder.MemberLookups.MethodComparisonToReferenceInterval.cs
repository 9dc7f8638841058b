/*
 * Fills static fields of the nested RibbonBuilder class with reflection handles to properties,
 * methods and one field on the analysis task and controller types, each looked up by a
 * compile-time type and a member name string through IxmeRa.Stdlib.Reflection. The work is split
 * into 27 parameterless static methods, InitialiseStatics_0_72 through InitialiseStatics_0_98, and
 * each one makes exactly five lookups. Every lookup stores its result in its own numbered field,
 * and no method here reads any of those fields. The field numbers rise through the code but are
 * not consecutive, so a field's place cannot be worked out by counting.
 */
namespace IxmeRa.ExcelAddin.Initialisation {

    public partial class Initialisation : Addin.IInitialisation {
        private sealed partial class RibbonBuilder {
            /// <summary>
            /// Covers the tail of the LogisticAnalysis lookups, then starts on
            /// ProportionalHazardsAnalysis. The split into methods follows the count of five
            /// lookups, not the analysis type, so one method can span two types.
            /// </summary>
            private static void InitialiseStatics_0_72() {
                // Only the typeof operand is checked by the compiler. If InversePrediction is
                // renamed on LogisticAnalysis, this still compiles, but the string no longer names
                // that member.
                _9207 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "InversePrediction");
                // The cast gives the literal null the static type System.Type[], so the call
                // passes a parameter-type array argument with no types listed. Contrast this with
                // the lookups that pass an explicit Type[] naming a parameter list.
                _9215 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "RemoveInversePredictionTask", (System.Type[])null);
                // A lookup is bound to one type, so ResetDefaultTasks is looked up separately for
                // LogisticAnalysis, ProportionalHazardsAnalysis, both QuantitativeAnalysis types,
                // the MethodComparison QualitativeAnalysis, ReferenceIntervalAnalysis and
                // RocAnalysis. Each result lands in a different field.
                _9224 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "ResetDefaultTasks", (System.Type[])null);
                // From here the declaring type switches to ProportionalHazardsAnalysis, while the
                // method still belongs to the same group of five.
                _9244 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "CreateFit", (System.Type[])null);
                _9259 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "Fit");
            }
            /// <summary>
            /// Mixes one property on the nested ProportionalHazards.FitTask type with four method
            /// lookups on ProportionalHazardsAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_73() {
                // FitEstimates is looked up on FitTask rather than on ProportionalHazardsAnalysis.
                // The type passed must be the one that exposes the member, or the name will not
                // match there.
                _9261 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask), "FitEstimates");
                _9269 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "CreateParameterEstimatesTable", (System.Type[])null);
                _9276 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "CreateHazardRatioEstimatesTable", (System.Type[])null);
                _9287 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "CreateModelEffectTest", (System.Type[])null);
                _9294 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "CreateTermEffectTests", (System.Type[])null);
            }
            /// <summary>
            /// Pairs a property with a Remove method for the same part of
            /// ProportionalHazardsAnalysis, except for the first lookup, RemoveFit.
            /// </summary>
            private static void InitialiseStatics_0_74() {
                // The name here is RemoveFit, not RemoveFitTask as on other analysis types. Remove
                // method names cannot be derived from property names by one rule, so each string
                // has to be copied exactly.
                _9307 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "RemoveFit", (System.Type[])null);
                _9317 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "HazardRatios");
                _9325 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "RemoveHazardRatiosTask", (System.Type[])null);
                _9335 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "ModelEffect");
                _9343 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "RemoveModelEffectTask", (System.Type[])null);
            }
            /// <summary>
            /// Finishes ProportionalHazardsAnalysis with its ResetDefaultTasks, then moves to the
            /// method-comparison quantitative analysis.
            /// </summary>
            private static void InitialiseStatics_0_75() {
                _9353 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "TermEffects");
                // The property is TermEffects but this method is RemoveTermEffectTask, in the
                // singular. Both strings must keep those exact forms.
                _9361 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "RemoveTermEffectTask", (System.Type[])null);
                _9370 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "ResetDefaultTasks", (System.Type[])null);
                // This QuantitativeAnalysis is the one in MethodComparison.Tasks. MSA.Tasks has a
                // type with the same simple name and several of the same member names, and only
                // the full namespace keeps the two sets of lookups apart.
                _9394 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateScatterPlot", (System.Type[])null);
                _9403 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateDifferencePlot", (System.Type[])null);
            }
            /// <summary>
            /// Holds the first two lookups in this code that name a parameter list instead of
            /// passing null.
            /// </summary>
            private static void InitialiseStatics_0_76() {
                _9412 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateMountainPlot", (System.Type[])null);
                _9419 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateHistogramDifferences", (System.Type[])null);
                _9426 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateRepeatability", (System.Type[])null);
                // The Type[] lists a single parameter of the nested type DonZFitTask.FitTypes, so
                // the lookup describes a CreateDZFit taking exactly that one argument type.
                _9441 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateDZFit", new System.Type[] { typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.FitTypes) });
                // YonXFitTask.FitTypes is a different nested type from DonZFitTask.FitTypes
                // despite the shared simple name. Swapping the two arrays would describe a
                // parameter list that neither method declares.
                _9452 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateXYFit", new System.Type[] { typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.FitTypes) });
            }
            /// <summary>
            /// Mixes the YonXFit and DonZFit property lookups with plot and prediction methods, all
            /// on the method-comparison QuantitativeAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_77() {
                _9472 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "YonXFit");
                _9480 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateResidualPlot", (System.Type[])null);
                _9487 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreateLinearityPlot", (System.Type[])null);
                _9496 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "CreatePredictY", (System.Type[])null);
                _9518 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "DonZFit");
            }
            /// <summary>
            /// The first three lookups target properties of the nested DonZFitTask type rather than
            /// the analysis, and the last two return to QuantitativeAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_78() {
                _9529 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask), "BiasEstimator");
                _9540 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask), "MeanFunction");
                _9551 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask), "SDFunction");
                _9559 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "TestEquality", (System.Type[])null);
                _9566 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "TestEquivalence", (System.Type[])null);
            }
            /// <summary>
            /// Covers two LoA estimators on the analysis, then three methods on
            /// MethodComparisonAnalysisController.
            /// </summary>
            private static void InitialiseStatics_0_79() {
                _9583 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "EstimateLoA", (System.Type[])null);
                // EstimateLoA2 is a separately named method from EstimateLoA. It is looked up with
                // one parameter of type DonZFitTask.LoAEstimators, while EstimateLoA passes no
                // parameter types.
                _9590 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "EstimateLoA2", new System.Type[] { typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.LoAEstimators) });
                // The declaring type changes from the task class to
                // MethodComparisonAnalysisController.
                _9603 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "AdjustMeasuringInterval", (System.Type[])null);
                // The parameter type must be the MethodComparison QuantitativeAnalysis; naming the
                // MSA type of the same simple name would describe a different signature.
                _9610 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "AddPartition", new System.Type[] { typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis) });
                _9617 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "RestrictFit", (System.Type[])null);
            }
            /// <summary>
            /// Looks up Descriptives and PredictY with their Remove methods, plus RemoveFitTask,
            /// which has no matching Fit property lookup on this type in this code.
            /// </summary>
            private static void InitialiseStatics_0_80() {
                _9633 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "Descriptives");
                _9641 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "RemoveDescriptivesTask", (System.Type[])null);
                _9651 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "RemoveFitTask", (System.Type[])null);
                _9661 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "PredictY");
                _9669 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "RemovePredictYTask", (System.Type[])null);
            }
            /// <summary>
            /// Resets the method-comparison quantitative analysis, then begins on
            /// MethodComparison.Tasks.QualitativeAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_81() {
                _9678 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "ResetDefaultTasks", (System.Type[])null);
                // This QualitativeAnalysis is in MethodComparison.Tasks. A type with the same
                // simple name in DiagnosticPerformance.Tasks is looked up separately.
                _9692 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "CreateAgreementPlot", (System.Type[])null);
                _9701 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "CreateContingencyTable", (System.Type[])null);
                _9708 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "CreateNPAPPA", (System.Type[])null);
                // The single parameter is the nested type AgreementTask.Estimators, which sits in
                // the Qualitative namespace under MethodComparison.Tasks.
                _9721 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "CreateParameterEstimate", new System.Type[] { typeof(IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.Estimators) });
            }
            /// <summary>
            /// Walks three levels of types: Agreement on QualitativeAnalysis, ParameterEstimate on
            /// AgreementTask, then Estimator on AgreementTask.ParameterEstimateTask.
            /// </summary>
            private static void InitialiseStatics_0_82() {
                _9743 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "Agreement");
                _9745 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask), "ParameterEstimate");
                // ParameterEstimateTask is nested inside AgreementTask, so the typeof must use the
                // full nested path.
                _9756 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.ParameterEstimateTask), "Estimator");
                _9764 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "TestHypothesis", (System.Type[])null);
                _9780 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "Frequencies");
            }
            /// <summary>
            /// Ends the qualitative method-comparison lookups and moves to the measurement system
            /// analysis types.
            /// </summary>
            private static void InitialiseStatics_0_83() {
                _9788 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "RemoveFrequenciesTask", (System.Type[])null);
                _9801 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "RemoveAgreementTask", (System.Type[])null);
                _9810 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QualitativeAnalysis), "ResetDefaultTasks", (System.Type[])null);
                _9834 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "CreateVariabilityPlot", (System.Type[])null);
                // HasBy is looked up on MeasurementSystemAnalysisController, not on a task type,
                // and it is the only controller lookup in this method.
                _9841 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "HasBy");
            }
            /// <summary>
            /// CreateScatterPlot and CreateDifferencePlot repeat names already looked up on the
            /// method-comparison QuantitativeAnalysis. Here they resolve against
            /// MSA.Tasks.QuantitativeAnalysis and fill different fields.
            /// </summary>
            private static void InitialiseStatics_0_84() {
                _9846 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "CreateScatterPlot", (System.Type[])null);
                _9853 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "CreateDifferencePlot", (System.Type[])null);
                _9864 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "EstimateVarianceComponents", (System.Type[])null);
                _9873 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "IdentifyOutliers", (System.Type[])null);
                _9880 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "TestVariance", (System.Type[])null);
            }
            /// <summary>
            /// All five lookups are parameterless-style method lookups on
            /// MSA.Tasks.QuantitativeAnalysis, each passing a null Type[].
            /// </summary>
            private static void InitialiseStatics_0_85() {
                _9887 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "PlotPrecisionProfile", (System.Type[])null);
                _9898 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "EstimateBias", (System.Type[])null);
                _9907 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "TestBiasEquality", (System.Type[])null);
                _9914 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "TestBiasEquivalence", (System.Type[])null);
                _9923 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "EstimateLinearity", (System.Type[])null);
            }
            /// <summary>
            /// Pairs CreateFit with the Fit property, then switches to the MSA controller for one
            /// lookup before returning to the task type.
            /// </summary>
            private static void InitialiseStatics_0_86() {
                _9932 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "CreateFit", (System.Type[])null);
                _9942 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Fit");
                // The same member name was looked up on MethodComparisonAnalysisController. This
                // one binds to MeasurementSystemAnalysisController and is stored in its own field.
                _9950 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "AdjustMeasuringInterval", (System.Type[])null);
                _9961 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "EstimateLoD", (System.Type[])null);
                _9977 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Descriptives");
            }
            /// <summary>
            /// Property and Remove-method pairs for Precision and PrecisionProfile, with the
            /// Descriptives removal first.
            /// </summary>
            private static void InitialiseStatics_0_87() {
                _9985 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "RemoveDescriptivesTask", (System.Type[])null);
                _9995 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Precision");
                _10003 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "RemovePrecisionTask", (System.Type[])null);
                _10013 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "PrecisionProfile");
                _10021 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "RemovePrecisionProfileTask", (System.Type[])null);
            }
            /// <summary>
            /// Trueness and DetectionCapability are paired with their Remove methods. RemoveFitTask
            /// has its matching Fit property looked up in InitialiseStatics_0_86.
            /// </summary>
            private static void InitialiseStatics_0_88() {
                _10031 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Trueness");
                _10039 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "RemoveTruenessTask", (System.Type[])null);
                _10046 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "RemoveFitTask", (System.Type[])null);
                _10056 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "DetectionCapability");
                _10064 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "RemoveDetectionCapabilityTask", (System.Type[])null);
            }
            /// <summary>
            /// Resets MSA.Tasks.QuantitativeAnalysis, then starts the reference interval lookups.
            /// </summary>
            private static void InitialiseStatics_0_89() {
                _10073 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "ResetDefaultTasks", (System.Type[])null);
                _10097 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "CreateHistogram", (System.Type[])null);
                _10104 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "CreateUnivariatePlot", (System.Type[])null);
                _10113 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "CreateMomentsTable", (System.Type[])null);
                _10120 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "CreateMedianQuartilesTable", (System.Type[])null);
            }
            /// <summary>
            /// Holds two of the lookups in this code that pass an explicit parameter-type array.
            /// </summary>
            private static void InitialiseStatics_0_90() {
                // The parameter type is nested in the closed generic
                // TransformTask<ReferenceIntervalAnalysis>. A different type argument would yield
                // a different Type, so the array must name exactly this closed form.
                _10133 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "CreateTransform", new System.Type[] { typeof(IxmeRa.Analyses.Common.TransformTask<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis>.Transforms) });
                _10158 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "TestNormality", (System.Type[])null);
                // SelectXs is looked up on ReferenceIntervalAnalysisController, unlike the
                // surrounding task-class lookups.
                _10165 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.ReferenceIntervalAnalysisController), "SelectXs", (System.Type[])null);
                _10176 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "CreateDefaultIntervalEstimate", (System.Type[])null);
                // CreateIntervalEstimate takes one ReferenceIntervalTask.Estimators argument,
                // while CreateDefaultIntervalEstimate is looked up with no parameter types.
                _10183 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "CreateIntervalEstimate", new System.Type[] { typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators) });
            }
            /// <summary>
            /// Starts the property and Remove-method pairs for ReferenceIntervalAnalysis after the
            /// transference test.
            /// </summary>
            private static void InitialiseStatics_0_91() {
                _10200 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "TestTransference", (System.Type[])null);
                _10216 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "Descriptives");
                _10224 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "RemoveDescriptivesTask", (System.Type[])null);
                _10234 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "Transform");
                // The removal method here is RemoveTransform, without the Task suffix used by the
                // other removal names on this type.
                _10242 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "RemoveTransform", (System.Type[])null);
            }
            /// <summary>
            /// Pairs Normality and ReferenceInterval with their Remove methods and ends with the
            /// Transference property, whose removal is looked up in the next method.
            /// </summary>
            private static void InitialiseStatics_0_92() {
                _10252 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "Normality");
                _10260 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "RemoveNormalityTask", (System.Type[])null);
                _10270 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "ReferenceInterval");
                _10278 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "RemoveReferenceIntervalTask", (System.Type[])null);
                _10288 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "Transference");
            }
            /// <summary>
            /// Closes out ReferenceIntervalAnalysis, then begins DiagnosticPerformance with
            /// controller and RocAnalysis lookups.
            /// </summary>
            private static void InitialiseStatics_0_93() {
                _10296 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "RemoveTransferenceTask", (System.Type[])null);
                _10305 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalAnalysis), "ResetDefaultTasks", (System.Type[])null);
                // ModelType is looked up on DiagnosticPerformanceAnalysisController, not on a task
                // type.
                _10332 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "ModelType");
                // This is the only GetField call in this code. It reads member Y of the nested
                // ModelTypes type of the same controller.
                _10337 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController.ModelTypes), "Y");
                _10342 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "CreateFrequencyDistributionPlots", (System.Type[])null);
            }
            /// <summary>
            /// All five are methods on RocAnalysis looked up with a null Type[].
            /// </summary>
            private static void InitialiseStatics_0_94() {
                _10351 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "CreateSensitivitySpecificityTable", (System.Type[])null);
                _10358 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "CreateLikelihoodRatioTable", (System.Type[])null);
                _10365 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "CreatePredictiveValueTable", (System.Type[])null);
                _10376 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "CreateROCPlot", (System.Type[])null);
                _10385 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "CreateAUCParameterEstimate", (System.Type[])null);
            }
            /// <summary>
            /// Five AUC test and comparison methods on RocAnalysis, none with a named parameter
            /// list.
            /// </summary>
            private static void InitialiseStatics_0_95() {
                _10395 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "CompareAUCs", (System.Type[])null);
                _10404 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "TestAUC", (System.Type[])null);
                _10413 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "TestAUCEquality", (System.Type[])null);
                _10420 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "TestAUCEquivalence", (System.Type[])null);
                _10427 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "TestAUCNonInferiority", (System.Type[])null);
            }
            /// <summary>
            /// Decision plot, three prediction methods and FindOptimalThreshold, all on
            /// RocAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_96() {
                _10438 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "CreateDecisionPlot", (System.Type[])null);
                _10449 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "PredictFromFPF", (System.Type[])null);
                _10456 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "PredictFromSensitivity", (System.Type[])null);
                _10463 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "PredictFromThreshold", (System.Type[])null);
                _10470 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "FindOptimalThreshold", (System.Type[])null);
            }
            /// <summary>
            /// Pairs Descriptives and AUC with their Remove methods, then looks up Comparison on a
            /// different type.
            /// </summary>
            private static void InitialiseStatics_0_97() {
                _10486 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "Descriptives");
                _10494 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "RemoveDescriptivesTask", (System.Type[])null);
                _10504 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "AUC");
                _10512 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "RemoveAUCTask", (System.Type[])null);
                // AUCTask lives in DiagnosticPerformance.ROC, not in DiagnosticPerformance.Tasks,
                // so the namespace differs from the other diagnostic lookups.
                _10522 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask), "Comparison");
            }
            /// <summary>
            /// RemoveComparisonTask is looked up on RocAnalysis even though the Comparison property
            /// belongs to AUCTask.
            /// </summary>
            private static void InitialiseStatics_0_98() {
                _10530 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "RemoveComparisonTask", (System.Type[])null);
                _10540 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "Decision");
                _10548 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "RemoveDecisionTask", (System.Type[])null);
                _10557 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.RocAnalysis), "ResetDefaultTasks", (System.Type[])null);
                // This QualitativeAnalysis is the one in DiagnosticPerformance.Tasks, distinct
                // from the MethodComparison type of the same simple name.
                _10571 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis), "CreateMosaicPlot", (System.Type[])null);
            }
        }
    }
}

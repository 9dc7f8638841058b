/*
 * Looks up properties, fields and methods of the diagnostic-performance controller, the ROC and
 * qualitative task types and a few core statistics types by name, and stores each result in a
 * static field for the UI builder to use later through reflection. Each numbered leaf method
 * assigns up to five of these fields with ST.Reflection calls that take a type and a member-name
 * string. No lookup here reads another field, so the leaves do not depend on one another.
 * InitialiseStatics is the single entry point and reaches the leaves through two layers of
 * grouping methods, in ascending numeric order. Code that reads a field relies on that entry point
 * having run, since this file assigns the fields nowhere else.
 */
using System;
using System.Reflection;
using A = IxmeRa.Analyses.DiagnosticPerformance;
using T = IxmeRa.Analyses.DiagnosticPerformance.Tasks;
using Q = IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative;
using QA = IxmeRa.Analyses.DiagnosticPerformance.Qualitative;
using RA = IxmeRa.Analyses.DiagnosticPerformance.ROC;
using AC = IxmeRa.Analyses.Common;
using Core = IxmeRa.Core;
using CoreS = IxmeRa.Core.Statistics;
using CoreSI = IxmeRa.Core.Statistics.Inference;
using ST = IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation {
  public partial class Initialisation : Addin.IInitialisation {

    ///<summary>Builds the UI for an instance of a <see cref="IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController"/></summary>
    
    private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder {
      /// <summary>
      /// Covers the Operator and Value of a qualitative cut-off criteria, the controller's Y2, the
      /// analysis's allowed Y2 scale and the qualitative Y2 cut-off criteria. Member names are
      /// string literals, so the compiler does not catch a member being renamed in its declaring
      /// type. Such a lookup then fails at run time in whatever way ST.Reflection reports a name it
      /// cannot find.
      /// </summary>
      private static void InitialiseStatics_0_4() {
        _101081 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis.CutOffCriteria), "Operator");
        _101088 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis.CutOffCriteria), "Value");
        _101097 = ST.Reflection.GetProperty(typeof(A.DiagnosticPerformanceAnalysisController), "Y2");
        _101102 = ST.Reflection.GetProperty(typeof(A.DiagnosticPerformanceAnalysisController.Analysis), "AllowedY2MeasurementScale");
        _101111 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis), "Y2CutOffCriteria");
      }
      
      /// <summary>
      /// Mixes qualitative Y2 group members with the controller's X and Frequency, so one leaf can
      /// span several declaring types.
      /// </summary>
      private static void InitialiseStatics_0_5() {
        _101133 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis), "Y2PositiveGroup");
        _101138 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis), "AvailableY2Groups");
        _101181 = ST.Reflection.GetProperty(typeof(A.DiagnosticPerformanceAnalysisController), "X");
        _101194 = ST.Reflection.GetProperty(typeof(A.DiagnosticPerformanceAnalysisController), "Frequency");
        // Absolute is fetched with GetField, not GetProperty, so the lookup only matches while it
        // stays a field on Core.AllowedMeasurementScales.
        _101202 = ST.Reflection.GetField(typeof(Core.AllowedMeasurementScales), "Absolute");
      }
      
      /// <summary>
      /// Starts the ROC descriptives chain: the RocAnalysis.Descriptives property yields a
      /// DescriptivesTask, and the next four lookups are toggles declared on that task type.
      /// </summary>
      private static void InitialiseStatics_0_6() {
        _101209 = ST.Reflection.GetProperty(typeof(T.RocAnalysis), "Descriptives");
        _101218 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask), "ShowCounts");
        _101227 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask), "ShowSensitivitySpecificity");
        _101236 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask), "ShowLikelihoodRatio");
        _101245 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask), "ShowPredictiveValue");
      }
      
      /// <summary>
      /// Each handle is bound to the declaring type passed in typeof, so the ROC PriorProbability
      /// here is distinct from the qualitative analysis's PriorProbability fetched later.
      /// </summary>
      private static void InitialiseStatics_0_7() {
        _101254 = ST.Reflection.GetProperty(typeof(T.RocAnalysis), "PriorProbability");
        _101263 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask), "ShowOddsRatio");
        _101270 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask), "ShowYoudenJ");
        _101287 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask), "FrequencyDistribution");
        // Histogram is looked up on the nested FrequencyDistributionTask type, one level below the
        // descriptives task, matching the path from the descriptives' FrequencyDistribution
        // property.
        _101296 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask.FrequencyDistributionTask), "Histogram");
      }
      
      /// <summary>
      /// Finishes the histogram options, then begins the decision chain from RocAnalysis.Decision
      /// down to the decision task's OptimalThreshold and Prediction.
      /// </summary>
      private static void InitialiseStatics_0_8() {
        _101303 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "Type");
        _101310 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "LabelFrequencies");
        _101325 = ST.Reflection.GetProperty(typeof(T.RocAnalysis), "Decision");
        _101339 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "OptimalThreshold");
        _101350 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "Prediction");
      }
      
      /// <summary>
      /// Fetches the histogram's decision-threshold toggle and the bin settings of the frequency
      /// distribution.
      /// </summary>
      private static void InitialiseStatics_0_9() {
        _101358 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "ShowDecisionThreshold");
        _101369 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask.FrequencyDistributionTask), "Classes");
        // On BinSpec, Start, Width and Count are fetched as fields while End is fetched as a
        // property. Changing any of them between field and property means switching the
        // ST.Reflection call used for it.
        _101378 = ST.Reflection.GetField(typeof(CoreS.Frequencies.BinSpec), "Start");
        _101385 = ST.Reflection.GetProperty(typeof(CoreS.Frequencies.BinSpec), "End");
        _101394 = ST.Reflection.GetField(typeof(CoreS.Frequencies.BinSpec), "Width");
      }
      
      private static void InitialiseStatics_0_10() {
        _101401 = ST.Reflection.GetField(typeof(CoreS.Frequencies.BinSpec), "Count");
        // The cast gives the null argument the type Type[], which picks the overload with a Type[]
        // parameter and keeps a bare null from being ambiguous. What a null array means to the
        // lookup is decided inside ST.Reflection.
        _101419 = ST.Reflection.GetMethod(typeof(RA.DescriptivesTask.FrequencyDistributionTask), "DetermineBestBins", (Type[])null);
        // Quantity on Core.Variable and HasValidScaleSuggestions on Core.Quantity form a two-step
        // path from a variable to its scale suggestions, fetched here next to the bin methods.
        _101429 = ST.Reflection.GetProperty(typeof(Core.Variable), "Quantity");
        _101431 = ST.Reflection.GetProperty(typeof(Core.Quantity), "HasValidScaleSuggestions");
        _101436 = ST.Reflection.GetMethod(typeof(RA.DescriptivesTask.FrequencyDistributionTask), "UseScaleForBins", (Type[])null);
      }
      
      /// <summary>
      /// Walks from the ROC descriptives to its univariate plot and that plot's dot plot, then
      /// begins the AUC chain.
      /// </summary>
      private static void InitialiseStatics_0_11() {
        _101448 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask), "UnivariatePlot");
        _101450 = ST.Reflection.GetProperty(typeof(RA.DescriptivesTask.UnivariatePlotTask), "DotPlot");
        // Layout and LabelObservations are looked up on the nested DotPlotSubTask of the generic
        // UnivariatePlotTask closed over RA.DescriptivesTask, so the handles belong to that
        // constructed type.
        _101459 = ST.Reflection.GetProperty(typeof(AC.UnivariatePlotTask<RA.DescriptivesTask>.DotPlotSubTask), "Layout");
        _101466 = ST.Reflection.GetProperty(typeof(AC.UnivariatePlotTask<RA.DescriptivesTask>.DotPlotSubTask), "LabelObservations");
        _101473 = ST.Reflection.GetProperty(typeof(T.RocAnalysis), "AUC");
      }
      
      /// <summary>
      /// Fetches the AUC task's ROC plot settings and its ParameterEstimate property, which leads
      /// to the nested estimate task used by the next leaf.
      /// </summary>
      private static void InitialiseStatics_0_12() {
        _101480 = ST.Reflection.GetProperty(typeof(RA.AUCTask), "ROCPlot");
        _101487 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ROCPlotTask), "Type");
        _101496 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ROCPlotTask), "Axes");
        _101505 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ROCPlotTask), "ShowNoDiscrimination");
        _101514 = ST.Reflection.GetProperty(typeof(RA.AUCTask), "ParameterEstimate");
      }
      
      private static void InitialiseStatics_0_13() {
        _101521 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ParameterEstimateTask), "Estimator");
        _101532 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ParameterEstimateTask), "ConfidenceLevel");
        // IsSpecified is read from the CoreSI.ConfidenceLevel type, not from a task, so it applies
        // to whatever confidence-level value a task's ConfidenceLevel property holds.
        _101539 = ST.Reflection.GetProperty(typeof(CoreSI.ConfidenceLevel), "IsSpecified");
        _101544 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ParameterEstimateTask), "ConfidenceBounds");
        _101549 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ParameterEstimateTask), "ConfidenceBoundsList");
      }
      
      /// <summary>
      /// Ends the AUC parameter estimate with ComputationMethod, then fetches the AUC
      /// hypothesis-test members.
      /// </summary>
      private static void InitialiseStatics_0_14() {
        _101558 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ParameterEstimateTask), "ComputationMethod");
        _101567 = ST.Reflection.GetProperty(typeof(RA.AUCTask), "HypothesisTest");
        _101576 = ST.Reflection.GetProperty(typeof(RA.AUCTask.HypothesisTestTask), "TestId");
        _101583 = ST.Reflection.GetProperty(typeof(RA.AUCTask.HypothesisTestTask), "Hypotheses");
        _101588 = ST.Reflection.GetProperty(typeof(RA.AUCTask.HypothesisTestTask), "HypothesesList");
      }
      
      /// <summary>
      /// Finishes the AUC hypothesis test and opens the AUC comparison, with its contrast and
      /// control group.
      /// </summary>
      private static void InitialiseStatics_0_15() {
        _101597 = ST.Reflection.GetProperty(typeof(RA.AUCTask.HypothesisTestTask), "HypothesizedValue");
        _101604 = ST.Reflection.GetProperty(typeof(RA.AUCTask.HypothesisTestTask), "SignificanceLevel");
        _101611 = ST.Reflection.GetProperty(typeof(RA.AUCTask), "Comparison");
        _101618 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask), "Contrast");
        _101633 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask), "ControlGroup");
      }
      
      /// <summary>
      /// ParameterEstimateTask here is the type nested in ComparisonTask, not the one in AUCTask.
      /// The same member names are resolved once against each nested type, giving separate handles.
      /// </summary>
      private static void InitialiseStatics_0_16() {
        _101638 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask), "ControlGroupsList");
        _101645 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask), "ParameterEstimate");
        _101656 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.ParameterEstimateTask), "ConfidenceLevel");
        _101666 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.ParameterEstimateTask), "ConfidenceBounds");
        _101671 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.ParameterEstimateTask), "ConfidenceBoundsList");
      }
      
      /// <summary>
      /// Continues the comparison branch with its estimator and hypothesis-test members, which are
      /// again resolved on the comparison's own nested types.
      /// </summary>
      private static void InitialiseStatics_0_17() {
        _101680 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.ParameterEstimateTask), "Estimator");
        _101689 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask), "HypothesisTest");
        _101698 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.HypothesisTestTask), "TestId");
        _101705 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.HypothesisTestTask), "Hypotheses");
        _101710 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.HypothesisTestTask), "HypothesesList");
      }
      
      /// <summary>
      /// Adds the comparison test's index, epsilon and significance level, the AUC
      /// covariance-matrix toggle and the decision plot property.
      /// </summary>
      private static void InitialiseStatics_0_18() {
        _101722 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.HypothesisTestTask), "HypothesesIndex");
        _101730 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.HypothesisTestTask), "EpsilonValue");
        _101745 = ST.Reflection.GetProperty(typeof(RA.AUCTask.ComparisonTask.HypothesisTestTask), "SignificanceLevel");
        _101762 = ST.Reflection.GetProperty(typeof(RA.AUCTask), "ShowCovarianceMatrix");
        _101771 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "DecisionPlot");
      }
      
      /// <summary>
      /// Covers the decision plot options, the At and Value of the prediction task and the criteria
      /// of the optimal-threshold task.
      /// </summary>
      private static void InitialiseStatics_0_19() {
        _101778 = ST.Reflection.GetProperty(typeof(RA.DecisionTask.DecisionPlotTask), "Type");
        _101795 = ST.Reflection.GetProperty(typeof(RA.DecisionTask.DecisionPlotTask), "ShowCombinedIndex");
        _101816 = ST.Reflection.GetProperty(typeof(RA.DecisionTask.PredictTask), "At");
        _101831 = ST.Reflection.GetProperty(typeof(RA.DecisionTask.PredictTask), "Value");
        _101860 = ST.Reflection.GetProperty(typeof(RA.DecisionTask.OptimalDecisionThresholdTask), "Criteria");
      }
      
      /// <summary>
      /// Flags for whether costs or prevalence are required, followed by the four outcome costs.
      /// CostFN, the fourth, is fetched in the next leaf.
      /// </summary>
      private static void InitialiseStatics_0_20() {
        _101872 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "AreCostsRequired");
        _101877 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "IsPrevalenceRequired");
        _101896 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "CostTP");
        _101903 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "CostFP");
        _101912 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "CostTN");
      }
      
      /// <summary>
      /// After CostFN, moves to the qualitative analysis: its Descriptives property, then toggles
      /// and confidence settings on QA.DescriptivesTask.
      /// </summary>
      private static void InitialiseStatics_0_21() {
        _101919 = ST.Reflection.GetProperty(typeof(RA.DecisionTask), "CostFN");
        _101926 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis), "Descriptives");
        _101935 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ShowContingencyTable");
        _101944 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ShowSensitivitySpecificity");
        _101953 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ConfidenceLevel");
      }
      
      /// <summary>
      /// Each statistic on the qualitative descriptives task has its own confidence-level and
      /// computation-method property, and each is fetched separately.
      /// </summary>
      private static void InitialiseStatics_0_22() {
        _101963 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ComputationMethod");
        _101972 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ShowLikelihoodRatio");
        _101981 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ConfidenceLevelLikelihoodRatio");
        _101991 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ComputationMethodLikelihoodRatio");
        _102000 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ShowPredictiveValue");
      }
      
      /// <summary>
      /// MorePriorProbabilities is a method on the qualitative analysis, fetched with the same null
      /// Type[] cast as the other method lookups.
      /// </summary>
      private static void InitialiseStatics_0_23() {
        _102012 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis), "HasMultiplePriorProbabilities");
        _102019 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis), "PriorProbability");
        _102026 = ST.Reflection.GetMethod(typeof(T.QualitativeAnalysis), "MorePriorProbabilities", (Type[])null);
        _102033 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis), "PriorProbabilities");
        _102044 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ConfidenceLevelPredictiveValue");
      }
      
      /// <summary>
      /// Fetches the remaining odds-ratio and Youden J settings of the qualitative descriptives
      /// task.
      /// </summary>
      private static void InitialiseStatics_0_24() {
        _102054 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ComputationMethodPredictiveValue");
        _102063 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ShowOddsRatio");
        _102072 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ConfidenceLevelOddsRatio");
        _102082 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ComputationMethodOddsRatio");
        _102091 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "ShowYoudenJ");
      }
      
      /// <summary>
      /// Takes the mosaic plot, then begins the qualitative comparisons branch through
      /// Q.ComparisonsTask and its nested estimate and test tasks.
      /// </summary>
      private static void InitialiseStatics_0_25() {
        _102100 = ST.Reflection.GetProperty(typeof(QA.DescriptivesTask), "MosaicPlot");
        _102107 = ST.Reflection.GetProperty(typeof(T.QualitativeAnalysis), "Comparisons");
        _102114 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask), "ParameterEstimate");
        _102121 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.ParameterEstimateTask), "Estimator");
        _102139 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask), "HypothesisTest");
      }
      
      /// <summary>
      /// The qualitative comparison test exposes HypothesesIndex next to TestId, as the ROC
      /// comparison test does.
      /// </summary>
      private static void InitialiseStatics_0_26() {
        _102150 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.HypothesisTestTask), "TestId");
        _102161 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.HypothesisTestTask), "HypothesesIndex");
        _102169 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.ParameterEstimateTask), "Comparison");
        _102174 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.ParameterEstimateTask), "ComparisonList");
        _102210 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.ParameterEstimateTask), "ComputationMethod");
      }
      
      private static void InitialiseStatics_0_27() {
        _102224 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.ParameterEstimateTask), "ConfidenceLevel");
        _102234 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.ParameterEstimateTask), "ConfidenceBounds");
        _102239 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.ParameterEstimateTask), "ConfidenceBoundsList");
        _102272 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.HypothesisTestTask), "Hypotheses");
        _102277 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.HypothesisTestTask), "HypothesesList");
      }
      
      /// <summary>
      /// The last leaf makes only three lookups, two epsilon values and the significance level of
      /// the qualitative comparison test.
      /// </summary>
      private static void InitialiseStatics_0_28() {
        _102294 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.HypothesisTestTask), "EpsilonValueSensitivity");
        _102301 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.HypothesisTestTask), "EpsilonValueSpecificity");
        _102320 = ST.Reflection.GetProperty(typeof(Q.ComparisonsTask.HypothesisTestTask), "SignificanceLevel");
      }
      
      /// <summary>
      /// The first grouping layer runs five leaves in ascending order.
      /// </summary>
      private static void InitialiseStatics_1_0() {
        InitialiseStatics_0_0();
        InitialiseStatics_0_1();
        InitialiseStatics_0_2();
        InitialiseStatics_0_3();
        InitialiseStatics_0_4();
      }
      
      private static void InitialiseStatics_1_1() {
        InitialiseStatics_0_5();
        InitialiseStatics_0_6();
        InitialiseStatics_0_7();
        InitialiseStatics_0_8();
        InitialiseStatics_0_9();
      }
      
      private static void InitialiseStatics_1_2() {
        InitialiseStatics_0_10();
        InitialiseStatics_0_11();
        InitialiseStatics_0_12();
        InitialiseStatics_0_13();
        InitialiseStatics_0_14();
      }
      
      private static void InitialiseStatics_1_3() {
        InitialiseStatics_0_15();
        InitialiseStatics_0_16();
        InitialiseStatics_0_17();
        InitialiseStatics_0_18();
        InitialiseStatics_0_19();
      }
      
      private static void InitialiseStatics_1_4() {
        InitialiseStatics_0_20();
        InitialiseStatics_0_21();
        InitialiseStatics_0_22();
        InitialiseStatics_0_23();
        InitialiseStatics_0_24();
      }
      
      /// <summary>
      /// Groups the four final leaves, where the other first-layer groups run five.
      /// </summary>
      private static void InitialiseStatics_1_5() {
        InitialiseStatics_0_25();
        InitialiseStatics_0_26();
        InitialiseStatics_0_27();
        InitialiseStatics_0_28();
      }
      
      /// <summary>
      /// The second layer calls first-layer groups in ascending order, five here.
      /// </summary>
      private static void InitialiseStatics_2_0() {
        InitialiseStatics_1_0();
        InitialiseStatics_1_1();
        InitialiseStatics_1_2();
        InitialiseStatics_1_3();
        InitialiseStatics_1_4();
      }
      
      /// <summary>
      /// Wraps only the final first-layer group, so the two-method shape of the entry point stays
      /// uniform.
      /// </summary>
      private static void InitialiseStatics_2_1() {
        InitialiseStatics_1_5();
      }
      
      /// <summary>
      /// Entry point for every lookup here: it runs the two second-layer groups in order and so
      /// reaches each leaf exactly once.
      /// </summary>
      private static void InitialiseStatics() {
        InitialiseStatics_2_0();
        InitialiseStatics_2_1();
      }
    }
  }
}

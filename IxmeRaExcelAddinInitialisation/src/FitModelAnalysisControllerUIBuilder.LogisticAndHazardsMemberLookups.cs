/*
 * Looks up property and method metadata, by name, on the logistic and proportional-hazards
 * fit-model task types through IxmeRa.Stdlib.Reflection, and stores each result in a static field
 * of FitModelAnalysisControllerUIBuilder. The lookups sit in small leaf methods of up to five
 * assignments each. A three-level call tree links them: InitialiseStatics calls three second-level
 * groups, each of these calls up to five first-level groups, and each of those calls up to five
 * leaves. Following the tree, InitialiseStatics reaches InitialiseStatics_0_0 through
 * InitialiseStatics_0_54 once each, in ascending order, so the numbered fields are assigned in
 * ascending order too. None of the assignments reads another of these fields, so the order decides
 * only when each field is set.
 */
#region

using IxmeRa.Analyses.FitModel;
using IxmeRa.Analyses.FitModel.Tasks;
using IxmeRa.Analyses.FitModel.Tasks.Logistic;
using IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using System;

#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Fills the lookups for the logistic FitEstimatesTask. The first three target its
            /// nested HypothesisTestTask; the last two target FitEstimatesTask itself.
            /// InitialiseStatics_1_8 calls this leaf first among its five.
            /// </summary>
            private static void InitialiseStatics_0_40()
            {
                // The member names are string literals, so the compiler does not catch a renamed
                // property on the target type. The literal here must be changed together with the
                // property it names.
                Initialisation.FitModelAnalysisControllerUIBuilder._53220 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.FitEstimatesTask.HypothesisTestTask), "Hypotheses");
                Initialisation.FitModelAnalysisControllerUIBuilder._53225 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.FitEstimatesTask.HypothesisTestTask), "HypothesesList");
                Initialisation.FitModelAnalysisControllerUIBuilder._53234 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.FitEstimatesTask.HypothesisTestTask), "SignificanceLevel");
                // The same two property names are looked up again on the proportional-hazards
                // FitEstimatesTask in InitialiseStatics_0_50. Each target type gets its own field
                // (_53243 here, _53677 there), so changing one lookup leaves the other untouched.
                Initialisation.FitModelAnalysisControllerUIBuilder._53243 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.FitEstimatesTask), "ExpandedParameterEstimates");
                Initialisation.FitModelAnalysisControllerUIBuilder._53252 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.FitEstimatesTask), "ShowCovarianceMatrix");
            }
            /// <summary>
            /// Mixes one controller-level lookup with the start of the logistic scatter-plot
            /// lookups. The rest of the ScatterPlotTask properties follow in
            /// InitialiseStatics_0_42.
            /// </summary>
            private static void InitialiseStatics_0_41()
            {
                // Only the typeof argument decides which type is searched. This lookup targets
                // FitModelAnalysisController, not a task type, even though it sits among logistic
                // FitTask lookups.
                Initialisation.FitModelAnalysisControllerUIBuilder._53266 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "IsXCategorical");
                Initialisation.FitModelAnalysisControllerUIBuilder._53271 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask), "ScatterPlot");
                Initialisation.FitModelAnalysisControllerUIBuilder._53284 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.ScatterPlotTask), "MatrixForm");
                Initialisation.FitModelAnalysisControllerUIBuilder._53291 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.ScatterPlotTask), "Type");
                Initialisation.FitModelAnalysisControllerUIBuilder._53300 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.ScatterPlotTask), "ShowIndividualPoints");
            }
            /// <summary>
            /// Finishes the ScatterPlotTask lookups and then begins the inverse-prediction ones:
            /// first the InversePrediction property on LogisticAnalysis, then members of
            /// InversePredictionTask.
            /// </summary>
            private static void InitialiseStatics_0_42()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53307 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.ScatterPlotTask), "ShowAggregatePoints");
                Initialisation.FitModelAnalysisControllerUIBuilder._53316 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.ScatterPlotTask), "LabelObservations");
                Initialisation.FitModelAnalysisControllerUIBuilder._53336 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask.ScatterPlotTask), "ShowFit");
                Initialisation.FitModelAnalysisControllerUIBuilder._53355 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "InversePrediction");
                Initialisation.FitModelAnalysisControllerUIBuilder._53366 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask), "HasMultipleInverseProbabilities");
            }
            /// <summary>
            /// Mixes GetProperty and GetMethod lookups on InversePredictionTask, then starts the
            /// odds-ratio lookups, going from LogisticAnalysis.OddsRatios down to OddsRatiosTask
            /// and its nested IndividualTermsList.
            /// </summary>
            private static void InitialiseStatics_0_43()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53382 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask), "InversePredictionValue");
                // Uses GetMethod rather than GetProperty and passes null as its third argument, as
                // every GetMethod call here does. The result goes into a field of its own, apart
                // from the property lookups.
                Initialisation.FitModelAnalysisControllerUIBuilder._53389 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask), "MoreInverseProbabilities", null);
                Initialisation.FitModelAnalysisControllerUIBuilder._53396 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "OddsRatios");
                Initialisation.FitModelAnalysisControllerUIBuilder._53403 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.OddsRatiosTask), "IndividualTerms");
                // Targets the nested IndividualTermsList type, not OddsRatiosTask, so a Terms
                // property declared elsewhere would not be matched by this call.
                Initialisation.FitModelAnalysisControllerUIBuilder._53410 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.OddsRatiosTask.IndividualTermsList), "Terms");
            }
            /// <summary>
            /// Continues the odds-ratio and inverse-prediction lookups, with one controller-level
            /// property between them. It also adds two of the three InversePredictionTask method
            /// lookups; the third, AddLoD95, follows in InitialiseStatics_0_45.
            /// </summary>
            private static void InitialiseStatics_0_44()
            {
                // Looks up HasInteractionTerms on FitModelAnalysisController rather than on a
                // logistic task type. Here it sits between the odds-ratio lookups.
                Initialisation.FitModelAnalysisControllerUIBuilder._53423 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController), "HasInteractionTerms");
                Initialisation.FitModelAnalysisControllerUIBuilder._53434 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.OddsRatiosTask), "OddsRatioConfidenceLevel");
                Initialisation.FitModelAnalysisControllerUIBuilder._53445 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask), "InverseProbabilities");
                // The method name is matched exactly as written, AddC5C95, and is passed to
                // GetMethod with the same null third argument as AddLD50 and AddLoD95.
                Initialisation.FitModelAnalysisControllerUIBuilder._53460 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask), "AddC5C95", null);
                Initialisation.FitModelAnalysisControllerUIBuilder._53469 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask), "AddLD50", null);
            }
            /// <summary>
            /// Ends the InversePredictionTask lookups and walks the model-effect chain:
            /// LogisticAnalysis.ModelEffect, ModelEffectTask.HypothesisTest, then TestId on the
            /// nested HypothesisTestTask. The rest of that nested type follows in
            /// InitialiseStatics_0_46.
            /// </summary>
            private static void InitialiseStatics_0_45()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53478 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask), "AddLoD95", null);
                Initialisation.FitModelAnalysisControllerUIBuilder._53489 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.InversePredictionTask), "PredictionConfidenceLevel");
                Initialisation.FitModelAnalysisControllerUIBuilder._53496 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "ModelEffect");
                Initialisation.FitModelAnalysisControllerUIBuilder._53503 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelEffectTask), "HypothesisTest");
                Initialisation.FitModelAnalysisControllerUIBuilder._53510 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelEffectTask.HypothesisTestTask), "TestId");
            }
            /// <summary>
            /// Completes the logistic ModelEffectTask.HypothesisTestTask lookups and starts the
            /// parallel term-effect chain. That chain has the same shape, TermEffects, then
            /// HypothesisTest, then the nested test task.
            /// </summary>
            private static void InitialiseStatics_0_46()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53517 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelEffectTask.HypothesisTestTask), "Hypotheses");
                Initialisation.FitModelAnalysisControllerUIBuilder._53522 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelEffectTask.HypothesisTestTask), "HypothesesList");
                Initialisation.FitModelAnalysisControllerUIBuilder._53531 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelEffectTask.HypothesisTestTask), "SignificanceLevel");
                Initialisation.FitModelAnalysisControllerUIBuilder._53538 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "TermEffects");
                Initialisation.FitModelAnalysisControllerUIBuilder._53545 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.TermEffectTask), "HypothesisTest");
            }
            /// <summary>
            /// Finishes the logistic term-effect test lookups with the same four names used for the
            /// model-effect test. It then switches to the proportional-hazards analysis with its
            /// Fit property.
            /// </summary>
            private static void InitialiseStatics_0_47()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53552 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.TermEffectTask.HypothesisTestTask), "TestId");
                Initialisation.FitModelAnalysisControllerUIBuilder._53559 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.TermEffectTask.HypothesisTestTask), "Hypotheses");
                Initialisation.FitModelAnalysisControllerUIBuilder._53564 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.TermEffectTask.HypothesisTestTask), "HypothesesList");
                Initialisation.FitModelAnalysisControllerUIBuilder._53573 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.Logistic.TermEffectTask.HypothesisTestTask), "SignificanceLevel");
                // From here on, every typeof targets ProportionalHazardsAnalysis or a type in the
                // ProportionalHazards namespace. Same-named logistic types such as FitTask are
                // kept apart by their full names.
                Initialisation.FitModelAnalysisControllerUIBuilder._53580 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "Fit");
            }
            /// <summary>
            /// Walks the proportional-hazards fit chain, from FitTask.FitEstimates down to the
            /// display and estimate options of FitTask.FitEstimatesTask.
            /// </summary>
            private static void InitialiseStatics_0_48()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53587 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask), "FitEstimates");
                // FitType is looked up on ProportionalHazardsAnalysis, not on FitTask, although
                // the lookups on either side of it target FitTask.
                Initialisation.FitModelAnalysisControllerUIBuilder._53596 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "FitType");
                Initialisation.FitModelAnalysisControllerUIBuilder._53607 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask), "ShowUnivariateDescriptives");
                Initialisation.FitModelAnalysisControllerUIBuilder._53616 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask), "ShowModelEquation");
                Initialisation.FitModelAnalysisControllerUIBuilder._53625 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask), "ShowParameterEstimates");
            }
            /// <summary>
            /// Covers the proportional-hazards FitEstimatesTask confidence level and its nested
            /// HypothesisTestTask. It matches the names used for the logistic FitEstimatesTask in
            /// InitialiseStatics_0_40.
            /// </summary>
            private static void InitialiseStatics_0_49()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53636 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask), "ParameterConfidenceLevel");
                Initialisation.FitModelAnalysisControllerUIBuilder._53645 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask), "HypothesisTest");
                Initialisation.FitModelAnalysisControllerUIBuilder._53654 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask.HypothesisTestTask), "Hypotheses");
                Initialisation.FitModelAnalysisControllerUIBuilder._53659 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask.HypothesisTestTask), "HypothesesList");
                Initialisation.FitModelAnalysisControllerUIBuilder._53668 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask.HypothesisTestTask), "SignificanceLevel");
            }
            /// <summary>
            /// Ends the FitEstimatesTask lookups and covers the survival-function plot:
            /// FitTask.SurvivalFunctionPlot, then two properties on the plot task type.
            /// </summary>
            private static void InitialiseStatics_0_50()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53677 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask), "ExpandedParameterEstimates");
                Initialisation.FitModelAnalysisControllerUIBuilder._53686 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.FitEstimatesTask), "ShowCovarianceMatrix");
                Initialisation.FitModelAnalysisControllerUIBuilder._53697 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask), "SurvivalFunctionPlot");
                // The typeof names the plot task type exactly as it is declared,
                // SurvivaFunctionPlotTask. The property looked up on FitTask one line above is
                // spelled SurvivalFunctionPlot.
                Initialisation.FitModelAnalysisControllerUIBuilder._53710 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.SurvivaFunctionPlotTask), "Type");
                Initialisation.FitModelAnalysisControllerUIBuilder._53721 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.FitTask.SurvivaFunctionPlotTask), "ShowSurvivalFnTable");
            }
            /// <summary>
            /// Covers the hazard-ratio lookups, which mirror the logistic odds-ratio ones: analysis
            /// property, IndividualTerms, the nested IndividualTermsList.Terms and a confidence
            /// level. It ends with the start of the proportional-hazards model-effect chain.
            /// </summary>
            private static void InitialiseStatics_0_51()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53728 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "HazardRatios");
                Initialisation.FitModelAnalysisControllerUIBuilder._53735 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.HazardRatiosTask), "IndividualTerms");
                Initialisation.FitModelAnalysisControllerUIBuilder._53742 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.HazardRatiosTask.IndividualTermsList), "Terms");
                Initialisation.FitModelAnalysisControllerUIBuilder._53761 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.HazardRatiosTask), "HazardRatioConfidenceLevel");
                Initialisation.FitModelAnalysisControllerUIBuilder._53768 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "ModelEffect");
            }
            /// <summary>
            /// Covers the proportional-hazards ModelEffectTask test lookups, using the same four
            /// property names as its logistic counterpart in InitialiseStatics_0_45 and
            /// InitialiseStatics_0_46.
            /// </summary>
            private static void InitialiseStatics_0_52()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53775 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask), "HypothesisTest");
                Initialisation.FitModelAnalysisControllerUIBuilder._53782 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.HypothesisTestTask), "TestId");
                Initialisation.FitModelAnalysisControllerUIBuilder._53789 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.HypothesisTestTask), "Hypotheses");
                Initialisation.FitModelAnalysisControllerUIBuilder._53794 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.HypothesisTestTask), "HypothesesList");
                Initialisation.FitModelAnalysisControllerUIBuilder._53803 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.HypothesisTestTask), "SignificanceLevel");
            }
            /// <summary>
            /// Starts the proportional-hazards term-effect chain and covers all of the nested
            /// HypothesisTestTask except SignificanceLevel, which is left to the final leaf.
            /// </summary>
            private static void InitialiseStatics_0_53()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53810 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis), "TermEffects");
                Initialisation.FitModelAnalysisControllerUIBuilder._53817 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask), "HypothesisTest");
                Initialisation.FitModelAnalysisControllerUIBuilder._53824 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.HypothesisTestTask), "TestId");
                Initialisation.FitModelAnalysisControllerUIBuilder._53831 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.HypothesisTestTask), "Hypotheses");
                Initialisation.FitModelAnalysisControllerUIBuilder._53836 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.HypothesisTestTask), "HypothesesList");
            }
            /// <summary>
            /// The last leaf holds a single assignment because the lookup sequence ends here.
            /// InitialiseStatics_1_10 still calls it as the fifth of its leaves.
            /// </summary>
            private static void InitialiseStatics_0_54()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder._53845 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.HypothesisTestTask), "SignificanceLevel");
            }
            /// <summary>
            /// Each first-level group InitialiseStatics_1_k calls leaves InitialiseStatics_0_(5k)
            /// through InitialiseStatics_0_(5k+4) in order. For k = 0 that is leaves 0_0 to 0_4.
            /// </summary>
            private static void InitialiseStatics_1_0()
            {
                InitialiseStatics_0_0();
                InitialiseStatics_0_1();
                InitialiseStatics_0_2();
                InitialiseStatics_0_3();
                InitialiseStatics_0_4();
            }
            /// <summary>
            /// Following the same rule with k = 1, this group calls leaves 0_5 to 0_9.
            /// </summary>
            private static void InitialiseStatics_1_1()
            {
                InitialiseStatics_0_5();
                InitialiseStatics_0_6();
                InitialiseStatics_0_7();
                InitialiseStatics_0_8();
                InitialiseStatics_0_9();
            }
            private static void InitialiseStatics_1_2()
            {
                InitialiseStatics_0_10();
                InitialiseStatics_0_11();
                InitialiseStatics_0_12();
                InitialiseStatics_0_13();
                InitialiseStatics_0_14();
            }
            private static void InitialiseStatics_1_3()
            {
                InitialiseStatics_0_15();
                InitialiseStatics_0_16();
                InitialiseStatics_0_17();
                InitialiseStatics_0_18();
                InitialiseStatics_0_19();
            }
            /// <summary>
            /// With k = 4 this group calls leaves 0_20 to 0_24, the last leaves reached through
            /// InitialiseStatics_2_0.
            /// </summary>
            private static void InitialiseStatics_1_4()
            {
                InitialiseStatics_0_20();
                InitialiseStatics_0_21();
                InitialiseStatics_0_22();
                InitialiseStatics_0_23();
                InitialiseStatics_0_24();
            }
            /// <summary>
            /// With k = 5 this group calls leaves 0_25 to 0_29, and it is the first group called by
            /// InitialiseStatics_2_1.
            /// </summary>
            private static void InitialiseStatics_1_5()
            {
                InitialiseStatics_0_25();
                InitialiseStatics_0_26();
                InitialiseStatics_0_27();
                InitialiseStatics_0_28();
                InitialiseStatics_0_29();
            }
            private static void InitialiseStatics_1_6()
            {
                InitialiseStatics_0_30();
                InitialiseStatics_0_31();
                InitialiseStatics_0_32();
                InitialiseStatics_0_33();
                InitialiseStatics_0_34();
            }
            private static void InitialiseStatics_1_7()
            {
                InitialiseStatics_0_35();
                InitialiseStatics_0_36();
                InitialiseStatics_0_37();
                InitialiseStatics_0_38();
                InitialiseStatics_0_39();
            }
            /// <summary>
            /// With k = 8 this group calls leaves 0_40 to 0_44. That covers the logistic
            /// fit-estimates, scatter-plot, inverse-prediction and odds-ratio lookups set above.
            /// </summary>
            private static void InitialiseStatics_1_8()
            {
                InitialiseStatics_0_40();
                InitialiseStatics_0_41();
                InitialiseStatics_0_42();
                InitialiseStatics_0_43();
                InitialiseStatics_0_44();
            }
            /// <summary>
            /// With k = 9 this group calls leaves 0_45 to 0_49. The logistic lookups end and the
            /// proportional-hazards lookups begin partway through InitialiseStatics_0_47.
            /// </summary>
            private static void InitialiseStatics_1_9()
            {
                InitialiseStatics_0_45();
                InitialiseStatics_0_46();
                InitialiseStatics_0_47();
                InitialiseStatics_0_48();
                InitialiseStatics_0_49();
            }
            /// <summary>
            /// With k = 10 this group calls leaves 0_50 to 0_54, the last five leaves, which cover
            /// the remaining proportional-hazards lookups.
            /// </summary>
            private static void InitialiseStatics_1_10()
            {
                InitialiseStatics_0_50();
                InitialiseStatics_0_51();
                InitialiseStatics_0_52();
                InitialiseStatics_0_53();
                InitialiseStatics_0_54();
            }
            /// <summary>
            /// Each second-level group calls up to five consecutive first-level groups. This one
            /// calls InitialiseStatics_1_0 to InitialiseStatics_1_4, which reach leaves 0_0 to
            /// 0_24.
            /// </summary>
            private static void InitialiseStatics_2_0()
            {
                InitialiseStatics_1_0();
                InitialiseStatics_1_1();
                InitialiseStatics_1_2();
                InitialiseStatics_1_3();
                InitialiseStatics_1_4();
            }
            /// <summary>
            /// Calls InitialiseStatics_1_5 to InitialiseStatics_1_9, which reach leaves 0_25 to
            /// 0_49.
            /// </summary>
            private static void InitialiseStatics_2_1()
            {
                InitialiseStatics_1_5();
                InitialiseStatics_1_6();
                InitialiseStatics_1_7();
                InitialiseStatics_1_8();
                InitialiseStatics_1_9();
            }
            /// <summary>
            /// Calls only InitialiseStatics_1_10. There are eleven first-level groups, so after two
            /// groups of five one is left for this group.
            /// </summary>
            private static void InitialiseStatics_2_2()
            {
                InitialiseStatics_1_10();
            }
            /// <summary>
            /// Entry point of the tree. The three calls reach all fifty-five leaves once each, in
            /// ascending order. Calling it again repeats every lookup and overwrites each field
            /// with the new result. A new leaf is run only if a first-level group calls it.
            /// </summary>
            private static void InitialiseStatics()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder.InitialiseStatics_2_0();
                Initialisation.FitModelAnalysisControllerUIBuilder.InitialiseStatics_2_1();
                Initialisation.FitModelAnalysisControllerUIBuilder.InitialiseStatics_2_2();
            }
        }
    }
}

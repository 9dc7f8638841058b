/*
 * Looks up properties, and two methods, on the linear and logistic fit-model task types by type
 * and member name, and stores each result in a static field of the nested
 * FitModelAnalysisControllerUIBuilder class. The work is split across InitialiseStatics_0_12
 * through InitialiseStatics_0_39, each of which makes five lookups and assigns five fields. No
 * method reads a field or uses another method's result, so their relative order does not matter
 * within this file. Member names are plain strings, so each must exactly match a member of the
 * type given with typeof; renaming that member is not caught at compile time.
 */
using IxmeRa.Analyses.FitModel;
using IxmeRa.Analyses.FitModel.Tasks;
using IxmeRa.Analyses.FitModel.Tasks.Linear;
using IxmeRa.Core.Statistics.Inference;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using Logistic = IxmeRa.Analyses.FitModel.Tasks.Logistic;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
	{
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Covers the start of the linear fit settings. It draws on three owner types, so each
            /// field is tied to the type passed with typeof rather than to any shared parent.
            /// </summary>
            private static void InitialiseStatics_0_12()
            {
                _51995 = Reflection.GetProperty(typeof(LinearAnalysis), "SimpleFitType");
                _52006 = Reflection.GetProperty(typeof(FitTask), "ShowUnivariateDescriptives");
                // HasFactors is looked up on FitModelAnalysisController itself rather than on a
                // task type, so this field refers to a controller member.
                _52020 = Reflection.GetProperty(typeof(FitModelAnalysisController), "HasFactors");
                // ShowModelEquation and ShowSummaryOfFit are the first of a run of
                // FitEstimatesTask lookups that continues through the next three methods.
                _52027 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowModelEquation");
                _52036 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowSummaryOfFit");
            }

            /// <summary>
            /// Five more display switches and settings, all on FitTask.FitEstimatesTask.
            /// </summary>
            private static void InitialiseStatics_0_13()
            {
                _52045 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowR2");
                _52052 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowAIC");
                _52059 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowBIC");
                _52068 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowParameterEstimates");
                // ParameterConfidenceLevel is a setting rather than a Show switch, but it is
                // looked up the same way as the booleans around it.
                _52079 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ParameterConfidenceLevel");
            }

            /// <summary>
            /// Moves from FitEstimatesTask into its nested HypothesisTestTask type and then back
            /// out again.
            /// </summary>
            private static void InitialiseStatics_0_14()
            {
                // HypothesisTest is fetched on the outer FitEstimatesTask; the next three lookups
                // name the nested HypothesisTestTask type, whose members are reached through it.
                _52088 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "HypothesisTest");
                _52097 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask.HypothesisTestTask), "Hypotheses");
                // Hypotheses and HypothesesList are two distinct properties, each looked up
                // separately, so each field holds only the member it names. The same pair recurs
                // on every HypothesisTestTask type in this file.
                _52102 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask.HypothesisTestTask), "HypothesesList");
                _52111 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask.HypothesisTestTask), "SignificanceLevel");
                // ShowVIF goes back to the outer FitEstimatesTask type after the nested lookups.
                _52120 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowVIF");
            }

            /// <summary>
            /// Finishes the FitEstimatesTask run and opens the scatter-plot group.
            /// </summary>
            private static void InitialiseStatics_0_15()
            {
                _52127 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowStandardizedEstimate");
                _52136 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ExpandedParameterEstimates");
                _52145 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowCorrelationMatrix");
                _52152 = Reflection.GetProperty(typeof(FitTask.FitEstimatesTask), "ShowCovarianceMatrix");
                // ScatterPlot is a property of FitTask; the following methods look up members of
                // its nested ScatterPlotTask type.
                _52163 = Reflection.GetProperty(typeof(FitTask), "ScatterPlot");
            }

            /// <summary>
            /// Five ScatterPlotTask settings, covering layout, plot type, labels, fit line and mean
            /// confidence level.
            /// </summary>
            private static void InitialiseStatics_0_16()
            {
                _52174 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "MatrixForm");
                // Many types in this file have a member named Type. Each is looked up against its
                // own owner type and stored in its own field, so _52181 here is separate from
                // _52313, _52466 and the others.
                _52181 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "Type");
                _52190 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "LabelObservations");
                _52210 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "ShowFit");
                _52221 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "MeanConfidenceLevel");
            }

            /// <summary>
            /// Mixes one lookup on the statistics ConfidenceLevel type with further ScatterPlotTask
            /// members.
            /// </summary>
            private static void InitialiseStatics_0_17()
            {
                // IsSpecified is looked up on ConfidenceLevel from
                // IxmeRa.Core.Statistics.Inference, not on a task type. It is the only lookup in
                // this file whose owner lies outside the fit-model analysis namespaces.
                _52228 = Reflection.GetProperty(typeof(ConfidenceLevel), "IsSpecified");
                // MeanConfidenceBounds and MeanConfidenceBoundsList follow the same two-property
                // pattern as Hypotheses and HypothesesList.
                _52233 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "MeanConfidenceBounds");
                _52238 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "MeanConfidenceBoundsList");
                _52245 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "MeanComputationMethod");
                _52260 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "IndividualConfidenceLevel");
            }

            /// <summary>
            /// Interleaves LinearAnalysis entry points with one remaining ScatterPlotTask member,
            /// then starts on ModelEffectTask.
            /// </summary>
            private static void InitialiseStatics_0_18()
            {
                _52273 = Reflection.GetProperty(typeof(LinearAnalysis), "InversePrediction");
                _52284 = Reflection.GetProperty(typeof(LinearAnalysis), "PredictY");
                // PredictionStyle still belongs to ScatterPlotTask, although it sits between
                // lookups on LinearAnalysis.
                _52292 = Reflection.GetProperty(typeof(FitTask.ScatterPlotTask), "PredictionStyle");
                _52299 = Reflection.GetProperty(typeof(LinearAnalysis), "ModelEffect");
                // LeveragePlot opens the ModelEffectTask group, whose nested LeveragePlotTask
                // members come next.
                _52306 = Reflection.GetProperty(typeof(ModelEffectTask), "LeveragePlot");
            }

            /// <summary>
            /// ModelEffectTask.LeveragePlotTask settings followed by the model-effect
            /// HypothesisTest entry.
            /// </summary>
            private static void InitialiseStatics_0_19()
            {
                _52313 = Reflection.GetProperty(typeof(ModelEffectTask.LeveragePlotTask), "Type");
                _52324 = Reflection.GetProperty(typeof(ModelEffectTask.LeveragePlotTask), "ShowNullModel");
                _52333 = Reflection.GetProperty(typeof(ModelEffectTask.LeveragePlotTask), "ShowModel");
                _52342 = Reflection.GetProperty(typeof(ModelEffectTask.LeveragePlotTask), "ConfidenceLevel");
                // HypothesisTest on ModelEffectTask is a different member from the one on
                // FitEstimatesTask, so it gets its own field even though the name matches.
                _52351 = Reflection.GetProperty(typeof(ModelEffectTask), "HypothesisTest");
            }

            /// <summary>
            /// Model-effect hypothesis test members, then the LinearAnalysis entry for lack of fit.
            /// </summary>
            private static void InitialiseStatics_0_20()
            {
                // TestId appears on the model-effect, lack-of-fit, term-effect and residual test
                // task types but not on FitEstimatesTask.HypothesisTestTask, so each TestId is
                // looked up only on the types that declare it.
                _52360 = Reflection.GetProperty(typeof(ModelEffectTask.HypothesisTestTask), "TestId");
                _52367 = Reflection.GetProperty(typeof(ModelEffectTask.HypothesisTestTask), "Hypotheses");
                _52372 = Reflection.GetProperty(typeof(ModelEffectTask.HypothesisTestTask), "HypothesesList");
                _52381 = Reflection.GetProperty(typeof(ModelEffectTask.HypothesisTestTask), "SignificanceLevel");
                _52388 = Reflection.GetProperty(typeof(LinearAnalysis), "LackOfFit");
            }

            /// <summary>
            /// Opens the LackOfFitTask hypothesis test group.
            /// </summary>
            private static void InitialiseStatics_0_21()
            {
                _52395 = Reflection.GetProperty(typeof(LackOfFitTask), "HypothesisTest");
                _52402 = Reflection.GetProperty(typeof(LackOfFitTask.HypothesisTestTask), "TestId");
                _52409 = Reflection.GetProperty(typeof(LackOfFitTask.HypothesisTestTask), "Hypotheses");
                _52414 = Reflection.GetProperty(typeof(LackOfFitTask.HypothesisTestTask), "HypothesesList");
                // HypothesizedValue, with HypothesizedParameter in the next method, is looked up
                // only on LackOfFitTask.HypothesisTestTask among the hypothesis test types in this
                // file.
                _52431 = Reflection.GetProperty(typeof(LackOfFitTask.HypothesisTestTask), "HypothesizedValue");
            }

            /// <summary>
            /// Ends the lack-of-fit group and starts TermEffectTask, whose LeveragePlotTask mirrors
            /// the model-effect one.
            /// </summary>
            private static void InitialiseStatics_0_22()
            {
                _52438 = Reflection.GetProperty(typeof(LackOfFitTask.HypothesisTestTask), "HypothesizedParameter");
                _52445 = Reflection.GetProperty(typeof(LackOfFitTask.HypothesisTestTask), "SignificanceLevel");
                _52452 = Reflection.GetProperty(typeof(LinearAnalysis), "TermEffects");
                _52459 = Reflection.GetProperty(typeof(TermEffectTask), "LeveragePlot");
                _52466 = Reflection.GetProperty(typeof(TermEffectTask.LeveragePlotTask), "Type");
            }

            /// <summary>
            /// TermEffectTask leverage plot members and the start of its hypothesis test. The names
            /// match the ModelEffectTask lookups but are bound to different owner types.
            /// </summary>
            private static void InitialiseStatics_0_23()
            {
                _52477 = Reflection.GetProperty(typeof(TermEffectTask.LeveragePlotTask), "ShowNullModel");
                _52486 = Reflection.GetProperty(typeof(TermEffectTask.LeveragePlotTask), "ShowModel");
                _52495 = Reflection.GetProperty(typeof(TermEffectTask.LeveragePlotTask), "ConfidenceLevel");
                _52504 = Reflection.GetProperty(typeof(TermEffectTask), "HypothesisTest");
                _52513 = Reflection.GetProperty(typeof(TermEffectTask.HypothesisTestTask), "TestId");
            }

            /// <summary>
            /// Term-effect hypothesis members, then the TermEffectMeans entry on LinearAnalysis and
            /// its first switch.
            /// </summary>
            private static void InitialiseStatics_0_24()
            {
                _52520 = Reflection.GetProperty(typeof(TermEffectTask.HypothesisTestTask), "Hypotheses");
                _52525 = Reflection.GetProperty(typeof(TermEffectTask.HypothesisTestTask), "HypothesesList");
                _52534 = Reflection.GetProperty(typeof(TermEffectTask.HypothesisTestTask), "SignificanceLevel");
                _52541 = Reflection.GetProperty(typeof(LinearAnalysis), "TermEffectMeans");
                _52550 = Reflection.GetProperty(typeof(TermEffectMeansTask), "ShowMainEffects");
            }

            /// <summary>
            /// Term effect means: interaction switch, the list of individual terms and the
            /// currently active term.
            /// </summary>
            private static void InitialiseStatics_0_25()
            {
                _52557 = Reflection.GetProperty(typeof(TermEffectMeansTask), "ShowInteractionEffects");
                _52566 = Reflection.GetProperty(typeof(TermEffectMeansTask), "IndividualTerms");
                // Terms belongs to the nested IndividualTermsList type, which IndividualTerms
                // leads to; ActiveTerm is back on TermEffectMeansTask.
                _52573 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermsList), "Terms");
                _52578 = Reflection.GetProperty(typeof(TermEffectMeansTask), "ActiveTerm");
                // Show belongs to IndividualTermDetails, so it is a per-term switch rather than
                // one on the whole means task.
                _52591 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "Show");
            }

            /// <summary>
            /// Two whole-task display switches followed by per-term details on
            /// IndividualTermDetails.
            /// </summary>
            private static void InitialiseStatics_0_26()
            {
                _52598 = Reflection.GetProperty(typeof(TermEffectMeansTask), "ShowEffectMeans");
                _52605 = Reflection.GetProperty(typeof(TermEffectMeansTask), "ShowEffectMeansPlot");
                _52614 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "IsMainEffect");
                _52619 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "ShowMultipleComparisons");
                _52630 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "Type");
            }

            /// <summary>
            /// Multiple-comparison settings for an individual term: control group, dimension, best,
            /// ordered and method, all on IndividualTermDetails.
            /// </summary>
            private static void InitialiseStatics_0_27()
            {
                _52643 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "ControlGroup");
                _52648 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "Dimension");
                _52661 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "Best");
                _52670 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "Ordered");
                _52679 = Reflection.GetProperty(typeof(TermEffectMeansTask.IndividualTermDetails), "Method");
            }

            /// <summary>
            /// TermEffectMeansTask.ParameterEstimateTask confidence settings, then the means task's
            /// own HypothesisTest.
            /// </summary>
            private static void InitialiseStatics_0_28()
            {
                _52688 = Reflection.GetProperty(typeof(TermEffectMeansTask), "ParameterEstimate");
                _52695 = Reflection.GetProperty(typeof(TermEffectMeansTask.ParameterEstimateTask), "ConfidenceLevel");
                _52705 = Reflection.GetProperty(typeof(TermEffectMeansTask.ParameterEstimateTask), "ConfidenceBounds");
                _52710 = Reflection.GetProperty(typeof(TermEffectMeansTask.ParameterEstimateTask), "ConfidenceBoundsList");
                _52719 = Reflection.GetProperty(typeof(TermEffectMeansTask), "HypothesisTest");
            }

            /// <summary>
            /// Term-effect-means hypothesis members, then the MeanMeanScatterPlot entry and its
            /// plot Type.
            /// </summary>
            private static void InitialiseStatics_0_29()
            {
                _52728 = Reflection.GetProperty(typeof(TermEffectMeansTask.HypothesisTestTask), "Hypotheses");
                _52733 = Reflection.GetProperty(typeof(TermEffectMeansTask.HypothesisTestTask), "HypothesesList");
                _52742 = Reflection.GetProperty(typeof(TermEffectMeansTask.HypothesisTestTask), "SignificanceLevel");
                _52751 = Reflection.GetProperty(typeof(TermEffectMeansTask), "MeanMeanScatterPlot");
                _52760 = Reflection.GetProperty(typeof(TermEffectMeansTask.MeanMeanScatterPlotTask), "Type");
            }

            /// <summary>
            /// Finishes the mean-mean scatter plot and starts the Residuals group from
            /// LinearAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_30()
            {
                _52767 = Reflection.GetProperty(typeof(TermEffectMeansTask.MeanMeanScatterPlotTask), "ShowIdentity");
                _52774 = Reflection.GetProperty(typeof(LinearAnalysis), "Residuals");
                _52781 = Reflection.GetProperty(typeof(ResidualsTask), "ResidualType");
                _52788 = Reflection.GetProperty(typeof(ResidualsTask), "ResidualPlot");
                _52795 = Reflection.GetProperty(typeof(ResidualsTask.ResidualPlotTask), "Type");
            }

            /// <summary>
            /// ResidualsTask plot switches, then the entry for its normality test.
            /// </summary>
            private static void InitialiseStatics_0_31()
            {
                _52812 = Reflection.GetProperty(typeof(ResidualsTask), "Histogram");
                _52819 = Reflection.GetProperty(typeof(ResidualsTask), "NormalPlot");
                _52826 = Reflection.GetProperty(typeof(ResidualsTask), "SequencePlot");
                _52833 = Reflection.GetProperty(typeof(ResidualsTask), "LagPlot");
                _52842 = Reflection.GetProperty(typeof(ResidualsTask), "NormalityHypothesisTest");
            }

            /// <summary>
            /// NormalityHypothesisTestTask members, then the entry for the autocorrelation test.
            /// </summary>
            private static void InitialiseStatics_0_32()
            {
                _52851 = Reflection.GetProperty(typeof(ResidualsTask.NormalityHypothesisTestTask), "TestId");
                _52858 = Reflection.GetProperty(typeof(ResidualsTask.NormalityHypothesisTestTask), "Hypotheses");
                _52863 = Reflection.GetProperty(typeof(ResidualsTask.NormalityHypothesisTestTask), "HypothesesList");
                _52872 = Reflection.GetProperty(typeof(ResidualsTask.NormalityHypothesisTestTask), "SignificanceLevel");
                _52881 = Reflection.GetProperty(typeof(ResidualsTask), "AutocorrelationHypothesisTest");
            }

            /// <summary>
            /// AutocorrelationHypothesisTestTask members.
            /// </summary>
            private static void InitialiseStatics_0_33()
            {
                // Lag is looked up only on the autocorrelation test type. The normality test here
                // has the same TestId, Hypotheses, HypothesesList and SignificanceLevel lookups
                // but no Lag.
                _52890 = Reflection.GetProperty(typeof(ResidualsTask.AutocorrelationHypothesisTestTask), "Lag");
                _52903 = Reflection.GetProperty(typeof(ResidualsTask.AutocorrelationHypothesisTestTask), "TestId");
                _52910 = Reflection.GetProperty(typeof(ResidualsTask.AutocorrelationHypothesisTestTask), "Hypotheses");
                _52915 = Reflection.GetProperty(typeof(ResidualsTask.AutocorrelationHypothesisTestTask), "HypothesesList");
                _52924 = Reflection.GetProperty(typeof(ResidualsTask.AutocorrelationHypothesisTestTask), "SignificanceLevel");
            }

            /// <summary>
            /// Influence group: the LinearAnalysis entry, its InfluencePlot and three
            /// InfluencePlotTask settings.
            /// </summary>
            private static void InitialiseStatics_0_34()
            {
                _52931 = Reflection.GetProperty(typeof(LinearAnalysis), "Influence");
                _52938 = Reflection.GetProperty(typeof(InfluenceTask), "InfluencePlot");
                _52945 = Reflection.GetProperty(typeof(InfluenceTask.InfluencePlotTask), "Type");
                _52956 = Reflection.GetProperty(typeof(InfluenceTask.InfluencePlotTask), "IdentifyInfluentialCases");
                _52967 = Reflection.GetProperty(typeof(InfluenceTask.InfluencePlotTask), "ShowIndexPlots");
            }

            /// <summary>
            /// PredictYTask and its nested Predictions type.
            /// </summary>
            private static void InitialiseStatics_0_35()
            {
                _52979 = Reflection.GetProperty(typeof(PredictYTask), "PredictYFromX");
                _52981 = Reflection.GetProperty(typeof(PredictYTask.Predictions), "Terms");
                _52990 = Reflection.GetProperty(typeof(PredictYTask.Predictions), "ValueCount");
                // Remove and Add are fetched with GetMethod rather than GetProperty. They are the
                // only method lookups in this file, so these two fields refer to methods, not
                // properties.
                _53005 = Reflection.GetMethod(typeof(PredictYTask.Predictions), "Remove");
                _53012 = Reflection.GetMethod(typeof(PredictYTask.Predictions), "Add");
            }

            /// <summary>
            /// PredictYTask settings for the predicted mean, including the confidence bounds pair
            /// and computation method.
            /// </summary>
            private static void InitialiseStatics_0_36()
            {
                _53023 = Reflection.GetProperty(typeof(PredictYTask), "ShowMean");
                _53034 = Reflection.GetProperty(typeof(PredictYTask), "MeanConfidenceLevel");
                _53044 = Reflection.GetProperty(typeof(PredictYTask), "MeanConfidenceBounds");
                _53049 = Reflection.GetProperty(typeof(PredictYTask), "MeanConfidenceBoundsList");
                _53056 = Reflection.GetProperty(typeof(PredictYTask), "MeanComputationMethod");
            }

            /// <summary>
            /// Individual-prediction settings on PredictYTask, then the start of
            /// InversePredictionTask.
            /// </summary>
            private static void InitialiseStatics_0_37()
            {
                _53071 = Reflection.GetProperty(typeof(PredictYTask), "ShowIndividual");
                _53083 = Reflection.GetProperty(typeof(PredictYTask), "IndividualConfidenceLevel");
                _53094 = Reflection.GetProperty(typeof(InversePredictionTask), "InversePredictionValues");
                _53111 = Reflection.GetProperty(typeof(InversePredictionTask), "PredictionConfidenceLevel");
                _53121 = Reflection.GetProperty(typeof(InversePredictionTask), "ConfidenceBounds");
            }

            /// <summary>
            /// Finishes InversePredictionTask and moves to the logistic analysis. From here on, fit
            /// types are written as Logistic.FitTask to keep them apart from the unqualified
            /// FitTask used for linear fits.
            /// </summary>
            private static void InitialiseStatics_0_38()
            {
                _53126 = Reflection.GetProperty(typeof(InversePredictionTask), "ConfidenceBoundsList");
                _53133 = Reflection.GetProperty(typeof(InversePredictionTask), "ComputationMethod");
                // Fit and FitType are looked up on LogisticAnalysis. The linear equivalents sit on
                // LinearAnalysis under different names, such as SimpleFitType.
                _53140 = Reflection.GetProperty(typeof(LogisticAnalysis), "Fit");
                _53150 = Reflection.GetProperty(typeof(Logistic.FitTask), "FitEstimates");
                _53160 = Reflection.GetProperty(typeof(LogisticAnalysis), "FitType");
            }

            /// <summary>
            /// Logistic FitTask and FitEstimatesTask members. Their names match some linear
            /// lookups, such as ShowUnivariateDescriptives and ShowModelEquation, but they are
            /// bound to the Logistic types and stored in separate fields from _52006 and _52027.
            /// </summary>
            private static void InitialiseStatics_0_39()
            {
                _53171 = Reflection.GetProperty(typeof(Logistic.FitTask), "ShowUnivariateDescriptives");
                _53182 = Reflection.GetProperty(typeof(Logistic.FitTask.FitEstimatesTask), "ShowModelEquation");
                _53191 = Reflection.GetProperty(typeof(Logistic.FitTask.FitEstimatesTask), "ShowParameterEstimates");
                _53202 = Reflection.GetProperty(typeof(Logistic.FitTask.FitEstimatesTask), "ParameterConfidenceLevel");
                _53211 = Reflection.GetProperty(typeof(Logistic.FitTask.FitEstimatesTask), "HypothesisTest");
            }
        }
	}
}

/*
 * Fills static fields of the compare-groups UI builder with reflection handles to properties and
 * methods of the dispersion, categorical frequencies and proportions task types, including their
 * nested parameter-estimate, hypothesis-test and plot tasks. Each shown leaf method
 * InitialiseStatics_0_N makes five lookups through IxmeRa.Stdlib.Reflection and stores each result
 * in its own static field. A three-level call tree chains the leaves: InitialiseStatics runs two
 * level-2 methods, which run seven level-1 methods, which run leaves 0_0 to 0_33 in ascending
 * order. Nothing here reads the stored fields; they are only assigned.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;
    using System.Reflection;

    using static IxmeRa.ExcelAddin.Addin;
    using IxmeRa.Analyses.CompareGroups.Tasks;
    using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
    using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
    using IxmeRa.Stdlib;

    public partial class Initialisation : IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Runs as the fourth leaf under InitialiseStatics_1_4, after 0_20 to 0_22, so these
            /// lookups happen inside InitialiseStatics_2_0. Member names are passed as strings, so
            /// renaming a property on DispersionTask or its nested ParameterEstimateTask still
            /// compiles, and the string here must be changed to match.
            /// </summary>
            private static void InitialiseStatics_0_23()
            {
                // ParameterEstimate is looked up on DispersionTask itself, while the next four
                // lookups name the nested ParameterEstimateTask, so each call passes the type that
                // declares the property.
                _22252 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask), "ParameterEstimate");
                _22259 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.ParameterEstimateTask), "Estimator");
                _22268 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.ParameterEstimateTask), "Comparison");
                _22273 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.ParameterEstimateTask), "ComparisonList");
                _22284 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.ParameterEstimateTask), "ConfidenceLevel");
            }

            /// <summary>
            /// The first two lookups finish ParameterEstimateTask and the last three start
            /// HypothesisTestTask, because leaves are cut every five lookups whatever type the
            /// members belong to.
            /// </summary>
            private static void InitialiseStatics_0_24()
            {
                _22294 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.ParameterEstimateTask), "ConfidenceBounds");
                _22299 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.ParameterEstimateTask), "ConfidenceBoundsList");
                // HypothesisTest is also looked up on ProportionsTask into _22480, so only the
                // type argument tells the two lookups apart, and they go into separate fields.
                _22318 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask), "HypothesisTest");
                _22327 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.HypothesisTestTask), "TestId");
                _22334 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.HypothesisTestTask), "Hypotheses");
            }

            /// <summary>
            /// First leaf of InitialiseStatics_1_5, and so the first leaf run by
            /// InitialiseStatics_2_1. It ends the dispersion lookups and moves on to
            /// CategoricalAnalysis and FrequenciesTask.
            /// </summary>
            private static void InitialiseStatics_0_25()
            {
                _22339 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.HypothesisTestTask), "HypothesesList");
                _22354 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.HypothesisTestTask), "HypothesizedValue");
                _22361 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(DispersionTask.HypothesisTestTask), "SignificanceLevel");
                _22371 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(CategoricalAnalysis), "Frequencies");
                _22380 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "ShowContingencyTable");
            }

            private static void InitialiseStatics_0_26()
            {
                // CustomizeOptions is fetched with GetMethod rather than GetProperty, so _22389
                // holds the result of a different call from the property fields around it.
                _22389 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(FrequenciesTask), "CustomizeOptions", null);
                _22401 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "ShowAdvancedOptions");
                _22408 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "ShowFrequency");
                _22421 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "ShowRowMarginal");
                _22428 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "ShowColumnMarginal");
            }

            /// <summary>
            /// Covers the relative-frequency options of FrequenciesTask, then the Proportions
            /// property of CategoricalAnalysis, which leads into the ProportionsTask lookups of the
            /// next leaves.
            /// </summary>
            private static void InitialiseStatics_0_27()
            {
                _22437 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "RelativeFrequencyFormat");
                _22444 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "ShowRelativeToTotal");
                _22451 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "ShowRelativeToRow");
                _22458 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "ShowRelativeToColumn");
                _22470 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(CategoricalAnalysis), "Proportions");
            }

            /// <summary>
            /// Mixes types: four ProportionsTask lookups come first, then SaveAsDefaults, a method
            /// of FrequenciesTask.
            /// </summary>
            private static void InitialiseStatics_0_28()
            {
                _22472 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask), "HasAdditionalContingencyTableProperties");
                _22480 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask), "HypothesisTest");
                _22482 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.HypothesisTestTask), "ShowExpected");
                _22489 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.HypothesisTestTask), "ShowResidual");
                _22502 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(FrequenciesTask), "SaveAsDefaults", null);
            }

            /// <summary>
            /// FrequencyPlot is read from FrequenciesTask and its settings from the nested
            /// FrequencyPlotTask. Type and LabelFrequencies are looked up again on
            /// ProportionsTask.MosaicPlotTask in 0_33, into separate fields.
            /// </summary>
            private static void InitialiseStatics_0_29()
            {
                _22511 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask), "FrequencyPlot");
                _22520 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "Type");
                _22527 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "Distribution");
                _22538 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "Style");
                _22545 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "By");
            }

            private static void InitialiseStatics_0_30()
            {
                _22552 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(FrequenciesTask.FrequencyPlotTask), "LabelFrequencies");
                _22561 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask), "ParameterEstimate");
                _22568 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "Estimator");
                _22583 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "Comparison");
                _22588 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ComparisonList");
            }

            /// <summary>
            /// Among the shown lookups, YEvent and YCategoryList appear only on the proportions
            /// estimate. The other three repeat names already looked up for the dispersion estimate
            /// in 0_23 and 0_24.
            /// </summary>
            private static void InitialiseStatics_0_31()
            {
                _22595 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "YEvent");
                _22600 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "YCategoryList");
                _22623 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ConfidenceLevel");
                _22633 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ConfidenceBounds");
                _22638 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ConfidenceBoundsList");
            }

            /// <summary>
            /// ComputationMethod closes the proportions estimate. The remaining four lookups
            /// repeat, for ProportionsTask.HypothesisTestTask, names already looked up on the
            /// dispersion test in 0_24 and 0_25.
            /// </summary>
            private static void InitialiseStatics_0_32()
            {
                _22647 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.ParameterEstimateTask), "ComputationMethod");
                _22666 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.HypothesisTestTask), "TestId");
                _22673 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.HypothesisTestTask), "Hypotheses");
                _22678 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.HypothesisTestTask), "HypothesesList");
                _22687 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.HypothesisTestTask), "SignificanceLevel");
            }

            /// <summary>
            /// Last leaf. It is called last by InitialiseStatics_1_6, so its mosaic plot lookups
            /// are the final ones run by InitialiseStatics.
            /// </summary>
            private static void InitialiseStatics_0_33()
            {
                _22696 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask), "MosaicPlot");
                _22703 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.MosaicPlotTask), "Type");
                _22718 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.MosaicPlotTask), "SplitDirection");
                _22725 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.MosaicPlotTask), "ColorBy");
                _22732 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(ProportionsTask.MosaicPlotTask), "LabelFrequencies");
            }

            /// <summary>
            /// Each level-1 group calls five consecutive leaves in ascending order. For example,
            /// 1_0 runs 0_0 to 0_4 and 1_4 runs 0_20 to 0_24.
            /// </summary>
            private static void InitialiseStatics_1_0()
            {
                InitialiseStatics_0_0();
                InitialiseStatics_0_1();
                InitialiseStatics_0_2();
                InitialiseStatics_0_3();
                InitialiseStatics_0_4();
            }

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

            private static void InitialiseStatics_1_4()
            {
                InitialiseStatics_0_20();
                InitialiseStatics_0_21();
                InitialiseStatics_0_22();
                InitialiseStatics_0_23();
                InitialiseStatics_0_24();
            }

            private static void InitialiseStatics_1_5()
            {
                InitialiseStatics_0_25();
                InitialiseStatics_0_26();
                InitialiseStatics_0_27();
                InitialiseStatics_0_28();
                InitialiseStatics_0_29();
            }

            /// <summary>
            /// Only four leaves remain for this group: the 34 leaves 0_0 to 0_33 fill six groups of
            /// five, which leaves 0_30 to 0_33 here.
            /// </summary>
            private static void InitialiseStatics_1_6()
            {
                InitialiseStatics_0_30();
                InitialiseStatics_0_31();
                InitialiseStatics_0_32();
                InitialiseStatics_0_33();
            }

            /// <summary>
            /// Level 2 splits the seven level-1 groups into five and two, so 2_0 covers leaves 0_0
            /// to 0_24 and 2_1 covers 0_25 to 0_33.
            /// </summary>
            private static void InitialiseStatics_2_0()
            {
                InitialiseStatics_1_0();
                InitialiseStatics_1_1();
                InitialiseStatics_1_2();
                InitialiseStatics_1_3();
                InitialiseStatics_1_4();
            }

            private static void InitialiseStatics_2_1()
            {
                InitialiseStatics_1_5();
                InitialiseStatics_1_6();
            }

            /// <summary>
            /// Entry point for all the lookups. One call runs each leaf once, in index order. In
            /// the shown leaves no lookup reads another field, so their order does not change what
            /// is stored. A new lookup runs only if a call path from here reaches it.
            /// </summary>
            private static void InitialiseStatics()
            {
                InitialiseStatics_2_0();
                InitialiseStatics_2_1();
            }

            /// <summary>
            /// The constructor does no work and does not call InitialiseStatics, so creating a
            /// builder does not fill or change the static fields.
            /// </summary>
            public CompareGroupsAnalysisControllerUIBuilder()
            {
            }
        }
    }
}

/*
 * Fills a set of static fields on the nested builder. Each field gets the result of a lookup keyed
 * by a type and a property-name string. The types cover the controller, the quantitative analysis,
 * its descriptives, precision, profile, trueness, linearity and detection-capability task types,
 * and the shared goal and confidence-level types. Control enters at InitialiseStatics and fans out
 * through two tiers of grouping methods to leaf methods that each hold a short run of assignments,
 * so the leaves run in ascending suffix order. Because the fields are static, anything that reads
 * them relies on InitialiseStatics having run first; otherwise it sees the fields' default values.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Reflection;
using System.Reflection.Emit;
using IxmeRa.Analyses;
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.MSA;
using IxmeRa.Analyses.MSA.Tasks;
using IxmeRa.Analyses.MSA.Tasks.Quantitative;
using IxmeRa.Core.Statistics.Inference;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.ExcelAddin.UI;
namespace IxmeRa.ExcelAddin.Initialisation {
    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation {
        /* INNER TYPE BEGIN */
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Leaf reached through InitialiseStatics_1_1, like the next four leaves. Each leaf
            /// holds a fixed batch of five lookups, so adding a property means appending one
            /// assignment to a leaf and declaring a matching static field.
            /// </summary>
            private static void InitialiseStatics_0_5()
            {
                // The property name is a plain string, so the compiler does not check it against
                // MeasurementSystemAnalysisController. Renaming that property gives no build
                // error, and this lookup still uses the old name.
                _91371 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "By2");
                // Descriptives is searched on QuantitativeAnalysis, while the three lookups after
                // it switch to DescriptivesTask. The typeof argument, not the position in the
                // list, decides which type is searched.
                _91387 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Descriptives");
                _91396 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "ShowUnivariateDescriptives");
                _91405 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "ShowByDescriptives");
                _91427 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "ShowFactorDescriptives");
            }
            /// <summary>
            /// Second batch of descriptives lookups, run straight after InitialiseStatics_0_5 by
            /// InitialiseStatics_1_1.
            /// </summary>
            private static void InitialiseStatics_0_6()
            {
                _91440 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "ShowCellDescriptives");
                // HasBy is looked up on the controller type between two DescriptivesTask lookups.
                // No assignment in these leaves reads another field, so reordering them does not
                // change any stored result.
                _91449 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController), "HasBy");
                _91458 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "ScatterPlot");
                _91465 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "DifferencePlot");
                _91491 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "ShowIdentity");
            }
            /// <summary>
            /// Continues DescriptivesTask and then moves to its nested VariabilityPlotTask.
            /// </summary>
            private static void InitialiseStatics_0_7()
            {
                _91498 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "ShowMeans");
                // Fit is searched on QuantitativeAnalysis here. ProfileTask has its own Fit lookup
                // further down, stored in a different field.
                _91508 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Fit");
                _91518 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "ShowFits");
                _91527 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "VariabilityPlot");
                // PlotLayout here and Layout in the next method are two separate names on
                // VariabilityPlotTask, each with its own field; readers must pick the field that
                // matches the name they need.
                _91536 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask), "PlotLayout");
            }
            /// <summary>
            /// Mixes VariabilityPlotTask, DescriptivesTask and the nested OutliersTask in one
            /// batch.
            /// </summary>
            private static void InitialiseStatics_0_8()
            {
                _91545 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask), "Layout");
                _91567 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask), "VaryColorSymbol");
                // IdentifyOutliers is searched on DescriptivesTask, while ExcludeOutliers and the
                // later outlier settings are searched on the nested OutliersTask. Moving a
                // property between these types means changing the typeof argument as well as the
                // string.
                _91580 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask), "IdentifyOutliers");
                _91588 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask), "ExcludeOutliers");
                _91593 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask), "ShowExcludedOutliers");
            }
            /// <summary>
            /// Finishes the VariabilityPlotTask lookups and starts the remaining OutliersTask ones.
            /// </summary>
            private static void InitialiseStatics_0_9()
            {
                _91608 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask), "ShowCellMeans");
                _91615 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask), "ShowGroupMeans");
                _91622 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.VariabilityPlotTask), "ShowGrandMean");
                // Combination and Hypotheses, together with HypothesesList and the two settings in
                // the next method, complete the five lookups made on OutliersTask.
                _91635 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask), "Combination");
                _91642 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask), "Hypotheses");
            }
            /// <summary>
            /// First leaf reached through InitialiseStatics_1_2, which runs leaves 0_10 to 0_14.
            /// </summary>
            private static void InitialiseStatics_0_10()
            {
                // The Hypotheses and HypothesesList pair recurs for the precision, trueness and
                // linearity hypothesis-test types. Each occurrence has its own field because the
                // type searched differs.
                _91647 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask), "HypothesesList");
                _91654 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask), "NumberOfOutliersToDetect");
                _91661 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DescriptivesTask.OutliersTask), "SignificanceLevel");
                // Precision is searched on QuantitativeAnalysis, and the lookups that follow move
                // into PrecisionTask and its nested ParameterEstimateTask.
                _91670 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Precision");
                _91679 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask), "ParameterEstimate");
            }
            /// <summary>
            /// Settings of PrecisionTask.ParameterEstimateTask, plus one lookup on the inference
            /// ConfidenceLevel type.
            /// </summary>
            private static void InitialiseStatics_0_11()
            {
                _91686 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask), "Estimator");
                _91697 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask), "ConfidenceLevel");
                // ConfidenceLevel here is the type from the statistics inference namespace, not
                // the property of the same name looked up one line earlier. The typeof reference
                // keeps the two apart.
                _91704 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Core.Statistics.Inference.ConfidenceLevel), "IsSpecified");
                _91709 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask), "ConfidenceBounds");
                _91714 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask), "ConfidenceBoundsList");
            }
            /// <summary>
            /// Ends the precision parameter-estimate lookups and starts the PrecisionTask display
            /// settings.
            /// </summary>
            private static void InitialiseStatics_0_12()
            {
                _91723 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask), "BonferroniCorrection");
                // ComputationMethodE and ComputationMethod are separate names. Both are looked up
                // on the precision parameter-estimate type, while the bias parameter-estimate type
                // further down has only ComputationMethod looked up.
                _91738 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask), "ComputationMethodE");
                _91753 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask), "ComputationMethod");
                _91764 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask), "Terminology");
                _91773 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask), "ShowAbbreviatedComponents");
            }
            /// <summary>
            /// PrecisionTask display settings, then the start of the nested HypothesisTestTask.
            /// </summary>
            private static void InitialiseStatics_0_13()
            {
                _91783 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask), "HypothesisTest");
                _91791 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask), "ShowDetailedComponents");
                _91800 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask), "ShowANOVA");
                // TestId and ShowDetail also appear on the trueness and linearity
                // HypothesisTestTask types. The values are stored separately, and each one is
                // keyed by the type that was searched.
                _91813 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask), "TestId");
                _91822 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask), "ShowDetail");
            }
            /// <summary>
            /// Last leaf under InitialiseStatics_1_2.
            /// </summary>
            private static void InitialiseStatics_0_14()
            {
                _91829 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask), "Hypotheses");
                _91834 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask), "HypothesesList");
                // HypothesesIndex is looked up only on the precision HypothesisTestTask. The
                // trueness and linearity hypothesis-test batches stop at HypothesesList,
                // SignificanceLevel and BonferroniCorrection.
                _91844 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask), "HypothesesIndex");
                _91852 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask), "Hypothesized");
                // Goal2 is searched on GoalSpecification, which is shared across analyses in the
                // Common namespace rather than belonging to a task type.
                _91886 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.GoalSpecification), "Goal2");
            }
            /// <summary>
            /// First leaf under InitialiseStatics_1_3, mixing the Common goal types with the last
            /// precision hypothesis-test settings.
            /// </summary>
            private static void InitialiseStatics_0_15()
            {
                // Value, and later Absolute and Relative, are read from CombinedGoal, whereas
                // Goal, Goal2, LevelGoals and Type come from GoalSpecification.
                _91888 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.CombinedGoal), "Value");
                _91898 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.GoalSpecification), "Goal");
                _91947 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.GoalSpecification), "LevelGoals");
                _91974 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask), "SignificanceLevel");
                _91981 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.HypothesisTestTask), "BonferroniCorrection");
            }
            /// <summary>
            /// Finishes the precision and goal lookups and begins the precision-profile section.
            /// </summary>
            private static void InitialiseStatics_0_16()
            {
                _91990 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask), "Allowable");
                // Type is looked up on three different types in this file: GoalSpecification here,
                // PrecisionProfilePlotTask below and ProfileTask.FitTask later. Each result goes
                // to its own field, so readers must use the field that matches the object's type.
                _91997 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.GoalSpecification), "Type");
                // PrecisionProfile is searched on QuantitativeAnalysis, and the lookups after it
                // go into ProfileTask and its nested PrecisionProfilePlotTask.
                _92045 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "PrecisionProfile");
                _92052 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask), "PrecisionProfilePlot");
                _92059 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask), "Type");
            }
            /// <summary>
            /// PrecisionProfilePlotTask display switches, followed by ProfileTask's own Fit.
            /// </summary>
            private static void InitialiseStatics_0_17()
            {
                _92084 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask), "ShowTotal");
                _92091 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask), "ShowWithin");
                _92143 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask), "ShowWithinFactorA");
                _92172 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask), "ScaleXAxisLogarithmic");
                // ProfileTask.Fit and the nested ProfileTask.FitTask are distinct from
                // QuantitativeAnalysis.Fit and from the Quantitative.FitTask type used in the
                // linearity section.
                _92182 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask), "Fit");
            }
            /// <summary>
            /// ProfileTask.FitTask settings, taken as they stand.
            /// </summary>
            private static void InitialiseStatics_0_18()
            {
                _92190 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "Extrapolate");
                _92203 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "Type");
                _92234 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "ConstrainParameters");
                // J, A, B and C are taken as they stand from ProfileTask.FitTask and stored in
                // four separate fields.
                _92246 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "J");
                _92258 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "A");
            }
            /// <summary>
            /// Last leaf under InitialiseStatics_1_3. It completes the ProfileTask.FitTask lookups,
            /// which end with DecisionLevels in the next leaf.
            /// </summary>
            private static void InitialiseStatics_0_19()
            {
                _92265 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "B");
                _92274 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "C");
                _92285 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "InversePredict");
                _92292 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "InversePredictAt");
                _92301 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "PredictVariance");
            }
            /// <summary>
            /// First leaf under InitialiseStatics_1_4. It closes the profile section and opens the
            /// trueness section.
            /// </summary>
            private static void InitialiseStatics_0_20()
            {
                _92308 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.FitTask), "DecisionLevels");
                // Trueness is searched on QuantitativeAnalysis. ParameterEstimate is then searched
                // on TruenessTask.
                _92319 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Trueness");
                _92326 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask), "ParameterEstimate");
                // The estimator settings here and in the next leaf name
                // BiasTask.ParameterEstimateTask as the type searched, so a change to where these
                // properties are declared has to be mirrored in the typeof argument.
                _92333 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask), "Estimator");
                _92344 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask), "ConfidenceLevel");
            }
            /// <summary>
            /// Completes the BiasTask.ParameterEstimateTask lookups, then returns to TruenessTask.
            /// </summary>
            private static void InitialiseStatics_0_21()
            {
                _92354 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask), "ConfidenceBounds");
                _92359 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask), "ConfidenceBoundsList");
                _92368 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask), "BonferroniCorrection");
                _92375 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask), "ComputationMethod");
                // DifferencePlot is looked up on DescriptivesTask, TruenessTask and LinearityTask,
                // and each lookup is stored separately.
                _92384 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask), "DifferencePlot");
            }
            /// <summary>
            /// TruenessTask.HypothesisTest and the settings of the nested HypothesisTestTask.
            /// </summary>
            private static void InitialiseStatics_0_22()
            {
                _92393 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask), "HypothesisTest");
                _92402 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask), "TestId");
                _92411 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask), "ShowDetail");
                _92418 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask), "Hypotheses");
                _92423 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask), "HypothesesList");
            }
            /// <summary>
            /// Ends the trueness section, then looks up two members of CombinedGoal.
            /// </summary>
            private static void InitialiseStatics_0_23()
            {
                _92432 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask), "SignificanceLevel");
                _92439 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask.HypothesisTestTask), "BonferroniCorrection");
                _92448 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.TruenessTask), "Allowable");
                // Absolute and Relative sit next to Value on CombinedGoal, giving three
                // CombinedGoal fields in all.
                _92477 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.CombinedGoal), "Absolute");
                _92484 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.CombinedGoal), "Relative");
            }
            /// <summary>
            /// Last leaf under InitialiseStatics_1_4; it starts the linearity section.
            /// </summary>
            private static void InitialiseStatics_0_24()
            {
                _92508 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "Linearity");
                _92515 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask), "ParameterEstimate");
                // FitType is read from Quantitative.FitTask, the same type later searched for
                // XData, YData, Weight and the other fit settings.
                _92525 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "FitType");
                _92580 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask), "DifferencePlot");
                _92595 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask), "HypothesisTest");
            }
            /// <summary>
            /// First leaf under InitialiseStatics_1_5, made up entirely of
            /// LinearityTask.HypothesisTestTask lookups.
            /// </summary>
            private static void InitialiseStatics_0_25()
            {
                _92604 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask), "TestId");
                _92611 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask), "ShowDetail");
                _92618 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask), "Hypotheses");
                _92623 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask), "HypothesesList");
                _92632 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask), "SignificanceLevel");
            }
            /// <summary>
            /// Finishes the linearity hypothesis-test settings, then moves on to
            /// Quantitative.FitTask data properties.
            /// </summary>
            private static void InitialiseStatics_0_26()
            {
                _92639 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask.HypothesisTestTask), "BonferroniCorrection");
                _92648 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.LinearityTask), "Allowable");
                // XData, YData and Weight are searched on Quantitative.FitTask, not on
                // ProfileTask.FitTask.
                _92712 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "XData");
                _92719 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "YData");
                _92728 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "Weight");
            }
            /// <summary>
            /// Further Quantitative.FitTask settings, read in the same way.
            /// </summary>
            private static void InitialiseStatics_0_27()
            {
                _92741 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "SubIntervals");
                // Order is one more property name here; it has no bearing on the sequence in which
                // these lookups run.
                _92765 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "Order");
                _92783 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "ForceThroughOrigin");
                _92807 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "SignificanceLevel");
                _92816 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "ShowParameterEstimates");
            }
            /// <summary>
            /// Ends the fit lookups and opens the detection-capability section.
            /// </summary>
            private static void InitialiseStatics_0_28()
            {
                _92823 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.FitTask), "ShowLackOfFitANOVA");
                // DetectionCapability is searched on QuantitativeAnalysis. DetectionCapabilityTask
                // then branches into LoB and LoD, each with its own nested task type.
                _92830 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis), "DetectionCapability");
                _92839 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask), "LoB");
                _92848 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask), "Estimator");
                // Estimator and SDEstimator are looked up on both the LoB and LoD nested types, so
                // the same two names fill four different fields.
                _92865 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask), "SDEstimator");
            }
            /// <summary>
            /// Last leaf under InitialiseStatics_1_5.
            /// </summary>
            private static void InitialiseStatics_0_29()
            {
                _92878 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask), "KnownLoB");
                // Alpha is searched on LoBTask only, and Beta is searched on LoDTask only, in the
                // next leaf.
                _92885 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask), "Alpha");
                _92894 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask), "LoD");
                _92903 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDTask), "Estimator");
                _92910 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDTask), "SDEstimator");
            }
            /// <summary>
            /// Final leaf and the only one in this file with two assignments instead of five. It is
            /// reached through InitialiseStatics_1_6, which calls nothing else.
            /// </summary>
            private static void InitialiseStatics_0_30()
            {
                _92917 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDTask), "Beta");
                // DecisionPlot is the last lookup made by InitialiseStatics.
                _92926 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask), "DecisionPlot");
            }
            /// <summary>
            /// Middle tier: each method here calls up to five leaves in ascending order. This one
            /// runs leaves 0_0 to 0_4, the first in the whole sequence.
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
            /// Runs leaves 0_5 to 0_9, which cover the controller and descriptives lookups.
            /// </summary>
            private static void InitialiseStatics_1_1()
            {
                InitialiseStatics_0_5();
                InitialiseStatics_0_6();
                InitialiseStatics_0_7();
                InitialiseStatics_0_8();
                InitialiseStatics_0_9();
            }
            /// <summary>
            /// Runs leaves 0_10 to 0_14, the outliers and precision lookups.
            /// </summary>
            private static void InitialiseStatics_1_2()
            {
                InitialiseStatics_0_10();
                InitialiseStatics_0_11();
                InitialiseStatics_0_12();
                InitialiseStatics_0_13();
                InitialiseStatics_0_14();
            }
            /// <summary>
            /// Runs leaves 0_15 to 0_19, the goal and precision-profile lookups.
            /// </summary>
            private static void InitialiseStatics_1_3()
            {
                InitialiseStatics_0_15();
                InitialiseStatics_0_16();
                InitialiseStatics_0_17();
                InitialiseStatics_0_18();
                InitialiseStatics_0_19();
            }
            /// <summary>
            /// Runs leaves 0_20 to 0_24, covering trueness and the start of linearity.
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
            /// Runs leaves 0_25 to 0_29, covering linearity, fit and detection capability.
            /// </summary>
            private static void InitialiseStatics_1_5()
            {
                InitialiseStatics_0_25();
                InitialiseStatics_0_26();
                InitialiseStatics_0_27();
                InitialiseStatics_0_28();
                InitialiseStatics_0_29();
            }
            /// <summary>
            /// Holds a single call because the leaves end at 0_30, one past the last full group of
            /// five.
            /// </summary>
            private static void InitialiseStatics_1_6()
            {
                InitialiseStatics_0_30();
            }
            /// <summary>
            /// Top tier: runs middle methods 1_0 to 1_4, which means leaves 0_0 to 0_24.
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
            /// Runs the remaining middle methods, which reach leaves 0_25 to 0_30.
            /// </summary>
            private static void InitialiseStatics_2_1()
            {
                InitialiseStatics_1_5();
                InitialiseStatics_1_6();
            }
            /// <summary>
            /// Entry point of the tree. One call runs every leaf from 0_0 to 0_30 once, in order.
            /// Calling it again repeats every lookup and overwrites each field with the new result.
            /// </summary>
            private static void InitialiseStatics()
            {
                // Must run before InitialiseStatics_2_1 to keep leaves in ascending order, though
                // no shown assignment depends on an earlier one.
                InitialiseStatics_2_0();
                InitialiseStatics_2_1();
            }
        }
        /* INNER TYPE END */
    }
}

/*
 * Looks up reflection handles for many properties, and one method, of the method-comparison
 * analysis, task and controller types, and stores each handle in a static field of this nested
 * builder class. Each member is named by a string literal, so the compiler does not check that the
 * string matches a real member. A rename on a target type therefore needs the matching string
 * changed here by hand. The lookups sit in small leaf methods of at most five assignments each,
 * and two layers of grouping methods chain them up to a single InitialiseStatics entry point,
 * which runs every leaf from 0_0 to 0_31 in ascending order.
 */
using System;
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.MethodComparison;
using IxmeRa.Analyses.MethodComparison.Tasks;
using IxmeRa.Analyses.MethodComparison.Tasks.Qualitative;
using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation
	{
		#region Private Types
			
		private sealed partial class MethodComparisonAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Each assignment in this leaf, and in the leaves after it, depends only on a fixed
			/// type and a fixed member name and reads no other field, so the order of the leaves
			/// does not change what any field holds.
			/// </summary>
			private static void InitialiseStatics_0_11()
			{
				_81569 = Reflection.GetProperty(typeof(DescriptivesTask.DifferencePlotTask), "Label");
				_81576 = Reflection.GetProperty(typeof(DescriptivesTask.DifferencePlotTask), "ShowLabels");
				// This name is looked up on QuantitativeAnalysis, not on DifferencePlotTask like
				// its neighbours. The type argument, not the grouping of lines, decides where each
				// name is searched.
				_81595 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "DonZFit");
				_81607 = Reflection.GetProperty(typeof(DescriptivesTask.DifferencePlotTask), "ShowFit");
				_81614 = Reflection.GetProperty(typeof(DonZFitTask), "ShowLoAEstimates");
			}

			private static void InitialiseStatics_0_12()
			{
				_81619 = Reflection.GetProperty(typeof(DescriptivesTask.DifferencePlotTask), "ShowLoA");
				// The name FitConfidenceLevel is also looked up on YonXFitTask into a separate
				// field (_81871). A member name alone does not pick out a field here; the pair of
				// type and name does.
				_81631 = Reflection.GetProperty(typeof(DescriptivesTask.DifferencePlotTask), "FitConfidenceLevel");
				_81642 = Reflection.GetProperty(typeof(DescriptivesTask.DifferencePlotTask), "Extrapolate");
				_81653 = Reflection.GetProperty(typeof(DescriptivesTask.DifferencePlotTask), "Histogram");
				_81662 = Reflection.GetProperty(typeof(DescriptivesTask.DifferencePlotTask), "MountainPlot");
			}

			private static void InitialiseStatics_0_13()
			{
				_81671 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowRepeatability");
				_81685 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowRepeatabilitySD");
				_81692 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowRepeatabilityCV");
				_81702 = Reflection.GetProperty(typeof(DescriptivesTask), "RepeatabilityCoefficient");
				_81711 = Reflection.GetProperty(typeof(DescriptivesTask), "RepeatabilityPlot");
			}

			private static void InitialiseStatics_0_14()
			{
				_81722 = Reflection.GetProperty(typeof(YonXFitTask), "FitType");
				// The replicate flags come from the controller type for Y0 and Y1 separately,
				// giving two distinct handles.
				_81765 = Reflection.GetProperty(typeof(MethodComparisonAnalysisController), "Y0HasReplicates");
				_81770 = Reflection.GetProperty(typeof(MethodComparisonAnalysisController), "Y1HasReplicates");
				_81775 = Reflection.GetProperty(typeof(YonXFitTask), "ImprecisionSpecification");
				_81802 = Reflection.GetProperty(typeof(YonXFitTask), "ImprecisionX");
			}

			private static void InitialiseStatics_0_15()
			{
				_81815 = Reflection.GetProperty(typeof(YonXFitTask), "ImprecisionY");
				_81837 = Reflection.GetProperty(typeof(YonXFitTask), "Lambda");
				_81852 = Reflection.GetProperty(typeof(YonXFitTask), "PassingBablokMethod");
				_81871 = Reflection.GetProperty(typeof(YonXFitTask), "FitConfidenceLevel");
				// IsSpecified is resolved on ConfidenceLevel itself, so this handle applies to a
				// confidence-level value rather than to a task.
				_81878 = Reflection.GetProperty(typeof(ConfidenceLevel), "IsSpecified");
			}

			private static void InitialiseStatics_0_16()
			{
				_81883 = Reflection.GetProperty(typeof(YonXFitTask), "SimultaneousConfidenceBand");
				_81894 = Reflection.GetProperty(typeof(YonXFitTask), "IsBootstrapped");
				// The cast gives the null argument the static type Type[], which fixes the
				// overload of Reflection.GetMethod that the compiler binds to. This is the only
				// method lookup in these leaves; every other line resolves a property.
				_81899 = Reflection.GetMethod(typeof(YonXFitTask), "CustomizeBootstrap", (Type[])null);
				_81906 = Reflection.GetProperty(typeof(YonXFitTask), "ShowBootstrapOptions");
				_81918 = Reflection.GetProperty(typeof(YonXFitTask), "BootstrapReplications");
			}

			private static void InitialiseStatics_0_17()
			{
				_81925 = Reflection.GetProperty(typeof(YonXFitTask), "Seed");
				_81937 = Reflection.GetProperty(typeof(YonXFitTask), "PredictionConfidenceLevel");
				_81944 = Reflection.GetProperty(typeof(YonXFitTask), "SimultaneousPredictionInterval");
				_81971 = Reflection.GetProperty(typeof(YonXFitTask), "PredictionMethod");
				_82004 = Reflection.GetProperty(typeof(YonXFitTask), "PredictionIntervalSD");
			}

			private static void InitialiseStatics_0_18()
			{
				_82015 = Reflection.GetProperty(typeof(YonXFitTask), "ShowParameterEstimates");
				_82026 = Reflection.GetProperty(typeof(YonXFitTask), "ParameterConfidenceLevel");
				_82033 = Reflection.GetProperty(typeof(YonXFitTask), "ComputationMethod");
				_82061 = Reflection.GetProperty(typeof(YonXFitTask), "HypothesisTest");
				// TestId is resolved on the nested YonXFitTask.HypothesisTestTask type. The
				// similarly named types under LinearityTask, PredictTask and AgreementTask each
				// get their own lookup into separate fields.
				_82070 = Reflection.GetProperty(typeof(YonXFitTask.HypothesisTestTask), "TestId");
			}

			private static void InitialiseStatics_0_19()
			{
				// Hypotheses and HypothesesList are two separate properties, each with its own
				// handle. This pairing repeats for every HypothesisTestTask type in these leaves.
				_82077 = Reflection.GetProperty(typeof(YonXFitTask.HypothesisTestTask), "Hypotheses");
				_82082 = Reflection.GetProperty(typeof(YonXFitTask.HypothesisTestTask), "HypothesesList");
				_82091 = Reflection.GetProperty(typeof(YonXFitTask.HypothesisTestTask), "SignificanceLevel");
				_82100 = Reflection.GetProperty(typeof(YonXFitTask), "Residuals");
				_82107 = Reflection.GetProperty(typeof(YonXFitTask.ResidualsTask), "ResidualPlot");
			}

			private static void InitialiseStatics_0_20()
			{
				_82116 = Reflection.GetProperty(typeof(YonXFitTask.ResidualsTask), "ResidualType");
				// Type is looked up one level deeper, on ResidualsTask.ResidualPlotTask, while the
				// lines around it target ResidualsTask.
				_82123 = Reflection.GetProperty(typeof(YonXFitTask.ResidualsTask.ResidualPlotTask), "Type");
				_82132 = Reflection.GetProperty(typeof(YonXFitTask.ResidualsTask), "Histogram");
				_82141 = Reflection.GetProperty(typeof(YonXFitTask), "Linearity");
				_82148 = Reflection.GetProperty(typeof(YonXFitTask.LinearityTask), "CusumPlot");
			}

			private static void InitialiseStatics_0_21()
			{
				_82155 = Reflection.GetProperty(typeof(YonXFitTask.LinearityTask), "HypothesisTest");
				// This is LinearityTask.HypothesisTestTask, a separate type from the one used for
				// _82070. Its TestId therefore goes into a separate field.
				_82164 = Reflection.GetProperty(typeof(YonXFitTask.LinearityTask.HypothesisTestTask), "TestId");
				_82171 = Reflection.GetProperty(typeof(YonXFitTask.LinearityTask.HypothesisTestTask), "Hypotheses");
				_82176 = Reflection.GetProperty(typeof(YonXFitTask.LinearityTask.HypothesisTestTask), "HypothesesList");
				_82185 = Reflection.GetProperty(typeof(YonXFitTask.LinearityTask.HypothesisTestTask), "SignificanceLevel");
			}

			private static void InitialiseStatics_0_22()
			{
				_82198 = Reflection.GetProperty(typeof(DonZFitTask), "D");
				_82205 = Reflection.GetProperty(typeof(DonZFitTask), "Z");
				_82217 = Reflection.GetProperty(typeof(DonZFitTask), "BiasEstimator");
				_82225 = Reflection.GetProperty(typeof(DonZFitTask), "MeanFunction");
				_82238 = Reflection.GetProperty(typeof(DonZFitTask), "LoAEstimator");
			}

			private static void InitialiseStatics_0_23()
			{
				_82246 = Reflection.GetProperty(typeof(DonZFitTask), "SDFunction");
				_82274 = Reflection.GetProperty(typeof(DonZFitTask), "TestFunctions");
				_82283 = Reflection.GetProperty(typeof(DonZFitTask), "ShowParameterEstimates");
				_82294 = Reflection.GetProperty(typeof(DonZFitTask), "ParameterConfidenceLevel");
				_82348 = Reflection.GetProperty(typeof(DonZFitTask), "LoASD");
			}

			private static void InitialiseStatics_0_24()
			{
				_82357 = Reflection.GetProperty(typeof(DonZFitTask), "LoALevel");
				// PredictY comes from QuantitativeAnalysis, and LevelGoals from GoalSpecification,
				// in the middle of the DonZFitTask and PredictTask lookups.
				_82377 = Reflection.GetProperty(typeof(QuantitativeAnalysis), "PredictY");
				_82394 = Reflection.GetProperty(typeof(GoalSpecification), "LevelGoals");
				_82415 = Reflection.GetProperty(typeof(PredictTask), "ShowMean");
				_82424 = Reflection.GetProperty(typeof(PredictTask), "MeanConfidenceLevel");
			}

			private static void InitialiseStatics_0_25()
			{
				_82439 = Reflection.GetProperty(typeof(PredictTask), "ShowIndividual");
				_82451 = Reflection.GetProperty(typeof(PredictTask), "IndividualConfidenceLevel");
				_82466 = Reflection.GetProperty(typeof(PredictTask), "HypothesisTest");
				_82475 = Reflection.GetProperty(typeof(PredictTask.HypothesisTestTask), "TestId");
				_82484 = Reflection.GetProperty(typeof(PredictTask.HypothesisTestTask), "ShowDetail");
			}

			private static void InitialiseStatics_0_26()
			{
				_82491 = Reflection.GetProperty(typeof(PredictTask.HypothesisTestTask), "Hypotheses");
				_82496 = Reflection.GetProperty(typeof(PredictTask.HypothesisTestTask), "HypothesesList");
				_82505 = Reflection.GetProperty(typeof(PredictTask.HypothesisTestTask), "SignificanceLevel");
				_82602 = Reflection.GetProperty(typeof(QualitativeAnalysis), "Frequencies");
				_82609 = Reflection.GetProperty(typeof(FrequenciesTask), "ShowContingencyTable");
			}

			private static void InitialiseStatics_0_27()
			{
				_82622 = Reflection.GetProperty(typeof(FrequenciesTask), "ShowFrequency");
				_82629 = Reflection.GetProperty(typeof(FrequenciesTask), "ShowRelativeFrequency");
				_82638 = Reflection.GetProperty(typeof(FrequenciesTask), "ShowAgreement");
				_82647 = Reflection.GetProperty(typeof(FrequenciesTask), "AgreementMeasure");
				_82654 = Reflection.GetProperty(typeof(FrequenciesTask), "ConfidenceLevel");
			}

			private static void InitialiseStatics_0_28()
			{
				_82664 = Reflection.GetProperty(typeof(FrequenciesTask), "ComputationMethod");
				_82675 = Reflection.GetProperty(typeof(FrequenciesTask), "AgreementPlot");
				_82684 = Reflection.GetProperty(typeof(FrequenciesTask.AgreementPlotTask), "Layout");
				// Is2x2 is resolved on QualitativeAnalysis, between two lookups on
				// FrequenciesTask.AgreementPlotTask.
				_82694 = Reflection.GetProperty(typeof(QualitativeAnalysis), "Is2x2");
				_82699 = Reflection.GetProperty(typeof(FrequenciesTask.AgreementPlotTask), "PartialAgreement");
			}

			private static void InitialiseStatics_0_29()
			{
				_82715 = Reflection.GetProperty(typeof(QualitativeAnalysis), "Agreement");
				_82722 = Reflection.GetProperty(typeof(AgreementTask), "ParameterEstimate");
				_82729 = Reflection.GetProperty(typeof(AgreementTask.ParameterEstimateTask), "Estimator");
				_82744 = Reflection.GetProperty(typeof(AgreementTask.ParameterEstimateTask), "WeightFn");
				_82755 = Reflection.GetProperty(typeof(AgreementTask.ParameterEstimateTask), "ConfidenceLevel");
			}

			private static void InitialiseStatics_0_30()
			{
				// ConfidenceBounds and ConfidenceBoundsList are separate properties on
				// ParameterEstimateTask, each resolved into its own field.
				_82765 = Reflection.GetProperty(typeof(AgreementTask.ParameterEstimateTask), "ConfidenceBounds");
				_82770 = Reflection.GetProperty(typeof(AgreementTask.ParameterEstimateTask), "ConfidenceBoundsList");
				_82779 = Reflection.GetProperty(typeof(AgreementTask.ParameterEstimateTask), "ComputationMethod");
				_82788 = Reflection.GetProperty(typeof(AgreementTask), "HypothesisTest");
				_82795 = Reflection.GetProperty(typeof(AgreementTask.HypothesisTestTask), "TestId");
			}

			private static void InitialiseStatics_0_31()
			{
				// This last leaf holds only four lookups, one fewer than the other leaves shown.
				_82802 = Reflection.GetProperty(typeof(AgreementTask.HypothesisTestTask), "Hypotheses");
				_82807 = Reflection.GetProperty(typeof(AgreementTask.HypothesisTestTask), "HypothesesList");
				_82816 = Reflection.GetProperty(typeof(AgreementTask.HypothesisTestTask), "HypothesizedValue");
				_82823 = Reflection.GetProperty(typeof(AgreementTask.HypothesisTestTask), "SignificanceLevel");
			}

			private static void InitialiseStatics_1_0()
			{
				// Each first-level group runs five consecutive leaves. Leaf k runs inside group k
				// / 5 using integer division; for example, leaf 0_17 gives 17 / 5 = 3 and runs in
				// InitialiseStatics_1_3, which calls 0_15 to 0_19.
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

			private static void InitialiseStatics_1_6()
			{
				// This group runs only the two remaining leaves, 0_30 and 0_31. That follows the
				// same rule, since 30 / 5 = 6 and 31 / 5 = 6.
				InitialiseStatics_0_30();
				InitialiseStatics_0_31();
			}

			private static void InitialiseStatics_2_0()
			{
				// The second level applies the same split to the groups: group j runs inside 2_(j
				// / 5). This method therefore covers groups 1_0 to 1_4, that is, leaves 0_0 to
				// 0_24.
				InitialiseStatics_1_0();
				InitialiseStatics_1_1();
				InitialiseStatics_1_2();
				InitialiseStatics_1_3();
				InitialiseStatics_1_4();
			}

			private static void InitialiseStatics_2_1()
			{
				// Groups 1_5 and 1_6 give 5 / 5 = 1 and 6 / 5 = 1, so this method covers leaves
				// 0_25 to 0_31.
				InitialiseStatics_1_5();
				InitialiseStatics_1_6();
			}

			private static void InitialiseStatics()
			{
				// Running 2_0 and then 2_1 reaches all 32 leaves exactly once, in ascending order.
				// Any new leaf must be added to one of the first-level groups, or its fields are
				// never assigned.
				InitialiseStatics_2_0();
				InitialiseStatics_2_1();
			}
		}
		
		#endregion
	}
}

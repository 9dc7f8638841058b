/*
 * Looks up methods, properties and one field on analysis controllers and task analysis classes by
 * name and, for methods, by parameter types. Each handle is stored in a static field of
 * RibbonBuilder whose name is an underscore followed by a number. Each InitialiseStatics method
 * sets exactly five of these fields and reads none of them, so the methods do not depend on each
 * other's order. Any code that reads a field must still run after the method that sets it. Because
 * the targets are named by strings, the compiler does not check them: renaming a target member or
 * changing its parameter types still compiles, but the lookup no longer names an existing member.
 */
using System.Resources;
using System.Reflection;
using System;

using Core = IxmeRa.Core;

using IxmeRa.ExcelAddin;
using IxmeRa.ExcelAddin.Excel;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using IxmeRa.UI.Windows;
using Services = IxmeRa.Services;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Finds the process control chart creators and the Pareto plot creator. Each type
			/// array lists the target's parameters in declared order, so an overload is chosen by
			/// its exact signature. For example, CreateLeveyJenningsPlot is matched with a single
			/// Dataset parameter, while CreateAttributeShewhartPlot must take a Dataset followed by
			/// the Types enum nested in ShewhartPlotTask.
			/// </summary>
			private static void InitialiseStatics_0_23()
			{
				_6187 = Stdlib.Reflection.GetMethod(typeof(Analyses.ProcessControl.ProcessControlAnalysisController), "CreateLeveyJenningsPlot", new System.Type[] { typeof(Core.Dataset) });
				// The second parameter type is nested three levels deep, so moving or renaming
				// ShewhartPlotTask or its Types enum changes the signature this array has to
				// match.
				_6199 = Stdlib.Reflection.GetMethod(typeof(Analyses.ProcessControl.ProcessControlAnalysisController), "CreateAttributeShewhartPlot", new System.Type[] { typeof(Core.Dataset), typeof(Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types) });
				_6237 = Stdlib.Reflection.GetMethod(typeof(Analyses.ProcessControl.ProcessControlAnalysisController), "CreateMovingAveragePlot", new System.Type[] { typeof(Core.Dataset), typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask.Types) });
				_6255 = Stdlib.Reflection.GetMethod(typeof(Analyses.ProcessControl.ProcessControlAnalysisController), "CreateCUSUMPlot", new System.Type[] { typeof(Core.Dataset) });
				// Pareto has its own controller, so this handle is found on
				// ParetoAnalysisController and not on the process control controller used by the
				// four lines above.
				_6269 = Stdlib.Reflection.GetMethod(typeof(Analyses.Pareto.ParetoAnalysisController), "CreateParetoPlot", new System.Type[] { typeof(Core.Dataset), typeof(Analyses.Pareto.Tasks.Categorical.ParetoPlotTask.GalleryIds) });
			}

			/// <summary>
			/// Mixes controller method lookups with one property lookup on Addin. Property handles
			/// are found by name alone, with no type array.
			/// </summary>
			private static void InitialiseStatics_0_24()
			{
				_6285 = Stdlib.Reflection.GetMethod(typeof(Analyses.ProcessControl.ProcessControlAnalysisController), "CreateCapability", new System.Type[] { typeof(Core.Dataset), typeof(Analyses.ProcessControl.Tasks.ProcessVariableAnalysis.CapabilityGalleryIds) });
				// Unlike its neighbours, this target is a property of Addin itself and not a
				// member of an analysis controller.
				_6299 = Stdlib.Reflection.GetProperty(typeof(Addin), "IsMedicalLicenced");
				_6321 = Stdlib.Reflection.GetMethod(typeof(Analyses.MethodComparison.MethodComparisonAnalysisController), "CreateScatterPlot", new System.Type[] { typeof(Core.Dataset) });
				_6331 = Stdlib.Reflection.GetMethod(typeof(Analyses.MethodComparison.MethodComparisonAnalysisController), "CreateDifferencePlot", new System.Type[] { typeof(Core.Dataset) });
				_6341 = Stdlib.Reflection.GetMethod(typeof(Analyses.MethodComparison.MethodComparisonAnalysisController), "CreateMountainPlot", new System.Type[] { typeof(Core.Dataset) });
			}

			/// <summary>
			/// Finds the method comparison creators. CreateDZFit and CreateXYFit each take a
			/// FitTypes enum, but from different task classes, DonZFitTask and YonXFitTask.
			/// Swapping the two types would describe a signature neither target has.
			/// </summary>
			private static void InitialiseStatics_0_25()
			{
				// CreateLoA takes its estimator enum from DonZFitTask, the same task class whose
				// FitTypes enum CreateDZFit uses three lines below.
				_6353 = Stdlib.Reflection.GetMethod(typeof(Analyses.MethodComparison.MethodComparisonAnalysisController), "CreateLoA", new System.Type[] { typeof(Core.Dataset), typeof(Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.LoAEstimators) });
				_6373 = Stdlib.Reflection.GetMethod(typeof(Analyses.MethodComparison.MethodComparisonAnalysisController), "CreateBinary", new System.Type[] { typeof(Core.Dataset) });
				_6383 = Stdlib.Reflection.GetMethod(typeof(Analyses.MethodComparison.MethodComparisonAnalysisController), "CreateSemiQuantitative", new System.Type[] { typeof(Core.Dataset) });
				_6425 = Stdlib.Reflection.GetMethod(typeof(Analyses.MethodComparison.MethodComparisonAnalysisController), "CreateDZFit", new System.Type[] { typeof(Core.Dataset), typeof(Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.FitTypes) });
				_6445 = Stdlib.Reflection.GetMethod(typeof(Analyses.MethodComparison.MethodComparisonAnalysisController), "CreateXYFit", new System.Type[] { typeof(Core.Dataset), typeof(Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.FitTypes) });
			}

			/// <summary>
			/// Finds the measurement system analysis creators, each matched with a single Dataset
			/// parameter. The precision variants here and in the next method are separate method
			/// names, not overloads, so each needs its own field.
			/// </summary>
			private static void InitialiseStatics_0_26()
			{
				_6529 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreateMSA", new System.Type[] { typeof(Core.Dataset) });
				_6543 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreateBias", new System.Type[] { typeof(Core.Dataset) });
				_6557 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreatePrecision", new System.Type[] { typeof(Core.Dataset) });
				_6567 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreatePrecision1Factor", new System.Type[] { typeof(Core.Dataset) });
				_6577 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreatePrecision2Factors", new System.Type[] { typeof(Core.Dataset) });
			}

			/// <summary>
			/// Finishes the measurement system lookups and begins the diagnostic performance ones.
			/// The declaring type changes only at the last assignment.
			/// </summary>
			private static void InitialiseStatics_0_27()
			{
				_6587 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreatePrecision3Factors", new System.Type[] { typeof(Core.Dataset) });
				_6599 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreatePrecisionProfile", new System.Type[] { typeof(Core.Dataset) });
				_6611 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreateLoD", new System.Type[] { typeof(Core.Dataset) });
				_6623 = Stdlib.Reflection.GetMethod(typeof(Analyses.MSA.MeasurementSystemAnalysisController), "CreateLinearity", new System.Type[] { typeof(Core.Dataset) });
				_6641 = Stdlib.Reflection.GetMethod(typeof(Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "CreateFrequencyDistributionPlots", new System.Type[] { typeof(Core.Dataset) });
			}

			/// <summary>
			/// Finds the ROC and binary task creators on the diagnostic performance controller,
			/// then the first reference interval creator. All five are matched with a single
			/// Dataset parameter.
			/// </summary>
			private static void InitialiseStatics_0_28()
			{
				_6653 = Stdlib.Reflection.GetMethod(typeof(Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "CreateDefaultROCTasks", new System.Type[] { typeof(Core.Dataset) });
				_6663 = Stdlib.Reflection.GetMethod(typeof(Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "CompareIndependentROCCurves", new System.Type[] { typeof(Core.Dataset) });
				_6673 = Stdlib.Reflection.GetMethod(typeof(Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "ComparePairedROCCurves", new System.Type[] { typeof(Core.Dataset) });
				_6685 = Stdlib.Reflection.GetMethod(typeof(Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController), "CreateDefaultBinaryTasks", new System.Type[] { typeof(Core.Dataset) });
				_6697 = Stdlib.Reflection.GetMethod(typeof(Analyses.ReferenceInterval.ReferenceIntervalAnalysisController), "CreateDefaultTasks", new System.Type[] { typeof(Core.Dataset) });
			}

			/// <summary>
			/// CreateIntervalEstimate is the only lookup here with a second parameter, the
			/// Estimators enum nested in ReferenceIntervalTask. CreateFitProportionalHazards is
			/// found on FitModelAnalysisController, even though it sits among the survival lookups.
			/// </summary>
			private static void InitialiseStatics_0_29()
			{
				_6709 = Stdlib.Reflection.GetMethod(typeof(Analyses.ReferenceInterval.ReferenceIntervalAnalysisController), "CreateIntervalEstimate", new System.Type[] { typeof(Core.Dataset), typeof(Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators) });
				_6753 = Stdlib.Reflection.GetMethod(typeof(Analyses.ReferenceInterval.ReferenceIntervalAnalysisController), "CreateTransferInterval", new System.Type[] { typeof(Core.Dataset) });
				_6771 = Stdlib.Reflection.GetMethod(typeof(Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController), "CreateKaplanMeierSurvival", new System.Type[] { typeof(Core.Dataset) });
				_6781 = Stdlib.Reflection.GetMethod(typeof(Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController), "CreateCompareSurvivalFunctions", new System.Type[] { typeof(Core.Dataset) });
				_6793 = Stdlib.Reflection.GetMethod(typeof(Analyses.FitModel.FitModelAnalysisController), "CreateFitProportionalHazards", new System.Type[] { typeof(Core.Dataset) });
			}
			
			/// <summary>
			/// From here the targets move from controllers taking a Dataset to the Distribution
			/// task analysis classes. Their Create methods take only a gallery, test or estimator
			/// identifier, or are looked up with no type list.
			/// </summary>
			private static void InitialiseStatics_0_30()
			{
				// This is the only lookup whose parameter is a ribbon type and not an analysis
				// type, so a change to the signature of ActivateEditAnalysis must be copied into
				// this array.
				_6800 = Stdlib.Reflection.GetMethod(typeof(Addin), "ActivateEditAnalysis", new System.Type[] { typeof(IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl) });
				// This target is resolved with GetField and not GetProperty, so it has to stay a
				// field on the nested WorksheetState type for this lookup to name it.
				_6816 = Stdlib.Reflection.GetField(typeof(Addin.WorksheetState), "EnableAnalysisSpecificCommands");
				// The parameter is the GalleryIds type nested in HistogramPlotTask closed over
				// Distribution's FrequencyDistributionTask. Each closed generic is its own type,
				// so the type argument must be exactly the one the target method declares.
				_6830 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateHistogram", new System.Type[] { typeof(IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>.GalleryIds) });
				_6845 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateUnivariatePlot", new System.Type[] { typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.GalleryIds) });
				// A null type array is passed instead of a list of parameters. How that selects
				// among members named CreateMomentsTable is decided inside
				// Stdlib.Reflection.GetMethod.
				_6886 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateMomentsTable", (System.Type[])null);
			}

			/// <summary>
			/// Finds table, plot and test creators for quantitative distribution analysis. The plot
			/// and test lookups name GalleryIds or TestIds nested in shared generic tasks closed
			/// over Distribution task classes.
			/// </summary>
			private static void InitialiseStatics_0_31()
			{
				_6893 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateMedianQuartilesTable", (System.Type[])null);
				_6900 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateQuantilesTable", (System.Type[])null);
				_6911 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateECDFPlot", new System.Type[] { typeof(IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds) });
				// CreateNormalPlot and CreateNormalityTest both close their generic task over the
				// same NormalityTask, but one takes the GalleryIds type and the other the TestIds
				// type.
				_6928 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateNormalPlot", new System.Type[] { typeof(IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.GalleryIds) });
				_6945 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateNormalityTest", new System.Type[] { typeof(IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>.TestIds) });
			}

			/// <summary>
			/// Finds the estimate and test creators, each keyed by an enum nested in LocationTask
			/// or DispersionTask, then the Descriptives property.
			/// </summary>
			private static void InitialiseStatics_0_32()
			{
				_6964 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateLocationParameterEstimate", new System.Type[] { typeof(Analyses.Distribution.Tasks.Quantitative.LocationTask.Estimators) });
				_6977 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateDispersionParameterEstimate", new System.Type[] { typeof(Analyses.Distribution.Tasks.Quantitative.DispersionTask.Estimators) });
				_6988 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateLocationTest", new System.Type[] { typeof(Analyses.Distribution.Tasks.Quantitative.LocationTask.TestIds) });
				_7011 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "CreateDispersionTest", new System.Type[] { typeof(Analyses.Distribution.Tasks.Quantitative.DispersionTask.TestIds) });
				// Starts a run that continues into InitialiseStatics_0_35. For each task, a
				// property and its Remove...Task method are looked up one after the other:
				// Descriptives, FrequencyDistribution, EmpericalCDF, Normality, Location and
				// Dispersion.
				_7027 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "Descriptives");
			}

			private static void InitialiseStatics_0_33()
			{
				_7035 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "RemoveDescriptivesTask", (System.Type[])null);
				_7045 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "FrequencyDistribution");
				_7053 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "RemoveFrequencyDistributionTask", (System.Type[])null);
				// The name string must match the declared property exactly, character for
				// character and including case.
				_7063 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "EmpericalCDF");
				_7071 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "RemoveEmpericalCDFTask", (System.Type[])null);
			}

			private static void InitialiseStatics_0_34()
			{
				_7081 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "Normality");
				_7089 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "RemoveNormalityTask", (System.Type[])null);
				_7099 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "Location");
				_7107 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "RemoveLocationTask", (System.Type[])null);
				_7117 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "Dispersion");
			}

			/// <summary>
			/// Ends the quantitative distribution lookups with RemoveDispersionTask and
			/// ResetDefaultTasks, then moves to CategoricalAnalysis in the same Distribution
			/// namespace.
			/// </summary>
			private static void InitialiseStatics_0_35()
			{
				_7125 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "RemoveDispersionTask", (System.Type[])null);
				// ResetDefaultTasks is looked up again on each analysis class, here and on the
				// categorical and CompareGroups classes, because each handle belongs to the type
				// it was found on.
				_7134 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.QuantitativeAnalysis), "ResetDefaultTasks", (System.Type[])null);
				_7148 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "CreateFrequencyPlot", new System.Type[] { typeof(IxmeRa.Analyses.Distribution.Tasks.Categorical.FrequenciesTask.GalleryIds) });
				_7169 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "CreateFrequenciesTable", (System.Type[])null);
				_7182 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "YHas2Categories");
			}

			/// <summary>
			/// Finds the categorical distribution estimate and test creators, keyed by enums nested
			/// in ProportionsTask. Then come the Frequencies and Proportions property and Remove
			/// pairs, which end at the start of InitialiseStatics_0_37.
			/// </summary>
			private static void InitialiseStatics_0_36()
			{
				_7187 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "CreateParameterEstimate", new System.Type[] { typeof(Analyses.Distribution.Tasks.Categorical.ProportionsTask.Estimators) });
				_7200 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "CreateProportionsTest", new System.Type[] { typeof(Analyses.Distribution.Tasks.Categorical.ProportionsTask.TestIds) });
				_7224 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "Frequencies");
				_7232 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "RemoveFrequenciesTask", (System.Type[])null);
				_7242 = Stdlib.Reflection.GetProperty(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "Proportions");
			}

			/// <summary>
			/// After the last categorical distribution lookups, this switches to the CompareGroups
			/// QuantitativeAnalysis class. Several method names repeat those of the Distribution
			/// class, but they are found on a different type with different generic arguments.
			/// </summary>
			private static void InitialiseStatics_0_37()
			{
				_7250 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "RemoveProportionsTask", (System.Type[])null);
				_7259 = Stdlib.Reflection.GetMethod(typeof(Analyses.Distribution.Tasks.CategoricalAnalysis), "ResetDefaultTasks", (System.Type[])null);
				// This has the same method name as the target of _6845, but the GalleryIds type is
				// closed over CompareGroups' DescriptivesTask, so the two are different signatures
				// on different classes.
				_7283 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateUnivariatePlot", new System.Type[] { typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>.GalleryIds) });
				_7324 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateMomentsTable", (System.Type[])null);
				_7331 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateMedianQuartilesTable", (System.Type[])null);
			}

			/// <summary>
			/// Finds the CompareGroups quantitative plot and test creators.
			/// CreateDefaultNormalityTest is looked up with no type list, whereas Distribution's
			/// CreateNormalityTest is matched with a TestIds parameter.
			/// </summary>
			private static void InitialiseStatics_0_38()
			{
				_7342 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateECDFPlot", new System.Type[] { typeof(IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.EmpericalCDFTask>.GalleryIds) });
				_7353 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateNormalPlot", new System.Type[] { typeof(IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.NormalityTask>.GalleryIds) });
				_7362 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateDefaultNormalityTest", (System.Type[])null);
				// The TestIds type comes from the CompareGroups DispersionTask, not from the
				// Distribution task of the same name used for _7011.
				_7371 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateDispersionHomogeneityTest", new System.Type[] { typeof(Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds) });
				_7392 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "Is2Groups");
			}

			/// <summary>
			/// CreateLocationDifferenceTest and CreateLocationEquivalenceTest take the same
			/// LocationTask.TestIds parameter and differ only by method name, so the string alone
			/// decides which handle each field receives.
			/// </summary>
			private static void InitialiseStatics_0_39()
			{
				_7397 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateLocationDifferenceTest", new System.Type[] { typeof(Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds) });
				_7410 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateLocationEquivalenceTest", new System.Type[] { typeof(Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds) });
				_7427 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateLocationParameterEstimate", new System.Type[] { typeof(Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators) });
				_7444 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "IsKGroups");
				// This parameter is the Methods enum nested in MultipleComparisonTask, the only
				// lookup in this group keyed by that task.
				_7453 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "CreateMultipleComparisons", new System.Type[] { typeof(Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods) });
			}

			/// <summary>
			/// Begins the property and Remove pairs for CompareGroups quantitative tasks, which run
			/// through InitialiseStatics_0_42: Descriptives, EmpericalCDF, Normality, Location,
			/// Dispersion and MultipleComparisons. Unlike the Distribution class, no
			/// FrequencyDistribution pair is looked up here.
			/// </summary>
			private static void InitialiseStatics_0_40()
			{
				_7491 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "Descriptives");
				_7499 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "RemoveDescriptivesTask", (System.Type[])null);
				_7509 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "EmpericalCDF");
				_7517 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "RemoveEmpericalCDFTask", (System.Type[])null);
				_7527 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "Normality");
			}

			private static void InitialiseStatics_0_41()
			{
				// These handles pair with the Normality, Location and Dispersion properties, which
				// are looked up on the same CompareGroups class.
				_7535 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "RemoveNormalityTask", (System.Type[])null);
				_7545 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "Location");
				_7553 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "RemoveLocationTask", (System.Type[])null);
				_7563 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "Dispersion");
				_7571 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "RemoveDispersionTask", (System.Type[])null);
			}

			/// <summary>
			/// Finishes the quantitative pairs with MultipleComparisons and ResetDefaultTasks, then
			/// starts on the CompareGroups CategoricalAnalysis class.
			/// </summary>
			private static void InitialiseStatics_0_42()
			{
				_7581 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "MultipleComparisons");
				_7589 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "RemoveMultipleComparisonsTask", (System.Type[])null);
				_7598 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.QuantitativeAnalysis), "ResetDefaultTasks", (System.Type[])null);
				_7612 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "CreateFrequencyPlot", new System.Type[] { typeof(IxmeRa.Analyses.CompareGroups.Tasks.Categorical.FrequenciesTask.GalleryIds) });
				// Like the other creators without arguments in this file, this is looked up with a
				// null type array.
				_7627 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "CreateContingencyTable", (System.Type[])null);
			}

			/// <summary>
			/// Finds the Is2x2 property, then the categorical estimate and difference-test
			/// creators, keyed by enums nested in the CompareGroups ProportionsTask, then the
			/// mosaic plot creator and the Frequencies property.
			/// </summary>
			private static void InitialiseStatics_0_43()
			{
				_7640 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "Is2x2");
				_7645 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "CreateParameterEstimate", new System.Type[] { typeof(Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators) });
				_7660 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "CreateProportionsDifferenceTest", new System.Type[] { typeof(Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds) });
				_7677 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "CreateMosaicPlot", (System.Type[])null);
				_7693 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "Frequencies");
			}

			/// <summary>
			/// Finishes the CompareGroups categorical pairs and its ResetDefaultTasks, then makes
			/// the first lookup on the ComparePairs QuantitativeAnalysis class.
			/// </summary>
			private static void InitialiseStatics_0_44()
			{
				_7701 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "RemoveFrequenciesTask", (System.Type[])null);
				_7711 = Stdlib.Reflection.GetProperty(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "Proportions");
				_7719 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "RemoveProportionsTask", (System.Type[])null);
				_7728 = Stdlib.Reflection.GetMethod(typeof(Analyses.CompareGroups.Tasks.CategoricalAnalysis), "ResetDefaultTasks", (System.Type[])null);
				// This is a third CreateUnivariatePlot target, matched by a GalleryIds type closed
				// over ComparePairs' own DescriptivesTask. It is distinct from the handles in
				// _6845 and _7283.
				_7752 = Stdlib.Reflection.GetMethod(typeof(Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "CreateUnivariatePlot", new System.Type[] { typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>.GalleryIds) });
			}
		}
	}
}

/*
 * Supplies the add-in's initialisation data through three kinds of method. One returns a new
 * dictionary that maps string keys to resource objects. One assembles style definitions. Three
 * overloads of GetUI each assemble a UI container for a given analysis and the add-in. The style
 * and UI methods share one pattern: create a fresh builder, copy any inputs into its fields, call
 * its numbered Part methods in strictly ascending order on that one instance, then read the result
 * from one of its fields. No state is kept between calls, since every method creates its own
 * dictionary or builder.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	using System.Collections.Generic;

	public partial class Initialisation : Addin.IInitialisation
	{
		/// <summary>
		/// Builds a new dictionary on every call, so a caller may add, remove or replace entries
		/// without affecting the next caller. Each value is read from its resource property while
		/// the dictionary is being built, so if any property getter throws, the whole call fails
		/// and no dictionary is returned. Values are typed as object, so a consumer must cast to
		/// the type it expects. A key that is not present makes the indexer throw
		/// KeyNotFoundException, while TryGetValue returns false.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, object> GetResourceDictionary() { 
				// Keys must be unique. The collection initializer calls Add for each entry, and a
				// repeated key throws an ArgumentException at run time, not at compile time.
				// Lookups use the default string comparer, so the keys are case-sensitive: "Help"
				// and "help" would be two separate entries. Entries come from two resource
				// classes: the add-in's own Properties.Resources and
				// IxmeRa.Analyses.Properties.Resources. A new entry must name a resource that
				// exists in the class it points to.
				return new System.Collections.Generic.Dictionary<string, object>() { 
				{ "Accept", IxmeRa.ExcelAddin.Properties.Resources.Accept },
				{ "Reject", IxmeRa.ExcelAddin.Properties.Resources.Reject },
				{ "GotoReportMonoline", IxmeRa.ExcelAddin.Properties.Resources.GotoReportMonoline },
				{ "GotoReport", IxmeRa.ExcelAddin.Properties.Resources.GotoReport },
				{ "DefineDatasetMonoline", IxmeRa.ExcelAddin.Properties.Resources.DefineDatasetMonoline },
				{ "DefineDataset", IxmeRa.ExcelAddin.Properties.Resources.DefineDataset },
				{ "FilterMonoline", IxmeRa.ExcelAddin.Properties.Resources.FilterMonoline },
				{ "Filter", IxmeRa.ExcelAddin.Properties.Resources.Filter },
				{ "ExcludeObservationMonoline", IxmeRa.ExcelAddin.Properties.Resources.ExcludeObservationMonoline },
				{ "ExcludeObservation", IxmeRa.ExcelAddin.Properties.Resources.ExcludeObservation },
				{ "RefreshReportMonoline", IxmeRa.ExcelAddin.Properties.Resources.RefreshReportMonoline },
				{ "RefreshReport", IxmeRa.ExcelAddin.Properties.Resources.RefreshReport },
				{ "EditReportMonoline", IxmeRa.ExcelAddin.Properties.Resources.EditReportMonoline },
				{ "EditReport", IxmeRa.ExcelAddin.Properties.Resources.EditReport },
				{ "GotoDatasetMonoline", IxmeRa.ExcelAddin.Properties.Resources.GotoDatasetMonoline },
				{ "GotoDataset", IxmeRa.ExcelAddin.Properties.Resources.GotoDataset },
				{ "CloneReportMonoline", IxmeRa.ExcelAddin.Properties.Resources.CloneReportMonoline },
				{ "CloneReport", IxmeRa.ExcelAddin.Properties.Resources.CloneReport },
				{ "DeleteReportMonoline", IxmeRa.ExcelAddin.Properties.Resources.DeleteReportMonoline },
				{ "DeleteReport", IxmeRa.ExcelAddin.Properties.Resources.DeleteReport },
				{ "PrintMonoline", IxmeRa.ExcelAddin.Properties.Resources.PrintMonoline },
				{ "Print", IxmeRa.ExcelAddin.Properties.Resources.Print },
				{ "Distribution", IxmeRa.Analyses.Properties.Resources.Distribution },
				{ "Histogram", IxmeRa.Analyses.Properties.Resources.Histogram },
				{ "HistogramGalleryBar", IxmeRa.Analyses.Properties.Resources.HistogramGalleryBar },
				{ "HistogramGalleryBarOverlayLine", IxmeRa.Analyses.Properties.Resources.HistogramGalleryBarOverlayLine },
				{ "HistogramGalleryPolygon", IxmeRa.Analyses.Properties.Resources.HistogramGalleryPolygon },
				{ "UnivariatePlot", IxmeRa.Analyses.Properties.Resources.UnivariatePlot },
				{ "UnivariatePlotGalleryDot", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryDot },
				{ "UnivariatePlotGalleryMeanDot", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryMeanDot },
				{ "UnivariatePlotGalleryBox", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryBox },
				{ "UnivariatePlotGalleryBlank", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryBlank },
				{ "UnivariatePlotGalleryMeanLine", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryMeanLine },
				{ "UnivariatePlotGalleryBoxNotched", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryBoxNotched },
				{ "UnivariatePlotGalleryMeanDiamond", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryMeanDiamond },
				{ "UnivariatePlotGalleryOutlierBox", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryOutlierBox },
				{ "UnivariatePlotGalleryMeanErrorbar", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryMeanErrorbar },
				{ "UnivariatePlotGalleryOutlierBoxNotched", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryOutlierBoxNotched },
				{ "UnivariatePlotGalleryMeanBand", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryMeanBand },
				{ "UnivariatePlotGalleryQuantileBox", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGalleryQuantileBox },
				{ "CDFPlot", IxmeRa.Analyses.Properties.Resources.CDFPlot },
				{ "CDFPlotGalleryLine", IxmeRa.Analyses.Properties.Resources.CDFPlotGalleryLine },
				{ "CDFPlotGalleryBand", IxmeRa.Analyses.Properties.Resources.CDFPlotGalleryBand },
				{ "NormalPlot", IxmeRa.Analyses.Properties.Resources.NormalPlot },
				{ "NormalPlotGalleryLine", IxmeRa.Analyses.Properties.Resources.NormalPlotGalleryLine },
				{ "NormalPlotGalleryBand", IxmeRa.Analyses.Properties.Resources.NormalPlotGalleryBand },
				{ "FrequencyPlot", IxmeRa.Analyses.Properties.Resources.FrequencyPlot },
				{ "FrequencyPlotGalleryBar", IxmeRa.Analyses.Properties.Resources.FrequencyPlotGalleryBar },
				{ "FrequencyPlotStacked1", IxmeRa.Analyses.Properties.Resources.FrequencyPlotStacked1 },
				{ "FrequencyPlotGalleryBarStacked100", IxmeRa.Analyses.Properties.Resources.FrequencyPlotGalleryBarStacked100 },
				{ "FrequencyPlotGalleryPie", IxmeRa.Analyses.Properties.Resources.FrequencyPlotGalleryPie },
				{ "CompareGroups", IxmeRa.Analyses.Properties.Resources.CompareGroups },
				{ "UnivariatePlotGrouped", IxmeRa.Analyses.Properties.Resources.UnivariatePlotGrouped },
				{ "FrequencyPlotGrouped", IxmeRa.Analyses.Properties.Resources.FrequencyPlotGrouped },
				{ "FrequencyPlotClustered", IxmeRa.Analyses.Properties.Resources.FrequencyPlotClustered },
				{ "FrequencyPlotStacked100", IxmeRa.Analyses.Properties.Resources.FrequencyPlotStacked100 },
				{ "MosaicPlot", IxmeRa.Analyses.Properties.Resources.MosaicPlot },
				{ "ComparePairs", IxmeRa.Analyses.Properties.Resources.ComparePairs },
				{ "DifferencePlot", IxmeRa.Analyses.Properties.Resources.DifferencePlot },
				{ "FitModel", IxmeRa.Analyses.Properties.Resources.FitModel },
				{ "ScatterPlot", IxmeRa.Analyses.Properties.Resources.ScatterPlot },
				{ "FitLine", IxmeRa.Analyses.Properties.Resources.FitLine },
				{ "FitPolynomial", IxmeRa.Analyses.Properties.Resources.FitPolynomial },
				{ "FitLogarithmic", IxmeRa.Analyses.Properties.Resources.FitLogarithmic },
				{ "FitExponential", IxmeRa.Analyses.Properties.Resources.FitExponential },
				{ "FitPower", IxmeRa.Analyses.Properties.Resources.FitPower },
				{ "FitLogistic", IxmeRa.Analyses.Properties.Resources.FitLogistic },
				{ "Correlation", IxmeRa.Analyses.Properties.Resources.Correlation },
				{ "ScatterPlotGallery", IxmeRa.Analyses.Properties.Resources.ScatterPlotGallery },
				{ "ScatterPlotGalleryHistograms", IxmeRa.Analyses.Properties.Resources.ScatterPlotGalleryHistograms },
				{ "ScatterPlotGalleryHistogramsEllipse", IxmeRa.Analyses.Properties.Resources.ScatterPlotGalleryHistogramsEllipse },
				{ "ScatterPlotMatrix", IxmeRa.Analyses.Properties.Resources.ScatterPlotMatrix },
				{ "ScatterPlotMatrixGallery", IxmeRa.Analyses.Properties.Resources.ScatterPlotMatrixGallery },
				{ "ScatterPlotMatrixGalleryHistograms", IxmeRa.Analyses.Properties.Resources.ScatterPlotMatrixGalleryHistograms },
				{ "ScatterPlotMatrixGalleryHistogramsEllipse", IxmeRa.Analyses.Properties.Resources.ScatterPlotMatrixGalleryHistogramsEllipse },
				{ "Multivariate", IxmeRa.Analyses.Properties.Resources.Multivariate },
				{ "BiPlot", IxmeRa.Analyses.Properties.Resources.BiPlot },
				{ "BiPlotGalleryCovariance", IxmeRa.Analyses.Properties.Resources.BiPlotGalleryCovariance },
				{ "BiPlotGalleryPrediction", IxmeRa.Analyses.Properties.Resources.BiPlotGalleryPrediction },
				{ "BiPlotGalleryCorrelation", IxmeRa.Analyses.Properties.Resources.BiPlotGalleryCorrelation },
				{ "ControlChart", IxmeRa.Analyses.Properties.Resources.ControlChart },
				{ "Pareto", IxmeRa.Analyses.Properties.Resources.Pareto },
				{ "ParetoGallery1", IxmeRa.Analyses.Properties.Resources.ParetoGallery1 },
				{ "ParetoGalleryMatrix", IxmeRa.Analyses.Properties.Resources.ParetoGalleryMatrix },
				{ "Capability", IxmeRa.Analyses.Properties.Resources.Capability },
				{ "Capability1", IxmeRa.Analyses.Properties.Resources.Capability1 },
				{ "Capability3", IxmeRa.Analyses.Properties.Resources.Capability3 },
				{ "Agreement", IxmeRa.Analyses.Properties.Resources.Agreement },
				{ "ScatterPlotIdentity", IxmeRa.Analyses.Properties.Resources.ScatterPlotIdentity },
				{ "DifferencePlotIdentity", IxmeRa.Analyses.Properties.Resources.DifferencePlotIdentity },
				{ "MountainPlot", IxmeRa.Analyses.Properties.Resources.MountainPlot },
				{ "AgreementPlot2x2", IxmeRa.Analyses.Properties.Resources.AgreementPlot2x2 },
				{ "MSA", IxmeRa.Analyses.Properties.Resources.MSA },
				{ "Bias", IxmeRa.Analyses.Properties.Resources.Bias },
				{ "Precision", IxmeRa.Analyses.Properties.Resources.Precision },
				{ "PrecisionProfile", IxmeRa.Analyses.Properties.Resources.PrecisionProfile },
				{ "LoD", IxmeRa.Analyses.Properties.Resources.LoD },
				{ "Linearity", IxmeRa.Analyses.Properties.Resources.Linearity },
				{ "DiagnosticPerformance", IxmeRa.Analyses.Properties.Resources.DiagnosticPerformance },
				{ "BiHistogram", IxmeRa.Analyses.Properties.Resources.BiHistogram },
				{ "ROCPlot", IxmeRa.Analyses.Properties.Resources.ROCPlot },
				{ "MosaicPlot2x2", IxmeRa.Analyses.Properties.Resources.MosaicPlot2x2 },
				{ "Histogram1", IxmeRa.Analyses.Properties.Resources.Histogram1 },
				{ "SurvivalReliability", IxmeRa.Analyses.Properties.Resources.SurvivalReliability },
				{ "TestNormality", IxmeRa.Analyses.Properties.Resources.TestNormality },
				{ "Estimator", IxmeRa.Analyses.Properties.Resources.Estimator },
				{ "TestLocation", IxmeRa.Analyses.Properties.Resources.TestLocation },
				{ "TestDispersion", IxmeRa.Analyses.Properties.Resources.TestDispersion },
				{ "TasksMonoline", IxmeRa.ExcelAddin.Properties.Resources.TasksMonoline },
				{ "Tasks", IxmeRa.ExcelAddin.Properties.Resources.Tasks },
				{ "TestProportions", IxmeRa.Analyses.Properties.Resources.TestProportions },
				{ "CDFPlotGrouped", IxmeRa.Analyses.Properties.Resources.CDFPlotGrouped },
				{ "NormalPlotGrouped", IxmeRa.Analyses.Properties.Resources.NormalPlotGrouped },
				{ "Compare", IxmeRa.Analyses.Properties.Resources.Compare },
				{ "DifferencePlotGallery", IxmeRa.Analyses.Properties.Resources.DifferencePlotGallery },
				{ "DifferencePlotGallery3Up", IxmeRa.Analyses.Properties.Resources.DifferencePlotGallery3Up },
				{ "TestCorrelation", IxmeRa.Analyses.Properties.Resources.TestCorrelation },
				{ "ScreePlot", IxmeRa.Analyses.Properties.Resources.ScreePlot },
				{ "CommonFactor", IxmeRa.Analyses.Properties.Resources.CommonFactor },
				{ "SaveVariableMonoline", IxmeRa.ExcelAddin.Properties.Resources.SaveVariableMonoline },
				{ "SaveVariable", IxmeRa.ExcelAddin.Properties.Resources.SaveVariable },
				{ "ModelSpecificationMonoline", IxmeRa.ExcelAddin.Properties.Resources.ModelSpecificationMonoline },
				{ "ModelSpecification", IxmeRa.ExcelAddin.Properties.Resources.ModelSpecification },
				{ "FitModelGalleryLine", IxmeRa.Analyses.Properties.Resources.FitModelGalleryLine },
				{ "FitModelGalleryBand", IxmeRa.Analyses.Properties.Resources.FitModelGalleryBand },
				{ "FitModelGalleryBands", IxmeRa.Analyses.Properties.Resources.FitModelGalleryBands },
				{ "Beta", IxmeRa.Analyses.Properties.Resources.Beta },
				{ "ActualPredictedPlot", IxmeRa.Analyses.Properties.Resources.ActualPredictedPlot },
				{ "LeveragePlot", IxmeRa.Analyses.Properties.Resources.LeveragePlot },
				{ "ResidualPlot", IxmeRa.Analyses.Properties.Resources.ResidualPlot },
				{ "ResidualPlotGallery", IxmeRa.Analyses.Properties.Resources.ResidualPlotGallery },
				{ "ResidualPlotGallery3Up", IxmeRa.Analyses.Properties.Resources.ResidualPlotGallery3Up },
				{ "ResidualPlotGallery5Up", IxmeRa.Analyses.Properties.Resources.ResidualPlotGallery5Up },
				{ "InfluencePlot", IxmeRa.Analyses.Properties.Resources.InfluencePlot },
				{ "Predict", IxmeRa.Analyses.Properties.Resources.Predict },
				{ "AverageBias", IxmeRa.Analyses.Properties.Resources.AverageBias },
				{ "RunSequencePlot", IxmeRa.Analyses.Properties.Resources.RunSequencePlot },
				{ "LoA", IxmeRa.Analyses.Properties.Resources.LoA },
				{ "MeasuringInterval", IxmeRa.Analyses.Properties.Resources.MeasuringInterval },
				{ "Partition", IxmeRa.Analyses.Properties.Resources.Partition },
				{ "RestrictFit", IxmeRa.Analyses.Properties.Resources.RestrictFit },
				{ "TestHypothesis", IxmeRa.Analyses.Properties.Resources.TestHypothesis },
				{ "VariabilityPlot", IxmeRa.Analyses.Properties.Resources.VariabilityPlot },
				{ "DetectOutlier", IxmeRa.Analyses.Properties.Resources.DetectOutlier },
				{ "Blank", IxmeRa.Analyses.Properties.Resources.Blank },
				{ "ReferenceInterval", IxmeRa.Analyses.Properties.Resources.ReferenceInterval },
				{ "Transform", IxmeRa.Analyses.Properties.Resources.Transform },
				{ "DecisionPlot", IxmeRa.Analyses.Properties.Resources.DecisionPlot },
				{ "ControlChartEWMA", IxmeRa.Analyses.Properties.Resources.ControlChartEWMA },
				{ "ControlChartCUSUM", IxmeRa.Analyses.Properties.Resources.ControlChartCUSUM },
				{ "ControlChartPhases", IxmeRa.Analyses.Properties.Resources.ControlChartPhases },
				{ "ControlChartStratification", IxmeRa.Analyses.Properties.Resources.ControlChartStratification },
				{ "ControlChartRules", IxmeRa.Analyses.Properties.Resources.ControlChartRules },
				{ "ControlChartLineStyle", IxmeRa.Analyses.Properties.Resources.ControlChartLineStyle },
				{ "Tag", IxmeRa.Analyses.Properties.Resources.Tag },
				{ "ProcessControl", IxmeRa.Analyses.Properties.Resources.ProcessControl },
				{ "ParetoCombineBar", IxmeRa.Analyses.Properties.Resources.ParetoCombineBar },
				{ "ParetoReorderBar", IxmeRa.Analyses.Properties.Resources.ParetoReorderBar },
				{ "ParetoVaryBarColor", IxmeRa.Analyses.Properties.Resources.ParetoVaryBarColor },
				{ "FrequencyTable", IxmeRa.Analyses.Properties.Resources.FrequencyTable },
				{ "SignOff", IxmeRa.ExcelAddin.Properties.Resources.SignOff },
				{ "Reopen", IxmeRa.ExcelAddin.Properties.Resources.Reopen },
				{ "IxmeRa", IxmeRa.ExcelAddin.Properties.Resources.IxmeRa },
				{ "IxmeRaL", IxmeRa.ExcelAddin.Properties.Resources.IxmeRaL },
				{ "HelpMonoline", IxmeRa.ExcelAddin.Properties.Resources.HelpMonoline },
				{ "Help", IxmeRa.ExcelAddin.Properties.Resources.Help },
				{ "FeedbackMonoline", IxmeRa.ExcelAddin.Properties.Resources.FeedbackMonoline },
				{ "Feedback", IxmeRa.ExcelAddin.Properties.Resources.Feedback }, };
		}
	
			/// <summary>
			/// Creates a new StylesBuilder, runs Part0 through Part61 on it one after another with
			/// no branch or loop, and returns its _0 field. Every call works on the same builder
			/// instance, so whatever one call leaves in the builder is what the next one sees. The
			/// result is read only once Part61, the last call, has returned. Two calls to GetStyles
			/// work on two separate builders and return whatever each builder's field holds at the
			/// end.
			/// </summary>
			public IxmeRa.Statistics.StyleDefinitions GetStyles() {
			// The builder is local to this call, so its instance fields are not shared with any
			// other call of GetStyles, including a concurrent one.
			StylesBuilder builder = new StylesBuilder();
			// The sequence starts at Part0 and rises by one per line. A new Part method has no
			// effect on the result unless a call to it is added here, and its position in this
			// list decides which earlier calls have already run when it executes.
			builder.Part0();
			builder.Part1();
			builder.Part2();
			builder.Part3();
			builder.Part4();
			builder.Part5();
			builder.Part6();
			builder.Part7();
			builder.Part8();
			builder.Part9();
			builder.Part10();
			builder.Part11();
			builder.Part12();
			builder.Part13();
			builder.Part14();
			builder.Part15();
			builder.Part16();
			builder.Part17();
			builder.Part18();
			builder.Part19();
			builder.Part20();
			builder.Part21();
			builder.Part22();
			builder.Part23();
			builder.Part24();
			builder.Part25();
			builder.Part26();
			builder.Part27();
			builder.Part28();
			builder.Part29();
			builder.Part30();
			// None of the Part calls takes an argument, and no return value is used here. Any data
			// that one step hands to a later step therefore has to travel through state the
			// builder holds, not through this method.
			builder.Part31();
			builder.Part32();
			builder.Part33();
			builder.Part34();
			builder.Part35();
			builder.Part36();
			builder.Part37();
			builder.Part38();
			builder.Part39();
			builder.Part40();
			builder.Part41();
			builder.Part42();
			builder.Part43();
			builder.Part44();
			builder.Part45();
			builder.Part46();
			builder.Part47();
			builder.Part48();
			builder.Part49();
			builder.Part50();
			builder.Part51();
			builder.Part52();
			builder.Part53();
			builder.Part54();
			builder.Part55();
			builder.Part56();
			builder.Part57();
			builder.Part58();
			builder.Part59();
			builder.Part60();
			builder.Part61();
			// Reached only if every Part call returned normally. If any call throws, the exception
			// propagates out of GetStyles, nothing is returned, and the partly filled builder is
			// no longer referenced once the local variable goes out of scope.
			return builder._0;
		}
			
		/// <summary>
		/// Chosen by overload resolution when the static type of the analysis argument is
		/// CompareGroupsAnalysisController.Analysis; the choice is fixed at compile time, not by
		/// the run-time type. The method copies analysis and app into a new builder, runs Part0
		/// through Part214 on it in order, and returns its _20000 field. Nothing here checks either
		/// argument for null, so both reach the builder's fields exactly as given.
		/// </summary>
		public IxmeRa.UI.Windows.UIContainer GetUI(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController.Analysis analysis, IxmeRa.ExcelAddin.Addin app) {
			// A new builder is created per call, so calling GetUI twice with the same analysis
			// builds two containers from two independent builders rather than reusing one.
			CompareGroupsAnalysisControllerUIBuilder builder = new CompareGroupsAnalysisControllerUIBuilder();
			// Both fields are assigned before Part0 runs, so every Part call that reads analysis
			// or app sees the caller's values. If these assignments were moved below any Part
			// call, the calls before them would see whatever the fields held before assignment.
			builder.analysis = analysis;
			builder.app = app;
			// The calls run from Part0 to Part214 in ascending order, each on this same builder,
			// with nothing between them. Inserting, removing or reordering a call changes what
			// state each later call finds in the builder.
			builder.Part0();
			builder.Part1();
			builder.Part2();
			builder.Part3();
			builder.Part4();
			builder.Part5();
			builder.Part6();
			builder.Part7();
			builder.Part8();
			builder.Part9();
			builder.Part10();
			builder.Part11();
			builder.Part12();
			builder.Part13();
			builder.Part14();
			builder.Part15();
			builder.Part16();
			builder.Part17();
			builder.Part18();
			builder.Part19();
			builder.Part20();
			builder.Part21();
			builder.Part22();
			builder.Part23();
			builder.Part24();
			builder.Part25();
			builder.Part26();
			builder.Part27();
			builder.Part28();
			builder.Part29();
			builder.Part30();
			builder.Part31();
			builder.Part32();
			builder.Part33();
			builder.Part34();
			builder.Part35();
			builder.Part36();
			builder.Part37();
			builder.Part38();
			builder.Part39();
			builder.Part40();
			builder.Part41();
			builder.Part42();
			builder.Part43();
			builder.Part44();
			builder.Part45();
			builder.Part46();
			builder.Part47();
			builder.Part48();
			builder.Part49();
			builder.Part50();
			builder.Part51();
			builder.Part52();
			builder.Part53();
			builder.Part54();
			builder.Part55();
			builder.Part56();
			builder.Part57();
			builder.Part58();
			builder.Part59();
			builder.Part60();
			builder.Part61();
			builder.Part62();
			builder.Part63();
			builder.Part64();
			builder.Part65();
			builder.Part66();
			builder.Part67();
			builder.Part68();
			builder.Part69();
			builder.Part70();
			builder.Part71();
			builder.Part72();
			builder.Part73();
			builder.Part74();
			builder.Part75();
			builder.Part76();
			builder.Part77();
			builder.Part78();
			builder.Part79();
			builder.Part80();
			builder.Part81();
			builder.Part82();
			builder.Part83();
			builder.Part84();
			builder.Part85();
			builder.Part86();
			builder.Part87();
			builder.Part88();
			builder.Part89();
			builder.Part90();
			builder.Part91();
			builder.Part92();
			builder.Part93();
			builder.Part94();
			builder.Part95();
			builder.Part96();
			builder.Part97();
			builder.Part98();
			builder.Part99();
			builder.Part100();
			builder.Part101();
			builder.Part102();
			builder.Part103();
			builder.Part104();
			builder.Part105();
			builder.Part106();
			builder.Part107();
			builder.Part108();
			builder.Part109();
			builder.Part110();
			builder.Part111();
			builder.Part112();
			builder.Part113();
			builder.Part114();
			builder.Part115();
			builder.Part116();
			builder.Part117();
			builder.Part118();
			builder.Part119();
			builder.Part120();
			builder.Part121();
			builder.Part122();
			builder.Part123();
			builder.Part124();
			builder.Part125();
			builder.Part126();
			builder.Part127();
			builder.Part128();
			builder.Part129();
			builder.Part130();
			builder.Part131();
			builder.Part132();
			builder.Part133();
			builder.Part134();
			builder.Part135();
			builder.Part136();
			builder.Part137();
			builder.Part138();
			builder.Part139();
			builder.Part140();
			builder.Part141();
			// Each Part call here binds to the method declared on
			// CompareGroupsAnalysisControllerUIBuilder, the type of this builder. The numbering
			// therefore belongs to this builder type: this sequence runs to Part214, while
			// GetStyles stops at Part61 on a different builder type.
			builder.Part142();
			builder.Part143();
			builder.Part144();
			builder.Part145();
			builder.Part146();
			builder.Part147();
			builder.Part148();
			builder.Part149();
			builder.Part150();
			builder.Part151();
			builder.Part152();
			builder.Part153();
			builder.Part154();
			builder.Part155();
			builder.Part156();
			builder.Part157();
			builder.Part158();
			builder.Part159();
			builder.Part160();
			builder.Part161();
			builder.Part162();
			builder.Part163();
			builder.Part164();
			builder.Part165();
			builder.Part166();
			builder.Part167();
			builder.Part168();
			builder.Part169();
			builder.Part170();
			builder.Part171();
			builder.Part172();
			builder.Part173();
			builder.Part174();
			builder.Part175();
			builder.Part176();
			builder.Part177();
			builder.Part178();
			builder.Part179();
			builder.Part180();
			builder.Part181();
			builder.Part182();
			builder.Part183();
			builder.Part184();
			builder.Part185();
			builder.Part186();
			builder.Part187();
			builder.Part188();
			builder.Part189();
			builder.Part190();
			builder.Part191();
			builder.Part192();
			builder.Part193();
			builder.Part194();
			builder.Part195();
			builder.Part196();
			builder.Part197();
			builder.Part198();
			builder.Part199();
			builder.Part200();
			builder.Part201();
			builder.Part202();
			builder.Part203();
			builder.Part204();
			builder.Part205();
			builder.Part206();
			builder.Part207();
			builder.Part208();
			builder.Part209();
			builder.Part210();
			builder.Part211();
			builder.Part212();
			builder.Part213();
			builder.Part214();
			// Read only after Part214 has returned. The method keeps no reference to the builder
			// or to the returned container, so after this point the caller alone holds the result.
			return builder._20000;
		}
		/// <summary>
		/// Same steps as the CompareGroups overload, but selected when the static type of analysis
		/// is ComparePairsAnalysisController.Analysis. It uses its own builder type, runs Part0
		/// through Part162, and returns the _30000 field. The app argument has the same type in all
		/// three overloads, so only the type of analysis decides which overload is called.
		/// </summary>
		public IxmeRa.UI.Windows.UIContainer GetUI(IxmeRa.Analyses.ComparePairs.ComparePairsAnalysisController.Analysis analysis, IxmeRa.ExcelAddin.Addin app) {
			// A fresh ComparePairsAnalysisControllerUIBuilder per call, so no builder state
			// carries over from an earlier GetUI call of any overload.
			ComparePairsAnalysisControllerUIBuilder builder = new ComparePairsAnalysisControllerUIBuilder();
			// Set before the first Part call, so each step that reads analysis sees the caller's
			// value, which may be null because nothing checks it.
			builder.analysis = analysis;
			// Also set before Part0. Both inputs must be in place before the sequence starts,
			// since no Part call receives them as arguments.
			builder.app = app;
			// Part0 through Part162 run in ascending order on this one builder. A step added to
			// the builder type takes effect only once its call is added at the right point in this
			// sequence.
			builder.Part0();
			builder.Part1();
			builder.Part2();
			builder.Part3();
			builder.Part4();
			builder.Part5();
			builder.Part6();
			builder.Part7();
			builder.Part8();
			builder.Part9();
			builder.Part10();
			builder.Part11();
			builder.Part12();
			builder.Part13();
			builder.Part14();
			builder.Part15();
			builder.Part16();
			builder.Part17();
			builder.Part18();
			builder.Part19();
			builder.Part20();
			builder.Part21();
			builder.Part22();
			builder.Part23();
			builder.Part24();
			builder.Part25();
			builder.Part26();
			builder.Part27();
			builder.Part28();
			builder.Part29();
			builder.Part30();
			builder.Part31();
			builder.Part32();
			builder.Part33();
			builder.Part34();
			builder.Part35();
			builder.Part36();
			builder.Part37();
			builder.Part38();
			builder.Part39();
			builder.Part40();
			builder.Part41();
			builder.Part42();
			builder.Part43();
			builder.Part44();
			builder.Part45();
			builder.Part46();
			builder.Part47();
			builder.Part48();
			builder.Part49();
			builder.Part50();
			builder.Part51();
			builder.Part52();
			builder.Part53();
			builder.Part54();
			builder.Part55();
			builder.Part56();
			builder.Part57();
			builder.Part58();
			builder.Part59();
			builder.Part60();
			builder.Part61();
			builder.Part62();
			builder.Part63();
			builder.Part64();
			builder.Part65();
			builder.Part66();
			builder.Part67();
			builder.Part68();
			builder.Part69();
			builder.Part70();
			builder.Part71();
			builder.Part72();
			builder.Part73();
			builder.Part74();
			builder.Part75();
			builder.Part76();
			builder.Part77();
			builder.Part78();
			builder.Part79();
			builder.Part80();
			// Every call from Part0 to Part162 is unconditional, so the same steps run for every
			// analysis passed in; any difference between analyses can arise only from what the
			// steps read from the builder's fields.
			builder.Part81();
			builder.Part82();
			builder.Part83();
			builder.Part84();
			builder.Part85();
			builder.Part86();
			builder.Part87();
			builder.Part88();
			builder.Part89();
			builder.Part90();
			builder.Part91();
			builder.Part92();
			builder.Part93();
			builder.Part94();
			builder.Part95();
			builder.Part96();
			builder.Part97();
			builder.Part98();
			builder.Part99();
			builder.Part100();
			builder.Part101();
			builder.Part102();
			builder.Part103();
			builder.Part104();
			builder.Part105();
			builder.Part106();
			builder.Part107();
			builder.Part108();
			builder.Part109();
			builder.Part110();
			builder.Part111();
			builder.Part112();
			builder.Part113();
			builder.Part114();
			builder.Part115();
			builder.Part116();
			builder.Part117();
			builder.Part118();
			builder.Part119();
			builder.Part120();
			builder.Part121();
			builder.Part122();
			builder.Part123();
			builder.Part124();
			builder.Part125();
			builder.Part126();
			builder.Part127();
			builder.Part128();
			builder.Part129();
			builder.Part130();
			builder.Part131();
			builder.Part132();
			builder.Part133();
			builder.Part134();
			builder.Part135();
			builder.Part136();
			builder.Part137();
			builder.Part138();
			builder.Part139();
			builder.Part140();
			builder.Part141();
			builder.Part142();
			builder.Part143();
			builder.Part144();
			builder.Part145();
			builder.Part146();
			builder.Part147();
			builder.Part148();
			builder.Part149();
			builder.Part150();
			builder.Part151();
			builder.Part152();
			builder.Part153();
			builder.Part154();
			builder.Part155();
			builder.Part156();
			builder.Part157();
			builder.Part158();
			builder.Part159();
			builder.Part160();
			builder.Part161();
			builder.Part162();
			// Read only after Part162 has returned; an exception from any earlier call leaves this
			// line unreached and returns nothing to the caller.
			return builder._30000;
		}
		/// <summary>
		/// Same steps as the other two GetUI overloads, but selected when the static type of
		/// analysis is CorrelationAnalysisController.Analysis. It uses
		/// CorrelationAnalysisControllerUIBuilder, runs Part0 through Part155, and returns the
		/// _40000 field. A caller holding the analysis only as a base or object reference would
		/// have to cast it to this type for this overload to be chosen.
		/// </summary>
		public IxmeRa.UI.Windows.UIContainer GetUI(IxmeRa.Analyses.Correlation.CorrelationAnalysisController.Analysis analysis, IxmeRa.ExcelAddin.Addin app) {
			// A new builder per call. Two containers built for the same correlation analysis come
			// from separate builder instances.
			CorrelationAnalysisControllerUIBuilder builder = new CorrelationAnalysisControllerUIBuilder();
			// Copied into the builder before any Part call, so the steps that follow can read it,
			// including a null value, since nothing here checks it.
			builder.analysis = analysis;
			// Must also precede Part0, for the same reason as analysis: the Part methods take no
			// arguments, so the builder's fields are the only way these values reach them.
			builder.app = app;
			// Part0 through Part155 run strictly in ascending order with no branch, loop or error
			// handling between them, so an exception from any call ends GetUI at that point.
			builder.Part0();
			builder.Part1();
			builder.Part2();
			builder.Part3();
			builder.Part4();
			builder.Part5();
			builder.Part6();
			builder.Part7();
			builder.Part8();
			builder.Part9();
			builder.Part10();
			builder.Part11();
			builder.Part12();
			builder.Part13();
			builder.Part14();
			builder.Part15();
			builder.Part16();
			builder.Part17();
			builder.Part18();
			builder.Part19();
			builder.Part20();
			builder.Part21();
			builder.Part22();
			builder.Part23();
			builder.Part24();
			builder.Part25();
			builder.Part26();
			builder.Part27();
			builder.Part28();
			builder.Part29();
			builder.Part30();
			builder.Part31();
			builder.Part32();
			builder.Part33();
			builder.Part34();
			builder.Part35();
			builder.Part36();
			builder.Part37();
			builder.Part38();
			builder.Part39();
			builder.Part40();
			builder.Part41();
			builder.Part42();
			builder.Part43();
			builder.Part44();
			builder.Part45();
			builder.Part46();
			builder.Part47();
			builder.Part48();
			builder.Part49();
			builder.Part50();
			builder.Part51();
			builder.Part52();
			builder.Part53();
			builder.Part54();
			builder.Part55();
			builder.Part56();
			builder.Part57();
			builder.Part58();
			builder.Part59();
			builder.Part60();
			builder.Part61();
			builder.Part62();
			builder.Part63();
			builder.Part64();
			builder.Part65();
			builder.Part66();
			builder.Part67();
			builder.Part68();
			builder.Part69();
			builder.Part70();
			builder.Part71();
			builder.Part72();
			builder.Part73();
			builder.Part74();
			builder.Part75();
			builder.Part76();
			builder.Part77();
			builder.Part78();
			builder.Part79();
			builder.Part80();
			builder.Part81();
			// Every call in this sequence acts on the same builder, so each step sees the builder
			// as all earlier steps left it. Changing the order of two calls can change what the
			// later one finds.
			builder.Part82();
			builder.Part83();
			builder.Part84();
			builder.Part85();
			builder.Part86();
			builder.Part87();
			builder.Part88();
			builder.Part89();
			builder.Part90();
			builder.Part91();
			builder.Part92();
			builder.Part93();
			builder.Part94();
			builder.Part95();
			builder.Part96();
			builder.Part97();
			builder.Part98();
			builder.Part99();
			builder.Part100();
			builder.Part101();
			builder.Part102();
			builder.Part103();
			builder.Part104();
			builder.Part105();
			builder.Part106();
			builder.Part107();
			builder.Part108();
			builder.Part109();
			builder.Part110();
			builder.Part111();
			builder.Part112();
			builder.Part113();
			builder.Part114();
			builder.Part115();
			builder.Part116();
			builder.Part117();
			builder.Part118();
			builder.Part119();
			builder.Part120();
			builder.Part121();
			builder.Part122();
			builder.Part123();
			builder.Part124();
			builder.Part125();
			builder.Part126();
			builder.Part127();
			builder.Part128();
			builder.Part129();
			builder.Part130();
			builder.Part131();
			builder.Part132();
			builder.Part133();
			builder.Part134();
			builder.Part135();
			builder.Part136();
			builder.Part137();
			builder.Part138();
			builder.Part139();
			builder.Part140();
			builder.Part141();
			builder.Part142();
			builder.Part143();
			builder.Part144();
			builder.Part145();
			builder.Part146();
			builder.Part147();
			builder.Part148();
			builder.Part149();
			builder.Part150();
			builder.Part151();
			builder.Part152();
			builder.Part153();
			builder.Part154();
			builder.Part155();
			// Reached only after Part155, the last call, has returned. The container held in this
			// field at that moment is returned, and the builder is no longer referenced once the
			// method ends.
			return builder._40000;
		}
	}
}

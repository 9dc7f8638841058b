namespace IxmeRa.Analyses.Properties {
    /// <summary>
    ///   The analyses' images, in the form of a generated resource class. No image of the analyses
    ///   exists in any part: every entry is the blank 32x32 placeholder embedded as Blank.png.
    ///   ResourceManager serves the entries by name too (Stdlib.UI.Resources.FindResource finds it
    ///   through TypeLookup's "Properties.Resources").
    /// </summary>
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new PlaceholderResourceManager();
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap Distribution {
            get {
                object obj = ResourceManager.GetObject("Distribution", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Histogram {
            get {
                object obj = ResourceManager.GetObject("Histogram", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap HistogramGalleryBar {
            get {
                object obj = ResourceManager.GetObject("HistogramGalleryBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap HistogramGalleryBarOverlayLine {
            get {
                object obj = ResourceManager.GetObject("HistogramGalleryBarOverlayLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap HistogramGalleryPolygon {
            get {
                object obj = ResourceManager.GetObject("HistogramGalleryPolygon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlot {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryDot {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryDot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryMeanDot {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryMeanDot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryBox {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryBox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryBlank {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryBlank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryMeanLine {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryMeanLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryBoxNotched {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryBoxNotched", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryMeanDiamond {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryMeanDiamond", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryOutlierBox {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryOutlierBox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryMeanErrorbar {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryMeanErrorbar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryOutlierBoxNotched {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryOutlierBoxNotched", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryMeanBand {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryMeanBand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGalleryQuantileBox {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGalleryQuantileBox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CDFPlot {
            get {
                object obj = ResourceManager.GetObject("CDFPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CDFPlotGalleryLine {
            get {
                object obj = ResourceManager.GetObject("CDFPlotGalleryLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CDFPlotGalleryBand {
            get {
                object obj = ResourceManager.GetObject("CDFPlotGalleryBand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap NormalPlot {
            get {
                object obj = ResourceManager.GetObject("NormalPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap NormalPlotGalleryLine {
            get {
                object obj = ResourceManager.GetObject("NormalPlotGalleryLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap NormalPlotGalleryBand {
            get {
                object obj = ResourceManager.GetObject("NormalPlotGalleryBand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyPlot {
            get {
                object obj = ResourceManager.GetObject("FrequencyPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyPlotGalleryBar {
            get {
                object obj = ResourceManager.GetObject("FrequencyPlotGalleryBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyPlotStacked1 {
            get {
                object obj = ResourceManager.GetObject("FrequencyPlotStacked1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyPlotGalleryBarStacked100 {
            get {
                object obj = ResourceManager.GetObject("FrequencyPlotGalleryBarStacked100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyPlotGalleryPie {
            get {
                object obj = ResourceManager.GetObject("FrequencyPlotGalleryPie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CompareGroups {
            get {
                object obj = ResourceManager.GetObject("CompareGroups", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnivariatePlotGrouped {
            get {
                object obj = ResourceManager.GetObject("UnivariatePlotGrouped", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyPlotGrouped {
            get {
                object obj = ResourceManager.GetObject("FrequencyPlotGrouped", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyPlotClustered {
            get {
                object obj = ResourceManager.GetObject("FrequencyPlotClustered", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyPlotStacked100 {
            get {
                object obj = ResourceManager.GetObject("FrequencyPlotStacked100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MosaicPlot {
            get {
                object obj = ResourceManager.GetObject("MosaicPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ComparePairs {
            get {
                object obj = ResourceManager.GetObject("ComparePairs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DifferencePlot {
            get {
                object obj = ResourceManager.GetObject("DifferencePlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitModel {
            get {
                object obj = ResourceManager.GetObject("FitModel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlot {
            get {
                object obj = ResourceManager.GetObject("ScatterPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitLine {
            get {
                object obj = ResourceManager.GetObject("FitLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitPolynomial {
            get {
                object obj = ResourceManager.GetObject("FitPolynomial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitLogarithmic {
            get {
                object obj = ResourceManager.GetObject("FitLogarithmic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitExponential {
            get {
                object obj = ResourceManager.GetObject("FitExponential", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitPower {
            get {
                object obj = ResourceManager.GetObject("FitPower", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitLogistic {
            get {
                object obj = ResourceManager.GetObject("FitLogistic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Correlation {
            get {
                object obj = ResourceManager.GetObject("Correlation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlotGallery {
            get {
                object obj = ResourceManager.GetObject("ScatterPlotGallery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlotGalleryHistograms {
            get {
                object obj = ResourceManager.GetObject("ScatterPlotGalleryHistograms", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlotGalleryHistogramsEllipse {
            get {
                object obj = ResourceManager.GetObject("ScatterPlotGalleryHistogramsEllipse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlotMatrix {
            get {
                object obj = ResourceManager.GetObject("ScatterPlotMatrix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlotMatrixGallery {
            get {
                object obj = ResourceManager.GetObject("ScatterPlotMatrixGallery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlotMatrixGalleryHistograms {
            get {
                object obj = ResourceManager.GetObject("ScatterPlotMatrixGalleryHistograms", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlotMatrixGalleryHistogramsEllipse {
            get {
                object obj = ResourceManager.GetObject("ScatterPlotMatrixGalleryHistogramsEllipse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Multivariate {
            get {
                object obj = ResourceManager.GetObject("Multivariate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap BiPlot {
            get {
                object obj = ResourceManager.GetObject("BiPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap BiPlotGalleryCovariance {
            get {
                object obj = ResourceManager.GetObject("BiPlotGalleryCovariance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap BiPlotGalleryPrediction {
            get {
                object obj = ResourceManager.GetObject("BiPlotGalleryPrediction", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap BiPlotGalleryCorrelation {
            get {
                object obj = ResourceManager.GetObject("BiPlotGalleryCorrelation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ControlChart {
            get {
                object obj = ResourceManager.GetObject("ControlChart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Pareto {
            get {
                object obj = ResourceManager.GetObject("Pareto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ParetoGallery1 {
            get {
                object obj = ResourceManager.GetObject("ParetoGallery1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ParetoGalleryMatrix {
            get {
                object obj = ResourceManager.GetObject("ParetoGalleryMatrix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Capability {
            get {
                object obj = ResourceManager.GetObject("Capability", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Capability1 {
            get {
                object obj = ResourceManager.GetObject("Capability1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Capability3 {
            get {
                object obj = ResourceManager.GetObject("Capability3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Agreement {
            get {
                object obj = ResourceManager.GetObject("Agreement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScatterPlotIdentity {
            get {
                object obj = ResourceManager.GetObject("ScatterPlotIdentity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DifferencePlotIdentity {
            get {
                object obj = ResourceManager.GetObject("DifferencePlotIdentity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MountainPlot {
            get {
                object obj = ResourceManager.GetObject("MountainPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AgreementPlot2x2 {
            get {
                object obj = ResourceManager.GetObject("AgreementPlot2x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MSA {
            get {
                object obj = ResourceManager.GetObject("MSA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Bias {
            get {
                object obj = ResourceManager.GetObject("Bias", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Precision {
            get {
                object obj = ResourceManager.GetObject("Precision", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PrecisionProfile {
            get {
                object obj = ResourceManager.GetObject("PrecisionProfile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LoD {
            get {
                object obj = ResourceManager.GetObject("LoD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Linearity {
            get {
                object obj = ResourceManager.GetObject("Linearity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DiagnosticPerformance {
            get {
                object obj = ResourceManager.GetObject("DiagnosticPerformance", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap BiHistogram {
            get {
                object obj = ResourceManager.GetObject("BiHistogram", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ROCPlot {
            get {
                object obj = ResourceManager.GetObject("ROCPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MosaicPlot2x2 {
            get {
                object obj = ResourceManager.GetObject("MosaicPlot2x2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Histogram1 {
            get {
                object obj = ResourceManager.GetObject("Histogram1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SurvivalReliability {
            get {
                object obj = ResourceManager.GetObject("SurvivalReliability", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TestNormality {
            get {
                object obj = ResourceManager.GetObject("TestNormality", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Estimator {
            get {
                object obj = ResourceManager.GetObject("Estimator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TestLocation {
            get {
                object obj = ResourceManager.GetObject("TestLocation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TestDispersion {
            get {
                object obj = ResourceManager.GetObject("TestDispersion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TestProportions {
            get {
                object obj = ResourceManager.GetObject("TestProportions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CDFPlotGrouped {
            get {
                object obj = ResourceManager.GetObject("CDFPlotGrouped", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap NormalPlotGrouped {
            get {
                object obj = ResourceManager.GetObject("NormalPlotGrouped", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Compare {
            get {
                object obj = ResourceManager.GetObject("Compare", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DifferencePlotGallery {
            get {
                object obj = ResourceManager.GetObject("DifferencePlotGallery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DifferencePlotGallery3Up {
            get {
                object obj = ResourceManager.GetObject("DifferencePlotGallery3Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TestCorrelation {
            get {
                object obj = ResourceManager.GetObject("TestCorrelation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ScreePlot {
            get {
                object obj = ResourceManager.GetObject("ScreePlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap CommonFactor {
            get {
                object obj = ResourceManager.GetObject("CommonFactor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitModelGalleryLine {
            get {
                object obj = ResourceManager.GetObject("FitModelGalleryLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitModelGalleryBand {
            get {
                object obj = ResourceManager.GetObject("FitModelGalleryBand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FitModelGalleryBands {
            get {
                object obj = ResourceManager.GetObject("FitModelGalleryBands", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Beta {
            get {
                object obj = ResourceManager.GetObject("Beta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ActualPredictedPlot {
            get {
                object obj = ResourceManager.GetObject("ActualPredictedPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LeveragePlot {
            get {
                object obj = ResourceManager.GetObject("LeveragePlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ResidualPlot {
            get {
                object obj = ResourceManager.GetObject("ResidualPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ResidualPlotGallery {
            get {
                object obj = ResourceManager.GetObject("ResidualPlotGallery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ResidualPlotGallery3Up {
            get {
                object obj = ResourceManager.GetObject("ResidualPlotGallery3Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ResidualPlotGallery5Up {
            get {
                object obj = ResourceManager.GetObject("ResidualPlotGallery5Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap InfluencePlot {
            get {
                object obj = ResourceManager.GetObject("InfluencePlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Predict {
            get {
                object obj = ResourceManager.GetObject("Predict", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap AverageBias {
            get {
                object obj = ResourceManager.GetObject("AverageBias", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RunSequencePlot {
            get {
                object obj = ResourceManager.GetObject("RunSequencePlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap LoA {
            get {
                object obj = ResourceManager.GetObject("LoA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap MeasuringInterval {
            get {
                object obj = ResourceManager.GetObject("MeasuringInterval", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Partition {
            get {
                object obj = ResourceManager.GetObject("Partition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RestrictFit {
            get {
                object obj = ResourceManager.GetObject("RestrictFit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap TestHypothesis {
            get {
                object obj = ResourceManager.GetObject("TestHypothesis", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap VariabilityPlot {
            get {
                object obj = ResourceManager.GetObject("VariabilityPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DetectOutlier {
            get {
                object obj = ResourceManager.GetObject("DetectOutlier", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Blank {
            get {
                object obj = ResourceManager.GetObject("Blank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ReferenceInterval {
            get {
                object obj = ResourceManager.GetObject("ReferenceInterval", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Transform {
            get {
                object obj = ResourceManager.GetObject("Transform", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DecisionPlot {
            get {
                object obj = ResourceManager.GetObject("DecisionPlot", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ControlChartEWMA {
            get {
                object obj = ResourceManager.GetObject("ControlChartEWMA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ControlChartCUSUM {
            get {
                object obj = ResourceManager.GetObject("ControlChartCUSUM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ControlChartPhases {
            get {
                object obj = ResourceManager.GetObject("ControlChartPhases", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ControlChartStratification {
            get {
                object obj = ResourceManager.GetObject("ControlChartStratification", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ControlChartRules {
            get {
                object obj = ResourceManager.GetObject("ControlChartRules", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ControlChartLineStyle {
            get {
                object obj = ResourceManager.GetObject("ControlChartLineStyle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap Tag {
            get {
                object obj = ResourceManager.GetObject("Tag", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ProcessControl {
            get {
                object obj = ResourceManager.GetObject("ProcessControl", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ParetoCombineBar {
            get {
                object obj = ResourceManager.GetObject("ParetoCombineBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ParetoReorderBar {
            get {
                object obj = ResourceManager.GetObject("ParetoReorderBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ParetoVaryBarColor {
            get {
                object obj = ResourceManager.GetObject("ParetoVaryBarColor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap FrequencyTable {
            get {
                object obj = ResourceManager.GetObject("FrequencyTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Every entry is a new copy of the blank image; other names have no resource.
        /// </summary>
        private sealed class PlaceholderResourceManager : global::System.Resources.ResourceManager {
            
            private static readonly global::System.Collections.Generic.HashSet<string> Names = new global::System.Collections.Generic.HashSet<string> {
                "Distribution",
                "Histogram",
                "HistogramGalleryBar",
                "HistogramGalleryBarOverlayLine",
                "HistogramGalleryPolygon",
                "UnivariatePlot",
                "UnivariatePlotGalleryDot",
                "UnivariatePlotGalleryMeanDot",
                "UnivariatePlotGalleryBox",
                "UnivariatePlotGalleryBlank",
                "UnivariatePlotGalleryMeanLine",
                "UnivariatePlotGalleryBoxNotched",
                "UnivariatePlotGalleryMeanDiamond",
                "UnivariatePlotGalleryOutlierBox",
                "UnivariatePlotGalleryMeanErrorbar",
                "UnivariatePlotGalleryOutlierBoxNotched",
                "UnivariatePlotGalleryMeanBand",
                "UnivariatePlotGalleryQuantileBox",
                "CDFPlot",
                "CDFPlotGalleryLine",
                "CDFPlotGalleryBand",
                "NormalPlot",
                "NormalPlotGalleryLine",
                "NormalPlotGalleryBand",
                "FrequencyPlot",
                "FrequencyPlotGalleryBar",
                "FrequencyPlotStacked1",
                "FrequencyPlotGalleryBarStacked100",
                "FrequencyPlotGalleryPie",
                "CompareGroups",
                "UnivariatePlotGrouped",
                "FrequencyPlotGrouped",
                "FrequencyPlotClustered",
                "FrequencyPlotStacked100",
                "MosaicPlot",
                "ComparePairs",
                "DifferencePlot",
                "FitModel",
                "ScatterPlot",
                "FitLine",
                "FitPolynomial",
                "FitLogarithmic",
                "FitExponential",
                "FitPower",
                "FitLogistic",
                "Correlation",
                "ScatterPlotGallery",
                "ScatterPlotGalleryHistograms",
                "ScatterPlotGalleryHistogramsEllipse",
                "ScatterPlotMatrix",
                "ScatterPlotMatrixGallery",
                "ScatterPlotMatrixGalleryHistograms",
                "ScatterPlotMatrixGalleryHistogramsEllipse",
                "Multivariate",
                "BiPlot",
                "BiPlotGalleryCovariance",
                "BiPlotGalleryPrediction",
                "BiPlotGalleryCorrelation",
                "ControlChart",
                "Pareto",
                "ParetoGallery1",
                "ParetoGalleryMatrix",
                "Capability",
                "Capability1",
                "Capability3",
                "Agreement",
                "ScatterPlotIdentity",
                "DifferencePlotIdentity",
                "MountainPlot",
                "AgreementPlot2x2",
                "MSA",
                "Bias",
                "Precision",
                "PrecisionProfile",
                "LoD",
                "Linearity",
                "DiagnosticPerformance",
                "BiHistogram",
                "ROCPlot",
                "MosaicPlot2x2",
                "Histogram1",
                "SurvivalReliability",
                "TestNormality",
                "Estimator",
                "TestLocation",
                "TestDispersion",
                "TestProportions",
                "CDFPlotGrouped",
                "NormalPlotGrouped",
                "Compare",
                "DifferencePlotGallery",
                "DifferencePlotGallery3Up",
                "TestCorrelation",
                "ScreePlot",
                "CommonFactor",
                "FitModelGalleryLine",
                "FitModelGalleryBand",
                "FitModelGalleryBands",
                "Beta",
                "ActualPredictedPlot",
                "LeveragePlot",
                "ResidualPlot",
                "ResidualPlotGallery",
                "ResidualPlotGallery3Up",
                "ResidualPlotGallery5Up",
                "InfluencePlot",
                "Predict",
                "AverageBias",
                "RunSequencePlot",
                "LoA",
                "MeasuringInterval",
                "Partition",
                "RestrictFit",
                "TestHypothesis",
                "VariabilityPlot",
                "DetectOutlier",
                "Blank",
                "ReferenceInterval",
                "Transform",
                "DecisionPlot",
                "ControlChartEWMA",
                "ControlChartCUSUM",
                "ControlChartPhases",
                "ControlChartStratification",
                "ControlChartRules",
                "ControlChartLineStyle",
                "Tag",
                "ProcessControl",
                "ParetoCombineBar",
                "ParetoReorderBar",
                "ParetoVaryBarColor",
                "FrequencyTable"
            };
            
            public override object GetObject(string name) {
                return GetObject(name, null);
            }
            
            public override object GetObject(string name, global::System.Globalization.CultureInfo culture) {
                if (!Names.Contains(name))
                    return null;
                return new global::System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("IxmeRa.Analyses.Properties.Blank.png"));
            }
        }
    }
}

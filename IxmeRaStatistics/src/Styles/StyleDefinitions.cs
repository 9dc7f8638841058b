/*
 * Declares the XML shape of plot style settings: a root list of named StyleDefinition entries,
 * lists of named colours, style maps and the PlotStyle tree, which holds text, line, fill and
 * point styles for each kind of chart. Colour attributes arrive as text and are turned into Color
 * by write-only surrogate properties, most of them through
 * StyleDefinition.Restoring.ResolveColour. PlotStyle also picks series colours: GetColour takes
 * them from StyleDefinition.Current's predefined list when that list is long enough, and otherwise
 * spreads hues around the colour wheel with SpreadIndexFromWheel. GetFillColor lets a dimension's
 * custom level styles override those colours. GetColour needs StyleDefinition.Current set and
 * GetFillColor needs PlotStyle.Current set before they are called.
 */
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Drawing;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Core;

namespace IxmeRa.Statistics
{
    /// <summary>
    /// Root of a styles document; each style child element becomes one StyleDefinition in Styles.
    /// </summary>
    [XmlRoot(ElementName = "styles")]
    public class StyleDefinitions
    {
        [Include]
        [XmlElement("style", typeof(StyleDefinition))]
        public StyleDefinition[] Styles;

        /// <summary>
        /// Finds a definition by Name with an ordinal, case-insensitive compare, so "Default" and
        /// "DEFAULT" select the same entry.
        /// </summary>
        public StyleDefinition this[string str]
        {
            get { return Styles.Find(definition => String.Compare(definition.Name, str, StringComparison.OrdinalIgnoreCase) == 0); }
        }

        /// <summary>
        /// One shared ValidatingXMLReader instance used to load documents of this type.
        /// </summary>
        public static readonly ValidatingXMLReader<StyleDefinitions> XML = new ValidatingXMLReader<StyleDefinitions>();
    }

    /// <summary>
    /// Named colours that other colour attributes can refer to; Resolve turns either a literal or a
    /// name into a Color.
    /// </summary>
    public class PredefinedColorList
    {
        [XmlElement("color", typeof(NamedColorSpecification))]
        [Include]
        public NamedColorSpecification[] Colors { get; set; }

        /// <summary>
        /// Text starting with '#' is parsed as a literal colour and is never looked up by name. Any
        /// other text must match an entry name, ignoring case under the invariant culture, or
        /// Verify.Assert is given a message naming the unknown reference. A null value throws at
        /// StartsWith.
        /// </summary>
        public Color Resolve(string value)
        {
            if (value.StartsWith("#")) return XMLColorConverter.Parse(value);
            var colour = Colors.Find(colour1 => String.Equals(colour1.name, value, StringComparison.InvariantCultureIgnoreCase));
            Verify.Assert(!(colour == null), String.Format("Unknown colour reference {0}", value));
            return colour.Color;
        }

        /// <summary>
        /// One color element of the list, pairing a name with a colour.
        /// </summary>
        public class NamedColorSpecification
        {
            [XmlAttribute("name")]
            [Include]
            public string name;

            /// <summary>
            /// Parsed directly by XMLColorConverter.Parse, not through
            /// StyleDefinition.Restoring.ResolveColour as the ColorSpecification and PlotStyle
            /// colours are. Reading the property throws NotSupportedException.
            /// </summary>
            [XmlAttribute("color")]
            public string _colorSurrogate { get { throw new NotSupportedException(); } set { Color = XMLColorConverter.Parse(value); } }
            [XmlIgnore]
            [Include]
            public Color Color = Color.Transparent;
        }
    }

    /// <summary>
    /// A named set of entries, each pairing a Name with the colour it inherits from
    /// ColorSpecification.
    /// </summary>
    public class StyleMap
    {
        [XmlAttribute("name")]
        [Include]
        public string Name;

        [Include]
        [XmlElement("style", typeof(StyleMapEntry))]
        public StyleMapEntry[] Styles;

        public class StyleMapEntry : ColorSpecification
        {
            [XmlAttribute("name")]
            [Include]
            public string Name;
        }
    }

    /// <summary>
    /// Base for elements that carry a color attribute. The text goes through
    /// StyleDefinition.Restoring.ResolveColour when set, and Color stays Transparent when the
    /// attribute is absent.
    /// </summary>
    public class ColorSpecification
    {
        [XmlAttribute("color")]
        public string _colorSurrogate { get { throw new NotSupportedException(); } set { Color = StyleDefinition.Restoring.ResolveColour(value); } }
        [Include]
        [XmlIgnore]
        public Color Color = Color.Transparent;
    }

    /// <summary>
    /// Tree of every style a chart may use, one XML element per field. Field initialisers create
    /// default sub-styles, so when the XML leaves out an element the field keeps its default-built
    /// instance instead of being null.
    /// </summary>
    public class PlotStyle
    {
        /// <summary>
        /// Process-wide style in use. The static GetFillColor reads it, so it must be assigned
        /// before that method runs.
        /// </summary>
        public static PlotStyle Current;

        [XmlAttribute("transparency")]
        [Include]
        public float Transparency { get; set; }

        /// <summary>
        /// Filled from the fillNoneColor attribute through the surrogate below. When the attribute
        /// is missing it stays default(Color), which is Color.Empty and differs from
        /// Color.Transparent.
        /// </summary>
        [XmlIgnore]
        [Include]
        public Color FillNoneColor;
        [XmlAttribute("fillNoneColor")]
        public string _fillNoneColorSurrogate { get { throw new NotSupportedException(); } set { FillNoneColor = StyleDefinition.Restoring.ResolveColour(value); } }

        [XmlElement("axisText")]
        [Include]
        public TextStyle AxisText = new TextStyle();

        [XmlElement("axisTitleText")]
        [Include]
        public TextStyle AxisTitleText = new TextStyle();

        [XmlElement("chartLabelText")]
        [Include]
        public TextStyle ChartLabelText = new TextStyle();

        [Include]
        [XmlElement("labels")]
        public TextStyle Labels = new TextStyle();

        [Include]
        [XmlElement("text")]
        public TextStyle Text = new TextStyle();

        [Include]
        [XmlElement("notes")]
        public TextStyle Notes = new TextStyle();

        [Include]
        [XmlElement("legendText")]
        public TextStyle Legend = new TextStyle();

        [Include]
        [XmlElement("axis")]
        public LineStyle Axis = new LineStyle();

        [Include]
        [XmlElement("gridline")]
        public LineStyle Gridline = new LineStyle();

        [Include]
        [XmlElement("outline")]
        public LineStyle Outline = new LineStyle();

        [Include]
        [XmlElement("highlight")]
        public FillStyle Highlight = new FillStyle();

        [Include]
        [XmlElement("referenceLine")]
        public LineStyle Reference = new LineStyle();

        [Include]
        [XmlElement("importantReferenceLine")]
        public LineStyle ImportantReference = new LineStyle();

        [Include]
        [XmlElement("referenceBand")]
        public LineStyle ReferenceBand = new LineStyle();

        [Include]
        [XmlElement("importantReferenceBand")]
        public LineStyle ImportantReferenceBand = new LineStyle();

        [Include]
        [XmlElement("pareto")]
        public _ParetoStyle Pareto = new _ParetoStyle();

        [Include]
        [XmlElement("histogram")]
        public _HistogramStyle Histogram = new _HistogramStyle();

        [Include]
        [XmlElement("frequencyPlot")]
        public _FrequencyPlotStyle FrequencyPlot = new _FrequencyPlotStyle();

        [Include]
        [XmlElement("agreementPlot")]
        public _AgreementPlotStyle AgreementPlot = new _AgreementPlotStyle();

        [Include]
        [XmlElement("biPlot")]
        public _BiPlotStyle BiPlot = new _BiPlotStyle();

        [Include]
        [XmlElement("controlChart")]
        public _ControlChartStyle ControlChart = new _ControlChartStyle();

        [Include]
        [XmlElement("normalPlot")]
        public _NormalProbabilityPlotStyle NormalPlot = new _NormalProbabilityPlotStyle();

        [Include]
        [XmlElement("cdfPlot")]
        public _CDFPlotStyle CDFPlot = new _CDFPlotStyle();

        [Include]
        [XmlElement("survivalPlot")]
        public _SurvivalPlotStyle SurvivalPlot = new _SurvivalPlotStyle();

        /// <summary>
        /// Not serialised, because it has no setter. It reads
        /// StyleDefinition.Current.PredefinedColors on every access, so GetColour depends on
        /// StyleDefinition.Current being set.
        /// </summary>
        public PredefinedColorList Colors { get { return StyleDefinition.Current.PredefinedColors; } }

        /// <summary>
        /// Predefined symbol choices, each a symbol plus a filled flag, in the form
        /// PointStyle.For(SymbolSpecification) applies to a point style.
        /// </summary>
        [XmlElement("predefinedSymbol", typeof(SymbolSpecification))]
        [Include]
        public SymbolSpecification[] Symbols;

        public class SymbolSpecification
        {
            [Include]
            [XmlAttribute("filled")]
            public bool Filled;
            
            [Include]
            [XmlAttribute("symbol")]
            public Core.Symbols Symbol;
        }

        [Include]
        [XmlElement("dot")]
        public PointStyle Dot = new PointStyle();

        [Include]
        [XmlElement("outside")]
        public PointStyle Outside = new PointStyle();

        [Include]
        [XmlElement("line")]
        public LineStyle Line = new LineStyle();

        [Include]
        [XmlElement("bubble")]
        public PointStyle Bubble = new PointStyle();

        [Include]
        [XmlElement("highlightedDot")]
        public PointStyle HighlightedDot = new PointStyle();

        [Include]
        [XmlElement("highlightedBubble")]
        public PointStyle HighlightedBubble = new PointStyle();

        [Include]
        [XmlElement("rocCurvePlot")]
        public _DotLineStyle ROCCurvePlot = new _DotLineStyle();

        [Include]
        [XmlElement("cusumPlot")]
        public _DotLineStyle CusumPlot = new _DotLineStyle();

        [Include]
        [XmlElement("decisionPlot")]
        public _DecisionPlotStyle DecisionPlot = new _DecisionPlotStyle();

        [Include]
        [XmlElement("differencePlot")]
        public _DifferencePlotStyle DifferencePlot = new _DifferencePlotStyle();

        [Include]
        [XmlElement("univariate")]
        public _UnivariateStyle Univariate = new _UnivariateStyle();

        [Include]
        [XmlElement("effectPlot")]
        public _EffectPlotStyle EffectPlot = new _EffectPlotStyle();

        [Include]
        [XmlElement("xyPlot")]
        public _XYStyle XYPlot = new _XYStyle();

        [Include]
        [XmlElement("meanMeanPlot")]
        public _MeanMeanPlotStyle MeanMeanPlotStyle = new _MeanMeanPlotStyle();

        [Include]
        [XmlElement("linearityPlot")]
        public _LinearityPlotStyle LinearityPlotStyle = new _LinearityPlotStyle();

        [Include]
        [XmlElement("precisionPlot")]
        public _PrecisionPlotStyle PrecisionPlotStyle = new _PrecisionPlotStyle();

        [Include]
        [XmlElement("referenceIntervalPlot")]
        public _ReferenceIntervalPlotStyle ReferenceIntervalPlotStyle = new _ReferenceIntervalPlotStyle();

        [Include]
        [XmlElement("decisionThresholdPlot")]
        public _DecisionThresholdPlotStyle DecisionThresholdPlot = new _DecisionThresholdPlotStyle();

        [Include]
        [XmlElement("commonPlot")]
        public _CommonPlotStyle CommonPlotStyle = new _CommonPlotStyle();

        /// <summary>
        /// The initial 20 is kept when the spaceAfter attribute is missing.
        /// </summary>
        [Include]
        [XmlAttribute("spaceAfter")]
        public float SpaceAfter = 20;

        public Color GetColourOrTransparent(int i, int c)
        {
            // had to add this when transparency was added, as 1 colour pie's and bars would have no discernible area
            if (c == 1) return Color.Transparent;
            // For any c other than 1 the result is exactly GetColour(i, c).
            return GetColour(i, c);
        }

        /// <summary>
        /// i indexes the predefined list directly, so it must lie in 0..c-1. When c is at most the
        /// list length, the first c predefined colours are used in order.
        /// </summary>
        public Color GetColour(int i, int c)
        {
            if (Colors.Colors != null && c <= Colors.Colors.Length)
            {
                return Colors.Colors[i].Color;
            }
            // Otherwise the hue is the SpreadIndexFromWheel position as a fraction of c, times 360
            // degrees: for c = 5, i = 1 maps to index 2 and hue 144. A c of 0 reaches this line
            // only when the predefined list is null, and then SpreadIndexFromWheel throws
            // DivideByZeroException.
            return (Color)new HSL(((double)SpreadIndexFromWheel(i, c) / c) * 360d, 0.52, 0.60);
        }

        /// <summary>
        /// Strides round the wheel by step so that consecutive indices land far apart. step starts
        /// near a third of c and is moved to the opposite parity of c. When c is a multiple of 3,
        /// step is also pushed off multiples of 3 while keeping that opposite parity.
        /// </summary>
        public static int SpreadIndexFromWheel(int i, int c)
        {
            int step = Math.Max(1, c / 3);
            if (c % 2 == step % 2) step++;
            // The loop body is empty: the prefix increment runs before % 2, so step advances until
            // its parity differs from c's again.
            if (c % 3 == 0 && step % 3 == 0) while (c % 2 == ++step % 2);
            // For c = 5, step ends at 2 and i = 0..4 map to 0, 2, 4, 1, 3. For c = 6, step goes 2,
            // then 3, then 5, giving 0, 5, 4, 3, 2, 1.
            return (i * step) % c;
        }

        /// <summary>
        /// Fill colour for level i of a dimension. Levels of a dimension without custom styles
        /// take the series colours (GetColour(i, Count)). Where the levels carry custom styles, a
        /// level with a colour keeps it, and one without a style or with a transparent colour gets
        /// fillNone, and usedDefault is set.
        /// </summary>
        public static Color GetFillColor(IDimension dimension, int i, Color fillNone, out bool usedDefault)
        {
            // A level that is not a Coding is handled like a level without custom styles.
            // HasCustomStyles is asked of level.Codings, not of the level itself.
            Coding level = dimension.GetLevel(i) as Coding;
            // Set before the early return, so the series-colour path reports false.
            usedDefault = false;
            if (level == null || !level.Codings.HasCustomStyles)
                return Current.GetColour(i, dimension.Count);
            usedDefault = level.Style == null || level.Style.IsTransparent;
            return usedDefault ? fillNone : level.Style.Color;
        }

        /// <summary>
        /// Overload for callers that do not need to know whether fillNone was used.
        /// </summary>
        public static Color GetFillColor(IDimension dimension, int i, Color fillNone)
        {
            bool usedDefault;
            return GetFillColor(dimension, i, fillNone, out usedDefault);
        }

        /// <summary>
        /// Bar fill and outline plus two separate overlay line styles.
        /// </summary>
        public class _HistogramStyle
        {
            [Include]
            [XmlElement("barFill")]
            public FillStyle BarFill = new FillStyle();

            [Include]
            [XmlElement("barOutline")]
            public LineStyle BarOutline = new LineStyle();

            [Include]
            [XmlElement("overlay")]
            public LineStyle Overlay = new LineStyle();

            [Include]
            [XmlElement("overlay2")]
            public LineStyle Overlay2 = new LineStyle();
        }

        /// <summary>
        /// Fill for ordinary Pareto bars and a separate OtherFill.
        /// </summary>
        public class _ParetoStyle
        {
            [Include]
            [XmlElement("fill")]
            public FillStyle Fill = new FillStyle();

            [Include]
            [XmlElement("otherFill")]
            public FillStyle OtherFill = new FillStyle();
        }

        /// <summary>
        /// Bars with fill and outline, and a cumulative overlay drawn with dots, a line and an
        /// error bar style.
        /// </summary>
        public class _FrequencyPlotStyle
        {
            [Include]
            [XmlElement("fill")]
            public FillStyle Fill = new FillStyle();

            [Include]
            [XmlElement("outline")]
            public LineStyle Outline = new LineStyle();

            [Include]
            [XmlElement("cumulativeOverlay")]
            public _DotLineStyle CumulativeOverlay = new _DotLineStyle();
        }

        /// <summary>
        /// Boxes with their own fill and outline, an identity line and a general outline.
        /// </summary>
        public class _AgreementPlotStyle
        {
            [Include]
            [XmlElement("fillBox")]
            public FillStyle FillBox = new FillStyle();

            [Include]
            [XmlElement("identity")]
            public LineStyle Identity = new LineStyle();

            [Include]
            [XmlElement("outline")]
            public LineStyle Outline = new LineStyle();

            [Include]
            [XmlElement("outlineBox")]
            public LineStyle OutlineBox = new LineStyle();
        }

        /// <summary>
        /// Biplot: observation scores (fitted and new), variables as vectors or calibrated axes
        /// with their ticks, and a new observation's predictions read off those axes.
        /// </summary>
        public class _BiPlotStyle
        {
            [Include]
            [XmlElement("observation")]
            public PointStyle Observation = new PointStyle();

            [Include]
            [XmlElement("variable")]
            public PointStyle Variable = new PointStyle();

            [Include]
            [XmlElement("newObservation")]
            public PointStyle NewObservation = new PointStyle();

            [Include]
            [XmlElement("calibrationTick")]
            public PointStyle CalibrationTick = new PointStyle();

            [Include]
            [XmlElement("prediction")]
            public PointStyle Prediction = new PointStyle();

            [Include]
            [XmlElement("variableVector")]
            public LineStyle VariableVector = new LineStyle();

            [Include]
            [XmlElement("calibratedAxis")]
            public LineStyle CalibratedAxis = new LineStyle();
        }

        /// <summary>
        /// Control chart: the statistic (points joined by a line), points and runs that signal a
        /// broken rule, excluded and highlighted points, phase changes, the subgroup values, the
        /// centre line, the control, warning and zone limits, the specification limits and the
        /// labels of broken rules.
        /// </summary>
        public class _ControlChartStyle
        {
            [Include]
            [XmlElement("point")]
            public PointStyle Point = new PointStyle();

            [Include]
            [XmlElement("line")]
            public LineStyle Line = new LineStyle();

            [Include]
            [XmlElement("signal")]
            public PointStyle Signal = new PointStyle();

            [Include]
            [XmlElement("signalLine")]
            public LineStyle SignalLine = new LineStyle();

            [Include]
            [XmlElement("excluded")]
            public PointStyle Excluded = new PointStyle();

            [Include]
            [XmlElement("highlighted")]
            public PointStyle Highlighted = new PointStyle();

            [Include]
            [XmlElement("phaseChange")]
            public LineStyle PhaseChange = new LineStyle();

            [Include]
            [XmlElement("subgroup")]
            public PointStyle Subgroup = new PointStyle();

            [Include]
            [XmlElement("centreLine")]
            public LineStyle CentreLine = new LineStyle();

            [Include]
            [XmlElement("controlLimit")]
            public LineStyle ControlLimit = new LineStyle();

            [Include]
            [XmlElement("warningLimit")]
            public LineStyle WarningLimit = new LineStyle();

            [Include]
            [XmlElement("zoneLimit")]
            public LineStyle ZoneLimit = new LineStyle();

            [Include]
            [XmlElement("specificationLimit")]
            public LineStyle SpecificationLimit = new LineStyle();

            [Include]
            [XmlElement("ruleLabel")]
            public TextStyle RuleLabel = new TextStyle();
        }

        /// <summary>
        /// Overlay line plus a separate style for its band.
        /// </summary>
        public class _NormalProbabilityPlotStyle
        {
            [Include]
            [XmlElement("overlay")]
            public LineStyle Overlay = new LineStyle();

            [Include]
            [XmlElement("overlayBand")]
            public LineStyle OverlayBand = new LineStyle();
        }

        /// <summary>
        /// Overlay line, CDF line and the CDF band.
        /// </summary>
        public class _CDFPlotStyle
        {
            [Include]
            [XmlElement("overlay")]
            public LineStyle Overlay = new LineStyle();

            [Include]
            [XmlElement("cdf")]
            public LineStyle CDF = new LineStyle();

            [Include]
            [XmlElement("cdfBand")]
            public LineStyle CDFBand = new LineStyle();
        }

        /// <summary>
        /// Survival function line, its band and the marker for censored events.
        /// </summary>
        public class _SurvivalPlotStyle
        {
            [Include]
            [XmlElement("survivalFn")]
            public LineStyle SurvivalFn = new LineStyle();

            [Include]
            [XmlElement("survivalFnBand")]
            public LineStyle SurvivalFnBand = new LineStyle();

            [Include]
            [XmlElement("censoredEvent")]
            public PointStyle CensoredEvent = new PointStyle();
        }

        /// <summary>
        /// Dot-plus-line combination with an error bar line. Several plot styles embed it under
        /// their own element names, and each child element must then be named dot, line or
        /// errorBar.
        /// </summary>
        public class _DotLineStyle
        {
            [Include]
            [XmlElement("dot")]
            public PointStyle Dot = new PointStyle();

            [Include]
            [XmlElement("line")]
            public LineStyle Line = new LineStyle();

            [Include]
            [XmlElement("errorBar")]
            public LineStyle ErrorBar = new LineStyle();
        }

        /// <summary>
        /// Positive, negative and combined curves, plus threshold and optimal threshold lines.
        /// </summary>
        public class _DecisionPlotStyle
        {
            [Include]
            [XmlElement("positive")]
            public LineStyle Positive = new LineStyle();

            [Include]
            [XmlElement("negative")]
            public LineStyle Negative = new LineStyle();

            [Include]
            [XmlElement("combined")]
            public LineStyle Combined = new LineStyle();

            [Include]
            [XmlElement("threshold")]
            public LineStyle Threshold = new LineStyle();

            [Include]
            [XmlElement("optimalThreshold")]
            public LineStyle OptimalThreshold = new LineStyle();
        }

        /// <summary>
        /// Mean and LoA lines, each paired with its own CI line style.
        /// </summary>
        public class _DifferencePlotStyle
        {
            [Include]
            [XmlElement("mean")]
            public LineStyle Mean = new LineStyle();

            [Include]
            [XmlElement("meanCI")]
            public LineStyle MeanCI = new LineStyle();

            [Include]
            [XmlElement("loa")]
            public LineStyle LoA = new LineStyle();

            [Include]
            [XmlElement("loaCI")]
            public LineStyle LoACI = new LineStyle();
        }

        /// <summary>
        /// Box plot outline and CI outline, two whisker kinds, near and far outlier markers, mean
        /// and median as dot-plus-line styles, mean SE and SD lines, and a line joining
        /// observations.
        /// </summary>
        public class _UnivariateStyle
        {
            [Include]
            [XmlElement("boxPlotOutline")]
            public LineStyle BoxPlotOutline = new LineStyle();

            [Include]
            [XmlElement("boxPlotOutlineCI")]
            public LineStyle BoxPlotOutlineCI = new LineStyle();

            [Include]
            [XmlElement("boxPlotQuantileWhisker")]
            public LineStyle BoxPlotQuantileWhisker = new LineStyle();

            [Include]
            [XmlElement("boxPlotOutlierWhisker")]
            public LineStyle BoxPlotOutlierWhisker = new LineStyle();

            [Include]
            [XmlElement("nearOutlier")]
            public PointStyle NearOutlier = new PointStyle();

            [Include]
            [XmlElement("farOutlier")]
            public PointStyle FarOutlier = new PointStyle();

            [Include]
            [XmlElement("mean")]
            public _DotLineStyle Mean = new _DotLineStyle();

            [Include]
            [XmlElement("meanSE")]
            public LineStyle MeanSE = new LineStyle();

            [Include]
            [XmlElement("meanSD")]
            public LineStyle MeanSD = new LineStyle();

            [Include]
            [XmlElement("median")]
            public _DotLineStyle Median = new _DotLineStyle();

            /// <summary>
            /// The XML element is connectDots although the field is ConnectObservations.
            /// </summary>
            [Include]
            [XmlElement("connectDots")]
            public LineStyle ConnectObservations = new LineStyle();
        }

        public class _EffectPlotStyle
        {
            [Include]
            [XmlElement("effect")]
            public _DotLineStyle Effect = new _DotLineStyle();
        }

        /// <summary>
        /// Identity, vector and ellipse lines, fit and mean styles, predicted and inverse-predicted
        /// values, and outlier and excluded point markers.
        /// </summary>
        public class _XYStyle
        {
            [Include]
            [XmlElement("identity")]
            public LineStyle Identity = new LineStyle();

            [Include]
            [XmlElement("vector")]
            public LineStyle Vector = new LineStyle();

            [Include]
            [XmlElement("ellipse")]
            public LineStyle Ellipse = new LineStyle();

            /// <summary>
            /// Fit line with a primary and a secondary band; _MeanStyle extends it.
            /// </summary>
            public class _FitStyle
            {
                [Include]
                [XmlElement("fit")]
                public LineStyle Fit = new LineStyle();

                [Include]
                [XmlElement("primaryBand")]
                public LineStyle PrimaryBand = new LineStyle();

                [Include]
                [XmlElement("secondaryBand")]
                public LineStyle SecondaryBand = new LineStyle();
            }

            [Include]
            [XmlElement("fit")]
            public _FitStyle Fit = new _FitStyle();

            /// <summary>
            /// Inherits fit, primaryBand and secondaryBand from _FitStyle and adds dot, so a mean
            /// element can hold all four children.
            /// </summary>
            public class _MeanStyle : _FitStyle
            {
                [Include]
                [XmlElement("dot")]
                public PointStyle Dot = new PointStyle();
            }

            [Include]
            [XmlElement("mean")]
            public _MeanStyle Mean = new _MeanStyle();

            /// <summary>
            /// A predicted value: its marker and its interval.
            /// </summary>
            public class _PredictedStyle
            {
                [Include]
                [XmlElement("dot")]
                public PointStyle Dot = new PointStyle();

                [Include]
                [XmlElement("interval")]
                public LineStyle Interval = new LineStyle();
            }

            /// <summary>
            /// The same _PredictedStyle shape serves both predicted and inverse-predicted values,
            /// under different element names.
            /// </summary>
            [Include]
            [XmlElement("predicted")]
            public _PredictedStyle Predicted = new _PredictedStyle();

            [Include]
            [XmlElement("inversePredicted")]
            public _PredictedStyle InversePredicted = new _PredictedStyle();

            [Include]
            [XmlElement("outlier")]
            public PointStyle Outlier = new PointStyle();

            [Include]
            [XmlElement("excluded")]
            public PointStyle Excluded = new PointStyle();
        }

        /// <summary>
        /// Differences, means and estimates each come in significant and non-significant variants,
        /// with plain difference and mean styles alongside. Identity and mean reference lines
        /// complete the set.
        /// </summary>
        public class _MeanMeanPlotStyle
        {
            [Include]
            [XmlElement("nonSignificantDifference")]
            public LineStyle NonSignificantDifference = new LineStyle();

            [Include]
            [XmlElement("significantDifference")]
            public LineStyle SignificantDifference = new LineStyle();

            [Include]
            [XmlElement("difference")]
            public LineStyle Difference = new LineStyle();

            [Include]
            [XmlElement("nonSignificantMean")]
            public PointStyle NonSignificantMean = new PointStyle();

            [Include]
            [XmlElement("significantMean")]
            public PointStyle SignificantMean = new PointStyle();

            [Include]
            [XmlElement("mean")]
            public PointStyle Mean = new PointStyle();

            [Include]
            [XmlElement("identity")]
            public LineStyle Identity = new LineStyle();

            [Include]
            [XmlElement("meanReference")]
            public LineStyle MeanReference = new LineStyle();

            [Include]
            [XmlElement("nonSignificantEstimate")]
            public PointStyle NonSignificantEstimate = new PointStyle();

            [Include]
            [XmlElement("significantEstimate")]
            public PointStyle SignificantEstimate = new PointStyle();
        }

        /// <summary>
        /// Fit and polynomial fit lines, allowable and hypothesized lines, bias and mean as
        /// dot-plus-line styles, and an error bar line of its own.
        /// </summary>
        public class _LinearityPlotStyle
        {
            [Include]
            [XmlElement("fit")]
            public LineStyle Fit = new LineStyle();

            [Include]
            [XmlElement("polynomialFit")]
            public LineStyle PolynomialFit = new LineStyle();

            [Include]
            [XmlElement("allowable")]
            public LineStyle Allowable = new LineStyle();

            [Include]
            [XmlElement("hypothesized")]
            public LineStyle Hypothesized = new LineStyle();

            [Include]
            [XmlElement("bias")]
            public _DotLineStyle Bias = new _DotLineStyle();

            [Include]
            [XmlElement("mean")]
            public _DotLineStyle Mean = new _DotLineStyle();

            [Include]
            [XmlElement("errorBar")]
            public LineStyle ErrorBar = new LineStyle();
        }

        /// <summary>
        /// Mean, repeatability, total, target and fit lines, plus three interchangeable
        /// dot-plus-line styles, Style1 to Style3, that carry no meaning here.
        /// </summary>
        public class _PrecisionPlotStyle
        {
            [Include]
            [XmlElement("mean")]
            public LineStyle Mean = new LineStyle();

            [Include]
            [XmlElement("repeatability")]
            public LineStyle Repeatability = new LineStyle();

            [Include]
            [XmlElement("total")]
            public LineStyle Total = new LineStyle();

            [Include]
            [XmlElement("target")]
            public LineStyle Target = new LineStyle();

            [Include]
            [XmlElement("style1")]
            public _DotLineStyle Style1 = new _DotLineStyle();

            [Include]
            [XmlElement("style2")]
            public _DotLineStyle Style2 = new _DotLineStyle();

            [Include]
            [XmlElement("style3")]
            public _DotLineStyle Style3 = new _DotLineStyle();

            [Include]
            [XmlElement("fit")]
            public LineStyle Fit = new LineStyle();
        }

        /// <summary>
        /// Reference limit, its CI, and a transferred reference limit, all as line styles.
        /// </summary>
        public class _ReferenceIntervalPlotStyle
        {
            [Include]
            [XmlElement("referenceLimit")]
            public LineStyle ReferenceLimit = new LineStyle();

            [Include]
            [XmlElement("referenceLimitCI")]
            public LineStyle ReferenceLimitCI = new LineStyle();

            [Include]
            [XmlElement("transferredReferenceLimit")]
            public LineStyle TransferredReferenceLimit = new LineStyle();
        }

        /// <summary>
        /// LoB and LoD lines.
        /// </summary>
        public class _DecisionThresholdPlotStyle
        {
            [Include]
            [XmlElement("lob")]
            public LineStyle LoB = new LineStyle();

            [Include]
            [XmlElement("lod")]
            public LineStyle LoD = new LineStyle();
        }

        /// <summary>
        /// Allowable line kept apart from the plot-specific styles; _LinearityPlotStyle carries its
        /// own Allowable as well.
        /// </summary>
        public class _CommonPlotStyle
        {
            [Include]
            [XmlElement("allowable")]
            public LineStyle Allowable = new LineStyle();
        }
    }
}

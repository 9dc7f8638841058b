/*
 * Fills the builder's fields with the line, point and composite plot styles for dot-line,
 * linearity, precision, reference-interval, decision-threshold and common plots, then puts them
 * into one PlotStyle, a StyleDefinition named "Default", and the StyleDefinitions root in _0.
 * Part55 through Part61 must run in ascending order, because each method starts styles that the
 * next one reads. An object initializer stores a field's value as it is when the initializer runs,
 * so a composite built before its parts are assigned gets the old values. _0 is the last field
 * assigned.
 */
using System.Drawing;
using IxmeRa.Core;
using IxmeRa.Statistics;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region STYLES

        private sealed partial class StylesBuilder
        {
            /// <summary>
            /// Builds the complete dot-line style _556, whose Dot part _558 must already be set. It
            /// also creates the point and line for a second dot-line style, which Part56 completes.
            /// </summary>
            internal void Part55()
            {
                _560 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0x70, 0x95, 0xdb), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                // An invisible line style with a transparent colour, so this dot-line style's
                // error bars are not drawn.
                _562 = new LineStyle { Transparency = 0f, Color = Color.Transparent, Weight = LineWeights._1pt, Style = LineStyles.Invisible };
                _556 = new PlotStyle._DotLineStyle { Dot = _558, Line = _560, ErrorBar = _562 };
                _566 = new PointStyle { Color = Color.FromArgb(0xff, 0, 0x82, 200), Symbol = Symbols.Diamond, Size = SymbolSizes._6pt };
                // Dot, line and the dashed error bar from Part56 share the ARGB value (0xff, 0,
                // 0x82, 200), so that series shows in one colour.
                _568 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0x82, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
            }

            internal void Part56()
            {
                _570 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0x82, 200), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // Reads _566 and _568, so Part55 must run before this method.
                _564 = new PlotStyle._DotLineStyle { Dot = _566, Line = _568, ErrorBar = _570 };
                // Uses both dot-line styles as Mean (_556) and Bias (_564); Fit, PolynomialFit and
                // Hypothesized (_550, _552, _554) must already be set.
                _548 = new PlotStyle._LinearityPlotStyle { Fit = _550, PolynomialFit = _552, Hypothesized = _554, Mean = _556, Bias = _564 };
                // _574 and _578 are read only in later steps, as the precision Target and the
                // Style1 dot.
                _574 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0xb0, 0xb0, 0xb0), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _578 = new PointStyle { Color = Color.FromArgb(0xff, 165, 0x5b, 0xb0), Symbol = Symbols.Square, Size = SymbolSizes._6pt };
            }

            /// <summary>
            /// Completes precision Style1 (_576) and starts Style2, whose error bar Part58 adds.
            /// </summary>
            internal void Part57()
            {
                _580 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 165, 0x5b, 0xb0), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                // Style1 gets an invisible error bar, like Mean. Style3 in Part58 gets a dashed
                // one.
                _582 = new LineStyle { Transparency = 0f, Color = Color.Transparent, Weight = LineWeights._1pt, Style = LineStyles.Invisible };
                _576 = new PlotStyle._DotLineStyle { Dot = _578, Line = _580, ErrorBar = _582 };
                _586 = new PointStyle { Color = Color.FromArgb(0xff, 0, 0x82, 200), Symbol = Symbols.Circle, Size = SymbolSizes._6pt };
                _588 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0x82, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
            }

            internal void Part58()
            {
                _590 = new LineStyle { Transparency = 0f, Color = Color.Transparent, Weight = LineWeights._1pt, Style = LineStyles.Invisible };
                // Reads _586 and _588 from Part57, so Style2 also shares one colour between dot
                // and line.
                _584 = new PlotStyle._DotLineStyle { Dot = _586, Line = _588, ErrorBar = _590 };
                // Style3 uses the ARGB value (0xff, 31, 0x49, 0x7d) for its dot, line and dashed
                // error bar.
                _594 = new PointStyle { Color = Color.FromArgb(0xff, 31, 0x49, 0x7d), Symbol = Symbols.Diamond, Size = SymbolSizes._6pt };
                _596 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 31, 0x49, 0x7d), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _598 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 31, 0x49, 0x7d), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
            }

            internal void Part59()
            {
                // Reads _594, _596 and _598 from Part58.
                _592 = new PlotStyle._DotLineStyle { Dot = _594, Line = _596, ErrorBar = _598 };
                _600 = new LineStyle { Transparency = 0f, Color = Color.Transparent, Weight = LineWeights._1pt, Style = LineStyles.Invisible };
                // Combines _574 from Part56, _576 from Part57, _584 from Part58 and _592 with the
                // invisible _600 as Fit, so the precision fit line is not drawn.
                _572 = new PlotStyle._PrecisionPlotStyle { Target = _574, Style1 = _576, Style2 = _584, Style3 = _592, Fit = _600 };
                // The reference limit and its confidence-interval line share one colour and differ
                // only in solid versus dashed style. Part60 uses both.
                _604 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0x82, 200), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _606 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0x82, 200), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
            }

            internal void Part60()
            {
                _608 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0x80, 0x80, 0x80), Weight = LineWeights._1pt, Style = LineStyles.Dotted };
                // The transferred limit is dotted grey, which sets it apart from the two limit
                // lines above.
                _602 = new PlotStyle._ReferenceIntervalPlotStyle { ReferenceLimit = _604, ReferenceLimitCI = _606, TransferredReferenceLimit = _608 };
                _612 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _614 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                // LoB and LoD are both 2pt solid lines and differ only in colour.
                _610 = new PlotStyle._DecisionThresholdPlotStyle { LoB = _612, LoD = _614 };
            }

            /// <summary>
            /// Must run last, because the PlotStyle it builds reads _548, _572, _602, _610 and _616
            /// from the methods above, along with many other fields that must already hold their
            /// final values.
            /// </summary>
            internal void Part61()
            {
                _618 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0xa0, 0xa0, 0xa0), Weight = LineWeights._1pt, Style = LineStyles.LongDash };
                _616 = new PlotStyle._CommonPlotStyle { Allowable = _618 };
                // Symbols takes twelve point styles in a fixed order. SpaceAfter is 15f, and the
                // overall Transparency of 0.25f is separate from the 0f Transparency set on each
                // LineStyle.
                _224 = new PlotStyle
                {
                    FillNoneColor = Color.FromArgb(0xff, 0xbb, 0xbb, 0xbb),
                    AxisText = _226,
                    ChartLabelText = _228,
                    AxisTitleText = _230,
                    Labels = _232,
                    Text = _234,
                    Notes = _236,
                    Legend = _238,
                    Axis = _240,
                    Gridline = _242,
                    Outline = _244,
                    Highlight = _246,
                    Reference = _248,
                    ImportantReference = _250,
                    ReferenceBand = _252,
                    ImportantReferenceBand = _254,
                    Symbols = new[] {_256, _258, _260, _262, _264, _266, _268, _270, _272, _274, _276, _278},
                    Pareto = _280,
                    Histogram = _286,
                    FrequencyPlot = _296,
                    AgreementPlot = _310,
                    BiPlot = _320,
                    ControlChart = _336,
                    NormalPlot = _366,
                    CDFPlot = _372,
                    SurvivalPlot = _380,
                    Dot = _388,
                    Outside = _390,
                    Line = _392,
                    Bubble = _394,
                    HighlightedDot = _396,
                    HighlightedBubble = _398,
                    ROCCurvePlot = _400,
                    CusumPlot = _408,
                    DecisionPlot = _416,
                    DifferencePlot = _428,
                    Univariate = _438,
                    EffectPlot = _474,
                    XYPlot = _484,
                    MeanMeanPlotStyle = _526,
                    LinearityPlotStyle = _548,
                    PrecisionPlotStyle = _572,
                    ReferenceIntervalPlotStyle = _602,
                    DecisionThresholdPlot = _610,
                    CommonPlotStyle = _616,
                    SpaceAfter = 15f,
                    Transparency = 0.25f
                };
                // Joins the plot styles with page and table settings under the name "Default";
                // StyleMaps holds two entries, _56 and _62.
                _2 = new StyleDefinition
                {
                    PredefinedColors = _4,
                    StyleMaps = new[] {_56, _62},
                    Name = "Default",
                    IndentColumnWidth = 0.7f,
                    IdColumnWidth = 18.6f,
                    DefaultColumnWidth = 10.4f,
                    DefaultRowHeight = 12f,
                    Header = _68,
                    SignOff = _88,
                    Section = _108,
                    Table = _134,
                    Crosstab = _192,
                    Plots = _224
                };
                // The root collection holds exactly one definition, _2, so this default is the
                // only style available from _0.
                _0 = new StyleDefinitions
                {
                    Styles = new[] {_2}
                };
            }
        }
        #endregion
    }
}

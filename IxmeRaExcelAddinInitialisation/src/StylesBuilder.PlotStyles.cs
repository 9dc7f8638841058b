/*
 * Fills the StylesBuilder's numbered fields with point, line and text styles, then groups them
 * into per-plot composites: biplot, control chart, normal probability, CDF, survival, dot-line,
 * decision, difference, univariate, effect, XY and mean-mean. Each PartNN method assigns leaf
 * styles and may then build a composite. That composite's object initializer reads fields set
 * earlier in the same method or in earlier parts, so the parts must run in ascending order. A
 * composite copies each field's value at the moment it is built, so it keeps whatever an
 * unassigned field held then. Colours come from a small repeated palette: blue 0,130,200, red
 * 230,28,27, orange 255,127,0, green and several greys.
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
            internal void Part32()
            {
                // The biplot's calibration ticks and predictions, its variable vectors and
                // calibrated axes; the observation, variable and new observation points come from
                // Part31.
                _328 = new PointStyle { Color = Color.FromArgb(0xff, 128, 128, 128), Symbol = Symbols.Plus, Size = SymbolSizes.Small };
                // Prediction markers take the orange of the highlighted points in Part34 and
                // Part38, but as diamonds. This separates them from the grey plus-sign calibration
                // ticks just above.
                _330 = new PointStyle { Color = Color.FromArgb(0xff, 255, 127, 0), Symbol = Symbols.Diamond, Size = SymbolSizes.Small };
                _332 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // Calibrated axes use the 160 grey that the dotted zone limits in Part35 and the
                // dashed identity line in Part47 also use, while variable vectors are blue.
                _334 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 160, 160, 160), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // Reads _322, _324 and _326 from Part31, so that part must run first. Reassigning
                // any of these fields after this line does not change the values already stored in
                // the biplot style.
                _320 = new PlotStyle._BiPlotStyle { Observation = _322, Variable = _324, NewObservation = _326, CalibrationTick = _328, Prediction = _330, VariableVector = _332, CalibratedAxis = _334 };
            }

            /// <summary>
            /// Only assigns leaf styles; none of them is grouped until Part35.
            /// </summary>
            internal void Part33()
            {
                // Control chart statistic: blue points joined by a blue line; points and runs breaking a rule
                // are red, excluded points grey crosses.
                _338 = new PointStyle { Color = Color.FromArgb(0xff, 0, 130, 200), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                // The joining line has exactly the points' colour, so the statistic and its line
                // read as one series; the signal pair below repeats this in red.
                _340 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _342 = new PointStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                _344 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // Excluded points differ from ordinary points in both colour and symbol: a light
                // grey (176) cross against a blue circle.
                _346 = new PointStyle { Color = Color.FromArgb(0xff, 176, 176, 176), Symbol = Symbols.Cross, Size = SymbolSizes.Small };
            }

            internal void Part34()
            {
                // Highlighted points are the only medium-sized marker in the control chart; every
                // other point style there is small.
                _348 = new PointStyle { Color = Color.FromArgb(0xff, 255, 127, 0), Symbol = Symbols.Circle, Size = SymbolSizes.Medium };
                // Phase changes are 1-point grey dashed lines. They differ from the dotted grey
                // zone limits by pattern and from the dashed red warning limits by colour.
                _350 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 128, 128, 128), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // Subgroup points share the 176 grey of the excluded points, but use a circle
                // instead of a cross.
                _352 = new PointStyle { Color = Color.FromArgb(0xff, 176, 176, 176), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                // The centre line is green and the control limits red, continuous; the warning
                // limits in Part35 are red and dashed.
                _354 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 91, 186, 19), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _356 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
            }

            /// <summary>
            /// Builds the control chart _336 from the styles set in Part33, Part34 and here.
            /// </summary>
            internal void Part35()
            {
                _358 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // Zone limits are the only dotted line in the control chart.
                _360 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 160, 160, 160), Weight = LineWeights._1pt, Style = LineStyles.Dotted };
                // Specification limits are the only 2-point line in the control chart and the only
                // black one, which sets them apart from every statistical limit.
                _362 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._2pt, Style = LineStyles.Dashed };
                // Rule labels are 8-point regular Calibri in the same red as the signal points and
                // runs.
                _364 = new TextStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Name = "Calibri", Style = FontStyles.Regular, Size = 8f };
                // All fourteen properties take their fields' current values. If Part33 or Part34
                // was skipped, the fields it assigns reach the composite unassigned.
                _336 = new PlotStyle._ControlChartStyle { Point = _338, Line = _340, Signal = _342, SignalLine = _344, Excluded = _346, Highlighted = _348, PhaseChange = _350, Subgroup = _352, CentreLine = _354, ControlLimit = _356, WarningLimit = _358, ZoneLimit = _360, SpecificationLimit = _362, RuleLabel = _364 };
            }

            internal void Part36()
            {
                // The fitted normal overlays on the normal and CDF plots use the 2-point red of the histogram
                // overlay (_292); their bands are 1-point dashed.
                _368 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _370 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // The composite and both of its lines are built in this method, so the normal
                // probability plot depends on no earlier part.
                _366 = new PlotStyle._NormalProbabilityPlotStyle { Overlay = _368, OverlayBand = _370 };
                // _374 repeats _368 in a separate field, so the two overlays can be restyled
                // independently. It is read only by the CDF composite in Part37, so Part36 must
                // run before Part37.
                _374 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                // The empirical CDF is a 2-point blue line, against the red fitted overlay; its
                // 1-point dashed band follows in Part37.
                _376 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
            }

            internal void Part37()
            {
                _378 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // Overlay and CDF come from fields assigned in Part36; only CDFBand is set in this
                // method.
                _372 = new PlotStyle._CDFPlotStyle { Overlay = _374, CDF = _376, CDFBand = _378 };
                // The survival function follows the CDF pattern: a 2-point continuous line with a
                // 1-point dashed band in the same blue.
                _382 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _384 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // Censored events are marked with medium black plus signs on the blue survival
                // curve.
                _386 = new PointStyle { Color = Color.FromArgb(0xff, 0, 0, 0), Symbol = Symbols.Plus, Size = SymbolSizes.Medium };
                // Built from the three fields assigned just above, with no dependence on earlier
                // parts.
                _380 = new PlotStyle._SurvivalPlotStyle { SurvivalFn = _382, SurvivalFnBand = _384, CensoredEvent = _386 };
            }

            /// <summary>
            /// Assigns five leaf styles and builds no composite from them in this method.
            /// </summary>
            internal void Part38()
            {
                // The default dot, outside dot, line and bubble styles, and the highlighted dot (orange).
                _388 = new PointStyle { Color = Color.FromArgb(0xff, 0, 130, 200), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                _390 = new PointStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                _392 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // The bubble is a large circle in the lighter blue 76,167,216, the only use of
                // that colour in this file.
                _394 = new PointStyle { Color = Color.FromArgb(0xff, 76, 167, 216), Symbol = Symbols.Circle, Size = SymbolSizes.Large };
                _396 = new PointStyle { Color = Color.FromArgb(0xff, 255, 127, 0), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
            }

            internal void Part39()
            {
                // A large orange circle, the large counterpart of the small orange dot _396
                // assigned in Part38.
                _398 = new PointStyle { Color = Color.FromArgb(0xff, 255, 127, 0), Symbol = Symbols.Circle, Size = SymbolSizes.Large };
                _402 = new PointStyle { Color = Color.FromArgb(0xff, 0, 130, 200), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                _404 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _406 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // The line is 2-point continuous and the error bar 1-point dashed, both in the
                // dot's blue.
                _400 = new PlotStyle._DotLineStyle { Dot = _402, Line = _404, ErrorBar = _406 };
            }

            internal void Part40()
            {
                // The CUSUM plot draws no error bars: its error bar line is transparent and invisible, as in
                // Part55.
                _410 = new PointStyle { Color = Color.FromArgb(0xff, 0, 0, 0), Symbol = Symbols.Square, Size = SymbolSizes.Small };
                _412 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _414 = new LineStyle { Transparency = 0f, Color = Color.Transparent, Weight = LineWeights._1pt, Style = LineStyles.Invisible };
                // Unlike the blue dot-line style _400 in Part39, this one is black throughout and
                // uses squares instead of circles.
                _408 = new PlotStyle._DotLineStyle { Dot = _410, Line = _412, ErrorBar = _414 };
                // _418 is read as Positive by the decision plot style in Part41, so Part40 must
                // run before Part41.
                _418 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
            }

            internal void Part41()
            {
                _420 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _422 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _424 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 128, 128, 128), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                _426 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 91, 186, 19), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // Three 2-point curves (blue, red and black) sit against two 1-point dashed
                // thresholds. The optimal threshold uses the green of the control chart centre
                // line.
                _416 = new PlotStyle._DecisionPlotStyle { Positive = _418, Negative = _420, Combined = _422, Threshold = _424, OptimalThreshold = _426 };
            }

            internal void Part42()
            {
                // Difference plot: the mean difference in blue and the limits of agreement in red, each with
                // its confidence limits dashed.
                _430 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _432 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                _434 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _436 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // All four lines are assigned in this method, so the difference plot depends on no
                // earlier part.
                _428 = new PlotStyle._DifferencePlotStyle { Mean = _430, MeanCI = _432, LoA = _434, LoACI = _436 };
            }

            internal void Part43()
            {
                // Part43 to Part45 only assign leaf styles; nothing is grouped until Part46, so
                // all three must run before it.
                _440 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // The outline's confidence interval is blue, while the outline and both whiskers
                // are black.
                _442 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _444 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // Outlier whiskers are dashed and quantile whiskers continuous, both 1-point
                // black.
                _446 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // Near outliers are small orange circles. Far outliers in Part44 are small red
                // circles, so colour alone tells the two apart.
                _448 = new PointStyle { Color = Color.FromArgb(0xff, 255, 127, 0), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
            }

            internal void Part44()
            {
                _450 = new PointStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                // The univariate mean is red and the median (Part45) blue; each draws its own error bar.
                _454 = new PointStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Symbol = Symbols.Diamond, Size = SymbolSizes.Small };
                // _456 and _458 are identical red 1-point continuous lines held in separate
                // fields, so the mean's connecting line and its error bar can be changed
                // separately.
                _456 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _458 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // This mean composite reaches the univariate style only through Mean in Part46.
                _452 = new PlotStyle._DotLineStyle { Dot = _454, Line = _456, ErrorBar = _458 };
            }

            internal void Part45()
            {
                // _460 and _462 fill MeanSE and MeanSD in Part46: a 2-point continuous line
                // against a 1-point dashed one, both red.
                _460 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _462 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // Median dots are blue squares, which differ from the red mean diamonds in both
                // colour and shape.
                _466 = new PointStyle { Color = Color.FromArgb(0xff, 0, 130, 200), Symbol = Symbols.Square, Size = SymbolSizes.Small };
                _468 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // Identical to the line above, kept in its own field as with the mean's pair in
                // Part44.
                _470 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
            }

            /// <summary>
            /// Builds the univariate style _438 from Part43 to Part45; the effect plot starts here.
            /// </summary>
            internal void Part46()
            {
                // Reads _466, _468 and _470 assigned in Part45.
                _464 = new PlotStyle._DotLineStyle { Dot = _466, Line = _468, ErrorBar = _470 };
                // Connecting lines use the light grey 176 of the excluded and subgroup points.
                _472 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 176, 176, 176), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // Median and ConnectObservations come from this method; the other nine properties
                // read fields from Part43 to Part45.
                _438 = new PlotStyle._UnivariateStyle { BoxPlotOutline = _440, BoxPlotOutlineCI = _442, BoxPlotQuantileWhisker = _444, BoxPlotOutlierWhisker = _446, NearOutlier = _448, FarOutlier = _450, Mean = _452, MeanSE = _460, MeanSD = _462, Median = _464, ConnectObservations = _472 };
                // Effects are black squares with error bars and no line between them.
                _478 = new PointStyle { Color = Color.FromArgb(0xff, 0, 0, 0), Symbol = Symbols.Square, Size = SymbolSizes.Small };
                _480 = new LineStyle { Transparency = 0f, Color = Color.Transparent, Weight = LineWeights._1pt, Style = LineStyles.Invisible };
            }

            internal void Part47()
            {
                // The dot and the invisible line come from Part46, so Part46 must run before this
                // method; only the black 1-point error bar is set here.
                _482 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _476 = new PlotStyle._DotLineStyle { Dot = _478, Line = _480, ErrorBar = _482 };
                // The effect plot style holds just one dot-line composite, wrapped one level
                // further.
                _474 = new PlotStyle._EffectPlotStyle { Effect = _476 };
                // _486 and _488 fill Identity and Vector of the XY style built in Part51.
                _486 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 160, 160, 160), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                _488 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
            }

            internal void Part48()
            {
                // The ellipse uses the purple 165,91,176 that Part50 reuses for the inverse
                // predicted points.
                _490 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 165, 91, 176), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // The fit is blue, its primary band dashed and its secondary band dotted; the mean fit in
                // Part49 repeats the pattern in red.
                _494 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _496 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                _498 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._1pt, Style = LineStyles.Dotted };
                // This nested fit composite enters the XY style through Fit in Part51.
                _492 = new PlotStyle._XYStyle._FitStyle { Fit = _494, PrimaryBand = _496, SecondaryBand = _498 };
            }

            internal void Part49()
            {
                _502 = new PointStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Symbol = Symbols.Diamond, Size = SymbolSizes.Small };
                _504 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                _506 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                _508 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Dotted };
                // Unlike the fit composite in Part48, the mean composite also carries a dot.
                _500 = new PlotStyle._XYStyle._MeanStyle { Dot = _502, Fit = _504, PrimaryBand = _506, SecondaryBand = _508 };
            }

            internal void Part50()
            {
                _512 = new PointStyle { Color = Color.FromArgb(0xff, 255, 127, 0), Symbol = Symbols.Diamond, Size = SymbolSizes.Medium };
                _514 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 255, 127, 0), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // Predicted and inverse predicted use the same composite type and differ only in
                // colour: orange here, purple below.
                _510 = new PlotStyle._XYStyle._PredictedStyle { Dot = _512, Interval = _514 };
                // _518 and _520 are assigned here but grouped only in Part51.
                _518 = new PointStyle { Color = Color.FromArgb(0xff, 165, 91, 176), Symbol = Symbols.Diamond, Size = SymbolSizes.Medium };
                _520 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 165, 91, 176), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
            }

            /// <summary>
            /// Builds the XY plot style _484 from Part47 to Part50.
            /// </summary>
            internal void Part51()
            {
                // Builds the inverse predicted composite from Part50's fields before the XY style
                // reads it below. Swapping these two steps would store whatever _516 held earlier.
                _516 = new PlotStyle._XYStyle._PredictedStyle { Dot = _518, Interval = _520 };
                _522 = new PointStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                // Excluded points repeat the control chart's light grey cross.
                _524 = new PointStyle { Color = Color.FromArgb(0xff, 176, 176, 176), Symbol = Symbols.Cross, Size = SymbolSizes.Small };
                // Outlier and Excluded come from this method; the other seven properties read
                // fields assigned in Part47 to Part50 or just above.
                _484 = new PlotStyle._XYStyle { Identity = _486, Vector = _488, Ellipse = _490, Fit = _492, Mean = _500, Predicted = _510, InversePredicted = _516, Outlier = _522, Excluded = _524 };
            }

            internal void Part52()
            {
                // Mean-mean plot: not significant in the NotSignificant green of the Significance
                // map, significant in its red.
                _528 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 79, 133, 39), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                _530 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._1pt, Style = LineStyles.Continuous };
                // Differences are dotted grey, set apart from the continuous green and red lines.
                _532 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 160, 160, 160), Weight = LineWeights._1pt, Style = LineStyles.Dotted };
                // The mean dots repeat the green and red of the lines above as small circles.
                _534 = new PointStyle { Color = Color.FromArgb(0xff, 79, 133, 39), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                _536 = new PointStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
            }

            /// <summary>
            /// Reads the five fields that Part52 assigns, so Part52 must run first.
            /// </summary>
            internal void Part53()
            {
                _538 = new PointStyle { Color = Color.FromArgb(0xff, 0, 0, 0), Symbol = Symbols.Circle, Size = SymbolSizes.Small };
                _540 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 160, 160, 160), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // The mean reference is the lightest grey in this file (216) and dotted, fainter
                // than the dashed 160-grey identity line.
                _542 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 216, 216, 216), Weight = LineWeights._1pt, Style = LineStyles.Dotted };
                // Estimates use the same green and red as the means above, but as diamonds instead
                // of circles.
                _544 = new PointStyle { Color = Color.FromArgb(0xff, 79, 133, 39), Symbol = Symbols.Diamond, Size = SymbolSizes.Small };
                _546 = new PointStyle { Color = Color.FromArgb(0xff, 230, 28, 27), Symbol = Symbols.Diamond, Size = SymbolSizes.Small };
                // Ten properties: five from Part52 and five assigned in this method.
                _526 = new PlotStyle._MeanMeanPlotStyle { NonSignificantDifference = _528, SignificantDifference = _530, Difference = _532, NonSignificantMean = _534, SignificantMean = _536, Mean = _538, Identity = _540, MeanReference = _542, NonSignificantEstimate = _544, SignificantEstimate = _546 };
            }

            /// <summary>
            /// Sets the linearity plot's fit, polynomial fit and hypothesized lines and the mean dot _558,
            /// which Part55 and Part56 read.
            /// </summary>
            internal void Part54()
            {
                _550 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 130, 200), Weight = LineWeights._2pt, Style = LineStyles.Continuous };
                // The polynomial fit has the same 2-point weight as the blue fit but differs in
                // both colour and dash pattern.
                _552 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 230, 28, 27), Weight = LineWeights._2pt, Style = LineStyles.Dashed };
                // The mean dot below is the only marker in this file sized in points (_6pt) rather
                // than Small, Medium or Large.
                _554 = new LineStyle { Transparency = 0f, Color = Color.FromArgb(0xff, 0, 0, 0), Weight = LineWeights._1pt, Style = LineStyles.Dashed };
                // The mean dot takes the colour of the mean line _560 set in Part55.
                _558 = new PointStyle { Color = Color.FromArgb(0xff, 112, 149, 219), Symbol = Symbols.Circle, Size = SymbolSizes._6pt };
            }
        }
        #endregion
    }
}

/*
 * Builds, in stages, the named colors, the two significance style maps and the first header text,
 * row and fill styles of a statistics style definition. Each piece is kept in an internal field of
 * the nested StylesBuilder, so the builder instance is the state that every step shares. The
 * methods return nothing; they read fields that earlier steps wrote. The five CreateColors methods
 * can run in any order among themselves, but all of them must come before
 * CreatePaletteAndSignificanceMap. That method must precede
 * CreateAltSignificanceMapAndHeaderTitle, which must precede CreateHeaderRows, because each one
 * reads a field that the previous one created.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class StylesBuilder
        {
            #region colors
            /// <summary>
            /// Twenty-five palette colors. Each is a NamedColorSpecification that pairs a
            /// System.Drawing color with a name string. The mid and intense groups cover the same
            /// nine hue names (green, blue, red, orange, purple, yellow, brown, pink, cyan), and
            /// black, grey, three text colors and a positive/negative pair follow them. The five
            /// CreateColors methods set these fields, five per method.
            /// </summary>
            internal Statistics.PredefinedColorList.NamedColorSpecification midGreen;
            internal Statistics.PredefinedColorList.NamedColorSpecification midBlue;
            internal Statistics.PredefinedColorList.NamedColorSpecification midRed;
            internal Statistics.PredefinedColorList.NamedColorSpecification midOrange;
            internal Statistics.PredefinedColorList.NamedColorSpecification midPurple;
            internal Statistics.PredefinedColorList.NamedColorSpecification midYellow;
            internal Statistics.PredefinedColorList.NamedColorSpecification midBrown;
            internal Statistics.PredefinedColorList.NamedColorSpecification midPink;
            internal Statistics.PredefinedColorList.NamedColorSpecification midCyan;
            /// <summary>
            /// For each of the nine hues, the intense color has no RGB channel above its mid
            /// counterpart. For example, midBlue (76,167,216) against intenseBlue (0,130,200), or
            /// midOrange (255,165,76) against intenseOrange (255,127,0), where only the red channel
            /// is equal.
            /// </summary>
            internal Statistics.PredefinedColorList.NamedColorSpecification intenseGreen;
            internal Statistics.PredefinedColorList.NamedColorSpecification intenseBlue;
            internal Statistics.PredefinedColorList.NamedColorSpecification intenseRed;
            internal Statistics.PredefinedColorList.NamedColorSpecification intenseOrange;
            internal Statistics.PredefinedColorList.NamedColorSpecification intensePurple;
            internal Statistics.PredefinedColorList.NamedColorSpecification intenseYellow;
            internal Statistics.PredefinedColorList.NamedColorSpecification intenseBrown;
            internal Statistics.PredefinedColorList.NamedColorSpecification intensePink;
            internal Statistics.PredefinedColorList.NamedColorSpecification intenseCyan;
            internal Statistics.PredefinedColorList.NamedColorSpecification black;
            internal Statistics.PredefinedColorList.NamedColorSpecification midGrey;
            internal Statistics.PredefinedColorList.NamedColorSpecification redText;
            internal Statistics.PredefinedColorList.NamedColorSpecification greenText;
            internal Statistics.PredefinedColorList.NamedColorSpecification blueText;
            internal Statistics.PredefinedColorList.NamedColorSpecification positive;
            internal Statistics.PredefinedColorList.NamedColorSpecification negative;
            /// <summary>
            /// Holds all twenty-five named colors in a single array.
            /// CreatePaletteAndSignificanceMap builds it from the values the color fields hold at
            /// that moment.
            /// </summary>
            internal Statistics.PredefinedColorList palette;
            #endregion
            #region style maps
            /// <summary>
            /// The Significance and AltSignificance maps each hold two entries, named
            /// NotSignificant and Significant. The entry names are the same in both maps, so only
            /// the map Name distinguishes them. Each entry carries its own color value rather than
            /// a reference to a palette field.
            /// </summary>
            internal Statistics.StyleMap.StyleMapEntry significanceNotSignificant;
            internal Statistics.StyleMap.StyleMapEntry significanceSignificant;
            internal Statistics.StyleMap significanceMap;
            internal Statistics.StyleMap.StyleMapEntry altSignificanceNotSignificant;
            internal Statistics.StyleMap.StyleMapEntry altSignificanceSignificant;
            internal Statistics.StyleMap altSignificanceMap;
            #endregion
            #region analysis
            /// <summary>
            /// Each header row style pairs a TextStyle with a RowTextStyle, which adds a row Height
            /// and a SpaceAfter. Of this region, the methods below assign headerTitleText,
            /// headerTitle, headerSubtitleText, headerSubtitle, headerNoteText, headerNote,
            /// headerSmallText and headerFill.
            /// </summary>
            internal Statistics.TextStyle headerTitleText;
            internal Statistics.StyleDefinition.RowTextStyle headerTitle;
            internal Statistics.TextStyle headerSubtitleText;
            internal Statistics.StyleDefinition.RowTextStyle headerSubtitle;
            internal Statistics.TextStyle headerNoteText;
            internal Statistics.StyleDefinition.RowTextStyle headerNote;
            internal Statistics.TextStyle headerSmallText;
            internal Statistics.FillStyle headerFill;
            internal Statistics.LineStyle headerLine;
            internal Statistics.StyleDefinition.HeaderStyle header;
            /// <summary>
            /// The sign-off group follows the same text-plus-row pattern for three rows. It adds a
            /// separator row that combines a LineStyle and a TextStyle into a
            /// RowTextWithSeparatorStyle, and signOff is the SignOffStyle composite for the group.
            /// </summary>
            internal Statistics.TextStyle signOffRow1Text;
            internal Statistics.StyleDefinition.RowTextStyle signOffRow1;
            internal Statistics.TextStyle signOffRow2Text;
            internal Statistics.StyleDefinition.RowTextStyle signOffRow2;
            internal Statistics.TextStyle signOffRow3Text;
            internal Statistics.StyleDefinition.RowTextStyle signOffRow3;
            internal Statistics.LineStyle signOffSeparatorLine;
            internal Statistics.TextStyle signOffSeparatorText;
            internal Statistics.StyleDefinition.RowTextWithSeparatorStyle signOffSeparatorRow;
            internal Statistics.StyleDefinition.SignOffStyle signOff;
            /// <summary>
            /// Four section rows each have their own line and text, wrapped in a
            /// RowTextWithSeparatorStyle. The section field is the SectionStyle for the group.
            /// </summary>
            internal Statistics.LineStyle sectionRow1Line;
            internal Statistics.TextStyle sectionRow1Text;
            internal Statistics.StyleDefinition.RowTextWithSeparatorStyle sectionRow1;
            internal Statistics.LineStyle sectionRow2Line;
            internal Statistics.TextStyle sectionRow2Text;
            internal Statistics.StyleDefinition.RowTextWithSeparatorStyle sectionRow2;
            internal Statistics.LineStyle sectionRow3Line;
            internal Statistics.TextStyle sectionRow3Text;
            internal Statistics.StyleDefinition.RowTextWithSeparatorStyle sectionRow3;
            internal Statistics.LineStyle sectionRow4Line;
            internal Statistics.TextStyle sectionRow4Text;
            internal Statistics.StyleDefinition.RowTextWithSeparatorStyle sectionRow4;
            internal Statistics.StyleDefinition.SectionStyle section;
            #endregion
            #region tables
            /// <summary>
            /// Table rows 1 to 4 each combine a text, a border line and a fill. The two column
            /// styles carry only a line. The notes use two text styles, a line and a fill, and the
            /// databar cell pairs a ColorSpecification with a line. All of their composite types
            /// are nested in _TableStyle, which is the type of the table field.
            /// </summary>
            internal Statistics.TextStyle tableRow1Text;
            internal Statistics.LineStyle tableRow1Border;
            internal Statistics.FillStyle tableRow1Fill;
            internal Statistics.StyleDefinition._TableStyle._RowStyle tableRow1;
            internal Statistics.TextStyle tableRow2Text;
            internal Statistics.LineStyle tableRow2Border;
            internal Statistics.FillStyle tableRow2Fill;
            internal Statistics.StyleDefinition._TableStyle._RowStyle tableRow2;
            internal Statistics.TextStyle tableRow3Text;
            internal Statistics.LineStyle tableRow3Border;
            internal Statistics.FillStyle tableRow3Fill;
            internal Statistics.StyleDefinition._TableStyle._RowStyle tableRow3;
            internal Statistics.TextStyle tableRow4Text;
            internal Statistics.LineStyle tableRow4Border;
            internal Statistics.FillStyle tableRow4Fill;
            internal Statistics.StyleDefinition._TableStyle._RowStyle tableRow4;
            internal Statistics.LineStyle tableColumn1Line;
            internal Statistics.StyleDefinition._TableStyle._ColumnStyle tableColumn1;
            internal Statistics.LineStyle tableColumn2Line;
            internal Statistics.StyleDefinition._TableStyle._ColumnStyle tableColumn2;
            internal Statistics.TextStyle tableNotesText;
            internal Statistics.TextStyle tableFootnoteText;
            internal Statistics.LineStyle tableNotesLine;
            internal Statistics.FillStyle tableNotesFill;
            internal Statistics.StyleDefinition._TableStyle._NotesStyle tableNotes;
            internal Statistics.ColorSpecification databarColor;
            internal Statistics.LineStyle databarLine;
            internal Statistics.StyleDefinition._TableStyle._DatabarCellStyle databarCell;
            internal Statistics.StyleDefinition._TableStyle table;
            #endregion
            #region crosstab
            /// <summary>
            /// The crosstab dimension uses three text styles with a fill and a line, cells use one
            /// text with a fill and a line, and totals use two texts with a fill and a line. Their
            /// types are nested in _CrosstabStyle, the type of crosstab.
            /// </summary>
            internal Statistics.TextStyle crosstabDimensionText1;
            internal Statistics.TextStyle crosstabDimensionText2;
            internal Statistics.TextStyle crosstabDimensionText3;
            internal Statistics.FillStyle crosstabDimensionFill;
            internal Statistics.LineStyle crosstabDimensionLine;
            internal Statistics.StyleDefinition._CrosstabStyle._DimensionStyle crosstabDimension;
            internal Statistics.TextStyle crosstabCellText;
            internal Statistics.FillStyle crosstabCellFill;
            internal Statistics.LineStyle crosstabCellLine;
            internal Statistics.StyleDefinition._CrosstabStyle._CrosstabCellStyle crosstabCell;
            internal Statistics.TextStyle crosstabTotalText1;
            internal Statistics.TextStyle crosstabTotalText2;
            internal Statistics.FillStyle crosstabTotalFill;
            internal Statistics.LineStyle crosstabTotalLine;
            internal Statistics.StyleDefinition._CrosstabStyle.TotalStyle crosstabTotal;
            internal Statistics.StyleDefinition._CrosstabStyle crosstab;
            #endregion
            #region plots
            /// <summary>
            /// Seven shared plot texts, seven lines, one fill and twelve symbols come first.
            /// Per-chart groups follow, and each ends with a composite whose type is nested in
            /// PlotStyle. A recurring pattern is one PointStyle plus two LineStyles under a
            /// _DotLineStyle, which appears for frequencyTrend and for the decision, univariate,
            /// effect, linearity and precision groups.
            /// </summary>
            internal Statistics.TextStyle plotText1;
            internal Statistics.TextStyle plotText2;
            internal Statistics.TextStyle plotText3;
            internal Statistics.TextStyle plotText4;
            internal Statistics.TextStyle plotText5;
            internal Statistics.TextStyle plotText6;
            internal Statistics.TextStyle plotText7;
            internal Statistics.LineStyle plotLine1;
            internal Statistics.LineStyle plotLine2;
            internal Statistics.LineStyle plotLine3;
            internal Statistics.FillStyle plotFill;
            internal Statistics.LineStyle plotLine4;
            internal Statistics.LineStyle plotLine5;
            internal Statistics.LineStyle plotLine6;
            internal Statistics.LineStyle plotLine7;
            internal Statistics.PlotStyle.SymbolSpecification symbol1;
            internal Statistics.PlotStyle.SymbolSpecification symbol2;
            internal Statistics.PlotStyle.SymbolSpecification symbol3;
            internal Statistics.PlotStyle.SymbolSpecification symbol4;
            internal Statistics.PlotStyle.SymbolSpecification symbol5;
            internal Statistics.PlotStyle.SymbolSpecification symbol6;
            internal Statistics.PlotStyle.SymbolSpecification symbol7;
            internal Statistics.PlotStyle.SymbolSpecification symbol8;
            internal Statistics.PlotStyle.SymbolSpecification symbol9;
            internal Statistics.PlotStyle.SymbolSpecification symbol10;
            internal Statistics.PlotStyle.SymbolSpecification symbol11;
            internal Statistics.PlotStyle.SymbolSpecification symbol12;
            internal Statistics.FillStyle paretoPrimaryFill;
            internal Statistics.FillStyle paretoSecondaryFill;
            internal Statistics.PlotStyle._ParetoStyle pareto;
            internal Statistics.FillStyle histogramFill;
            internal Statistics.LineStyle histogramLine1;
            internal Statistics.LineStyle histogramLine2;
            internal Statistics.LineStyle histogramLine3;
            internal Statistics.PlotStyle._HistogramStyle histogram;
            internal Statistics.FillStyle frequencyFill;
            internal Statistics.LineStyle frequencyLine;
            internal Statistics.PointStyle frequencyTrendPoint;
            internal Statistics.LineStyle frequencyTrendLine1;
            internal Statistics.LineStyle frequencyTrendLine2;
            internal Statistics.PlotStyle._DotLineStyle frequencyTrend;
            internal Statistics.PlotStyle._FrequencyPlotStyle frequency;
            internal Statistics.FillStyle agreementFill;
            internal Statistics.LineStyle agreementLine1;
            internal Statistics.LineStyle agreementLine2;
            internal Statistics.LineStyle agreementLine3;
            internal Statistics.PlotStyle._AgreementPlotStyle agreement;
            internal Statistics.PointStyle biPlotPoint1;
            internal Statistics.PointStyle biPlotPoint2;
            internal Statistics.PointStyle biPlotPoint3;
            internal Statistics.PointStyle biPlotPoint4;
            internal Statistics.PointStyle biPlotPoint5;
            internal Statistics.LineStyle biPlotLine1;
            internal Statistics.LineStyle biPlotLine2;
            internal Statistics.PlotStyle._BiPlotStyle biPlot;
            internal Statistics.PointStyle controlChartPoint1;
            internal Statistics.LineStyle controlChartLine1;
            internal Statistics.PointStyle controlChartPoint2;
            internal Statistics.LineStyle controlChartLine2;
            internal Statistics.PointStyle controlChartPoint3;
            internal Statistics.PointStyle controlChartPoint4;
            internal Statistics.LineStyle controlChartLine3;
            internal Statistics.PointStyle controlChartPoint5;
            internal Statistics.LineStyle controlChartLine4;
            internal Statistics.LineStyle controlChartLine5;
            internal Statistics.LineStyle controlChartLine6;
            internal Statistics.LineStyle controlChartLine7;
            internal Statistics.LineStyle controlChartLine8;
            internal Statistics.TextStyle controlChartText;
            internal Statistics.PlotStyle._ControlChartStyle controlChart;
            internal Statistics.LineStyle normalProbabilityLine1;
            internal Statistics.LineStyle normalProbabilityLine2;
            internal Statistics.PlotStyle._NormalProbabilityPlotStyle normalProbability;
            internal Statistics.LineStyle cdfLine1;
            internal Statistics.LineStyle cdfLine2;
            internal Statistics.LineStyle cdfLine3;
            internal Statistics.PlotStyle._CDFPlotStyle cdf;
            internal Statistics.LineStyle survivalLine1;
            internal Statistics.LineStyle survivalLine2;
            internal Statistics.PointStyle survivalPoint;
            internal Statistics.PlotStyle._SurvivalPlotStyle survival;
            internal Statistics.PointStyle decisionPoint1;
            internal Statistics.PointStyle decisionPoint2;
            internal Statistics.LineStyle decisionLine1;
            internal Statistics.PointStyle decisionPoint3;
            internal Statistics.PointStyle decisionPoint4;
            internal Statistics.PointStyle decisionPoint5;
            internal Statistics.PointStyle decisionDotLine1Point;
            internal Statistics.LineStyle decisionDotLine1Line1;
            internal Statistics.LineStyle decisionDotLine1Line2;
            internal Statistics.PlotStyle._DotLineStyle decisionDotLine1;
            internal Statistics.PointStyle decisionDotLine2Point;
            internal Statistics.LineStyle decisionDotLine2Line1;
            internal Statistics.LineStyle decisionDotLine2Line2;
            internal Statistics.PlotStyle._DotLineStyle decisionDotLine2;
            internal Statistics.LineStyle decisionLine2;
            internal Statistics.LineStyle decisionLine3;
            internal Statistics.LineStyle decisionLine4;
            internal Statistics.LineStyle decisionLine5;
            internal Statistics.LineStyle decisionLine6;
            internal Statistics.PlotStyle._DecisionPlotStyle decision;
            internal Statistics.LineStyle differenceLine1;
            internal Statistics.LineStyle differenceLine2;
            internal Statistics.LineStyle differenceLine3;
            internal Statistics.LineStyle differenceLine4;
            internal Statistics.PlotStyle._DifferencePlotStyle difference;
            internal Statistics.LineStyle univariateLine1;
            internal Statistics.LineStyle univariateLine2;
            internal Statistics.LineStyle univariateLine3;
            internal Statistics.LineStyle univariateLine4;
            internal Statistics.PointStyle univariatePoint1;
            internal Statistics.PointStyle univariatePoint2;
            internal Statistics.PointStyle univariateDotLine1Point;
            internal Statistics.LineStyle univariateDotLine1Line1;
            internal Statistics.LineStyle univariateDotLine1Line2;
            internal Statistics.PlotStyle._DotLineStyle univariateDotLine1;
            internal Statistics.LineStyle univariateLine5;
            internal Statistics.LineStyle univariateLine6;
            internal Statistics.PointStyle univariateDotLine2Point;
            internal Statistics.LineStyle univariateDotLine2Line1;
            internal Statistics.LineStyle univariateDotLine2Line2;
            internal Statistics.PlotStyle._DotLineStyle univariateDotLine2;
            internal Statistics.LineStyle univariateLine7;
            internal Statistics.PlotStyle._UnivariateStyle univariate;
            internal Statistics.PointStyle effectDotLinePoint;
            internal Statistics.LineStyle effectDotLineLine1;
            internal Statistics.LineStyle effectDotLineLine2;
            internal Statistics.PlotStyle._DotLineStyle effectDotLine;
            internal Statistics.PlotStyle._EffectPlotStyle effect;
            internal Statistics.LineStyle xyLine1;
            internal Statistics.LineStyle xyLine2;
            internal Statistics.LineStyle xyLine3;
            internal Statistics.LineStyle xyFitLine1;
            internal Statistics.LineStyle xyFitLine2;
            internal Statistics.LineStyle xyFitLine3;
            /// <summary>
            /// The XY chart has three sub-composites, for the fit, the mean and two predicted
            /// styles. Their types are nested in _XYStyle, the type of the xy field.
            /// </summary>
            internal Statistics.PlotStyle._XYStyle._FitStyle xyFit;
            internal Statistics.PointStyle xyMeanPoint;
            internal Statistics.LineStyle xyMeanLine1;
            internal Statistics.LineStyle xyMeanLine2;
            internal Statistics.LineStyle xyMeanLine3;
            internal Statistics.PlotStyle._XYStyle._MeanStyle xyMean;
            internal Statistics.PointStyle xyPredicted1Point;
            internal Statistics.LineStyle xyPredicted1Line;
            internal Statistics.PlotStyle._XYStyle._PredictedStyle xyPredicted1;
            internal Statistics.PointStyle xyPredicted2Point;
            internal Statistics.LineStyle xyPredicted2Line;
            internal Statistics.PlotStyle._XYStyle._PredictedStyle xyPredicted2;
            internal Statistics.PointStyle xyPoint1;
            internal Statistics.PointStyle xyPoint2;
            internal Statistics.PlotStyle._XYStyle xy;
            internal Statistics.LineStyle meanMeanLine1;
            internal Statistics.LineStyle meanMeanLine2;
            internal Statistics.LineStyle meanMeanLine3;
            internal Statistics.PointStyle meanMeanPoint1;
            internal Statistics.PointStyle meanMeanPoint2;
            internal Statistics.PointStyle meanMeanPoint3;
            internal Statistics.LineStyle meanMeanLine4;
            internal Statistics.LineStyle meanMeanLine5;
            internal Statistics.PointStyle meanMeanPoint4;
            internal Statistics.PointStyle meanMeanPoint5;
            internal Statistics.PlotStyle._MeanMeanPlotStyle meanMean;
            internal Statistics.LineStyle linearityLine1;
            internal Statistics.LineStyle linearityLine2;
            internal Statistics.LineStyle linearityLine3;
            internal Statistics.PointStyle linearityDotLine1Point;
            internal Statistics.LineStyle linearityDotLine1Line1;
            internal Statistics.LineStyle linearityDotLine1Line2;
            internal Statistics.PlotStyle._DotLineStyle linearityDotLine1;
            internal Statistics.PointStyle linearityDotLine2Point;
            internal Statistics.LineStyle linearityDotLine2Line1;
            internal Statistics.LineStyle linearityDotLine2Line2;
            internal Statistics.PlotStyle._DotLineStyle linearityDotLine2;
            internal Statistics.PlotStyle._LinearityPlotStyle linearity;
            internal Statistics.LineStyle precisionLine1;
            internal Statistics.PointStyle precisionDotLine1Point;
            internal Statistics.LineStyle precisionDotLine1Line1;
            internal Statistics.LineStyle precisionDotLine1Line2;
            internal Statistics.PlotStyle._DotLineStyle precisionDotLine1;
            internal Statistics.PointStyle precisionDotLine2Point;
            internal Statistics.LineStyle precisionDotLine2Line1;
            internal Statistics.LineStyle precisionDotLine2Line2;
            internal Statistics.PlotStyle._DotLineStyle precisionDotLine2;
            internal Statistics.PointStyle precisionDotLine3Point;
            internal Statistics.LineStyle precisionDotLine3Line1;
            internal Statistics.LineStyle precisionDotLine3Line2;
            internal Statistics.PlotStyle._DotLineStyle precisionDotLine3;
            internal Statistics.LineStyle precisionLine2;
            internal Statistics.PlotStyle._PrecisionPlotStyle precision;
            internal Statistics.LineStyle referenceIntervalLine1;
            internal Statistics.LineStyle referenceIntervalLine2;
            internal Statistics.LineStyle referenceIntervalLine3;
            internal Statistics.PlotStyle._ReferenceIntervalPlotStyle referenceInterval;
            internal Statistics.LineStyle decisionThresholdLine1;
            internal Statistics.LineStyle decisionThresholdLine2;
            internal Statistics.PlotStyle._DecisionThresholdPlotStyle decisionThreshold;
            internal Statistics.LineStyle commonLine;
            internal Statistics.PlotStyle._CommonPlotStyle common;
            /// <summary>
            /// The top-level PlotStyle for all chart groups declared above.
            /// </summary>
            internal Statistics.PlotStyle plot;
            #endregion
            /// <summary>
            /// definition is typed as a single StyleDefinition, the type in which the header,
            /// sign-off, section, table and crosstab style types above are nested. definitions is a
            /// StyleDefinitions. Because StylesBuilder is a private nested class, these internal
            /// fields are reachable only from within the enclosing Initialisation class.
            /// </summary>
            internal Statistics.StyleDefinition definition;
            internal Statistics.StyleDefinitions definitions;

            #region colors
            /// <summary>
            /// Every color in the five CreateColors methods uses alpha 255, which makes it fully
            /// opaque, and a name equal to the field name in PascalCase. For example, midGreen gets
            /// red 140, green 206, blue 89 and the name "MidGreen". Calling a method again replaces
            /// the field, but a palette built earlier keeps the values its array was given.
            /// </summary>
            internal void CreateColorsMidGreenToMidPurple()
            {
                midGreen = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 140, 206, 89), name = "MidGreen" };
                midBlue = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 76, 167, 216), name = "MidBlue" };
                midRed = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 237, 96, 95), name = "MidRed" };
                midOrange = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 255, 165, 76), name = "MidOrange" };
                midPurple = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 192, 140, 199), name = "MidPurple" };
            }
            /// <summary>
            /// The method boundary falls between the mid and intense groups, so intenseGreen is set
            /// here and not by CreateColorsIntenseBlueToIntenseYellow.
            /// </summary>
            internal void CreateColorsMidYellowToIntenseGreen()
            {
                midYellow = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 217, 220, 76), name = "MidYellow" };
                midBrown = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 192, 136, 104), name = "MidBrown" };
                midPink = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 248, 166, 209), name = "MidPink" };
                midCyan = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 76, 210, 196), name = "MidCyan" };
                // intenseGreen (91,186,19) sits below midGreen (140,206,89) in every channel.
                intenseGreen = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 91, 186, 19), name = "IntenseGreen" };
            }
            /// <summary>
            /// Sets five of the intense hues, from blue through yellow. The remaining intense hues,
            /// brown, pink and cyan, come from CreateColorsIntenseBrownToMidGrey.
            /// </summary>
            internal void CreateColorsIntenseBlueToIntenseYellow()
            {
                intenseBlue = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 0, 130, 200), name = "IntenseBlue" };
                intenseRed = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 230, 28, 27), name = "IntenseRed" };
                intenseOrange = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 255, 127, 0), name = "IntenseOrange" };
                intensePurple = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 165, 91, 176), name = "IntensePurple" };
                intenseYellow = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 202, 205, 0), name = "IntenseYellow" };
            }
            /// <summary>
            /// Finishes the intense group and adds the two neutrals. black has all channels at 0,
            /// and midGrey has all three channels at 176.
            /// </summary>
            internal void CreateColorsIntenseBrownToMidGrey()
            {
                intenseBrown = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 166, 86, 40), name = "IntenseBrown" };
                intensePink = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 246, 129, 190), name = "IntensePink" };
                intenseCyan = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 0, 191, 172), name = "IntenseCyan" };
                // Black is the only palette color whose three RGB channels are all 0.
                black = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 0, 0, 0), name = "Black" };
                midGrey = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 176, 176, 176), name = "MidGrey" };
            }
            /// <summary>
            /// Sets the three text colors and the positive/negative pair. negative (228,26,28) is
            /// close to intenseRed (230,28,27) but is a separate value with its own name.
            /// </summary>
            internal void CreateColorsRedTextToNegative()
            {
                redText = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 238, 0, 0), name = "RedText" };
                greenText = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 0, 128, 0), name = "GreenText" };
                blueText = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 31, 73, 125), name = "BlueText" };
                // positive (55,126,184) and negative (228,26,28) are ordinary palette entries.
                // Nothing in this builder links them to the significance maps.
                positive = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 55, 126, 184), name = "Positive" };
                negative = new Statistics.PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.FromArgb(255, 228, 26, 28), name = "Negative" };
            }
            #endregion
            #region style maps
            /// <summary>
            /// Requires all five color methods to have run first. The array initializer copies the
            /// current color field values into the palette in a fixed order: index 0 is midGreen,
            /// indexes 0 to 8 hold the mid hues, 9 to 17 the intense hues, and 18 to 24 run from
            /// black to negative. Reassigning a color field afterwards leaves the palette slot
            /// unchanged. The method also builds the Significance map and the first AltSignificance
            /// entry.
            /// </summary>
            internal void CreatePaletteAndSignificanceMap()
            {
                // Twenty-five entries are listed, matching the twenty-five color fields, with each
                // field appearing exactly once.
                palette = new Statistics.PredefinedColorList
                {
                    Colors = new Statistics.PredefinedColorList.NamedColorSpecification[]
                    {
                        midGreen, midBlue, midRed, midOrange, midPurple, midYellow, midBrown, midPink, midCyan,
                        intenseGreen, intenseBlue, intenseRed, intenseOrange, intensePurple, intenseYellow, intenseBrown, intensePink, intenseCyan,
                        black, midGrey, redText, greenText, blueText, positive, negative
                    }
                };

                // Each entry is created with only its Name, and its color is then set through a
                // cast to Statistics.ColorSpecification. The Significant color (230,28,27) has the
                // same values as intenseRed, but it comes from its own FromArgb call, so
                // reassigning intenseRed does not affect it. The NotSignificant color (79,133,39)
                // matches none of the twenty-five palette colors.
                significanceNotSignificant = new Statistics.StyleMap.StyleMapEntry { Name = "NotSignificant" };
                ((Statistics.ColorSpecification)significanceNotSignificant).Color = System.Drawing.Color.FromArgb(255, 79, 133, 39);
                significanceSignificant = new Statistics.StyleMap.StyleMapEntry { Name = "Significant" };
                ((Statistics.ColorSpecification)significanceSignificant).Color = System.Drawing.Color.FromArgb(255, 230, 28, 27);
                // The Styles array keeps the entries in a fixed order, NotSignificant at index 0
                // and Significant at index 1. altSignificanceMap uses the same order.
                significanceMap = new Statistics.StyleMap
                {
                    Name = "Significance",
                    Styles = new Statistics.StyleMap.StyleMapEntry[] { significanceNotSignificant, significanceSignificant }
                };

                // The AltSignificance NotSignificant color (255,127,0) has the same values as
                // intenseOrange. The entry is created here, but it is added to altSignificanceMap
                // only in CreateAltSignificanceMapAndHeaderTitle, so until that method runs,
                // altSignificanceMap still holds its default value.
                altSignificanceNotSignificant = new Statistics.StyleMap.StyleMapEntry { Name = "NotSignificant" };
                ((Statistics.ColorSpecification)altSignificanceNotSignificant).Color = System.Drawing.Color.FromArgb(255, 255, 127, 0);
            }
            /// <summary>
            /// Completes the AltSignificance map and starts the header styles, so it must follow
            /// CreatePaletteAndSignificanceMap. If it ran first, the map's index-0 entry would be
            /// whatever altSignificanceNotSignificant held at that point, which is its default. It
            /// also creates headerSubtitleText, which CreateHeaderRows needs.
            /// </summary>
            internal void CreateAltSignificanceMapAndHeaderTitle()
            {
                // The Significant color (0,130,200) has the same values as intenseBlue. The
                // alternative map therefore pairs (255,127,0) with (0,130,200), where the first
                // map pairs (79,133,39) with (230,28,27).
                altSignificanceSignificant = new Statistics.StyleMap.StyleMapEntry { Name = "Significant" };
                ((Statistics.ColorSpecification)altSignificanceSignificant).Color = System.Drawing.Color.FromArgb(255, 0, 130, 200);
                // The map Name "AltSignificance" is the only thing that distinguishes this map
                // from significanceMap, because the entry names are identical.
                altSignificanceMap = new Statistics.StyleMap
                {
                    Name = "AltSignificance",
                    Styles = new Statistics.StyleMap.StyleMapEntry[] { altSignificanceNotSignificant, altSignificanceSignificant }
                };

                // The title text is Calibri, bold, size 13.5, and its Color is Color.Transparent,
                // the alpha-0 system color. The note and small texts, by contrast, use explicit
                // opaque greys.
                headerTitleText = new Statistics.TextStyle { Color = System.Drawing.Color.Transparent, Name = "Calibri", Style = Statistics.FontStyles.Bold, Size = 13.5f };
                // Must follow the headerTitleText assignment, because the initializer reads that
                // field at this moment. Height is 20 and SpaceAfter is 0, so no extra space is
                // added after the title row.
                headerTitle = new Statistics.StyleDefinition.RowTextStyle { Text = headerTitleText, Height = 20f, SpaceAfter = 0f };
                // The subtitle text matches the title in font name and transparent color, but it
                // is size 10 with FontStyles.None. It is created here and wrapped into
                // headerSubtitle only by CreateHeaderRows, so that method must run after this one.
                headerSubtitleText = new Statistics.TextStyle { Color = System.Drawing.Color.Transparent, Name = "Calibri", Style = Statistics.FontStyles.None, Size = 10f };
            }
            #endregion
            #region analysis
            /// <summary>
            /// Continues the header from CreateAltSignificanceMapAndHeaderTitle with the subtitle
            /// row, note text and row, small text and fill. Summing Height and SpaceAfter for the
            /// three rows gives 20+0 for the title, 20+6 for the subtitle and 14+8 for the note, 68
            /// in total in the same units.
            /// </summary>
            internal void CreateHeaderRows()
            {
                // Reads headerSubtitleText from the previous step. The row has the same height of
                // 20 as the title but a SpaceAfter of 6.
                headerSubtitle = new Statistics.StyleDefinition.RowTextStyle { Text = headerSubtitleText, Height = 20f, SpaceAfter = 6f };
                // The note text is Calibri size 8 in grey (128,128,128).
                headerNoteText = new Statistics.TextStyle { Color = System.Drawing.Color.FromArgb(255, 128, 128, 128), Name = "Calibri", Style = Statistics.FontStyles.None, Size = 8f };
                // The note row is shorter than the title and subtitle rows, with a Height of 14,
                // and it has the largest SpaceAfter of the three, at 8.
                headerNote = new Statistics.StyleDefinition.RowTextStyle { Text = headerNoteText, Height = 14f, SpaceAfter = 8f };
                // The small text is Calibri size 6 in grey (166,166,166). It is both smaller and
                // lighter than the note text, because all three channels are higher, 166 against
                // 128.
                headerSmallText = new Statistics.TextStyle { Color = System.Drawing.Color.FromArgb(255, 166, 166, 166), Name = "Calibri", Style = Statistics.FontStyles.None, Size = 6f };
                // headerFill uses a light grey of 240 in each channel with the Dotted pattern from
                // Statistics.FillStyles. Its Transparency is set explicitly to 0.
                headerFill = new Statistics.FillStyle { Transparency = 0f, Color = System.Drawing.Color.FromArgb(255, 240, 240, 240), Fill = Statistics.FillStyles.Dotted };
            }
            #endregion
        }
    }
}

using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

using MeanPlotSubTask = IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.MeanPlotSubTask;
using BoxPlotTypes = IxmeRa.Statistics.Plots.UnivariatePlot.BoxPlot.Types;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        /// <summary>
        /// The parts of the Distribution dialog that GetUI calls and no other file holds: the mean
        /// plot and box plot options of the univariate plot, the CDF and normal plot types, the
        /// normality tests, and their elements. Each field gets the object its readers (layout
        /// Controls arrays, element constructors) take. Labels and tooltips come from the same
        /// option in the other analyses' dialogs and in the ribbon; where nothing names an item, the
        /// name of its enum value stands for its label and it has no tooltip.
        /// </summary>
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
            internal void Part22()
            {
                // ui - mean plot; the tooltip _120230 comes from Part21.
                this._120228 = new CheckBoxDefinition { Label = "Mean plot", SuperTip = this._120230, ValueBinding = "MeanPlot", VariableId = 120228 };

                // mean plot types: the error bar / band shows SDs standard deviations, the
                // standard error or a confidence interval.
                this._120236 = new DropdownDefinition.Item { Label = "SD", _enumValue = MeanPlotSubTask.Types.SD };
                this._120240 = new DropdownDefinition.Item { Label = "SE", _enumValue = MeanPlotSubTask.Types.SE };
                this._120244 = new DropdownDefinition.Item { Label = "CI", _enumValue = MeanPlotSubTask.Types.CI };
            }

            internal void Part23()
            {
                this._120248 = new FormattedStringDefinition { StringOnly = "Type of mean plot." };
                this._120234 = new DropdownDefinition
                {
                    VariableId = 120234,
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    Items = new[]
                    {
                        this._120236,
                        this._120240,
                        this._120244
                    },
                    Label = "Plot",
                    SuperTip = this._120248,
                    ValueBinding = "Type"
                };

                this._120254 = new FormattedStringDefinition { StringOnly = "Optional. Plot a confidence interval for the mean as an error bar / band." };
                this._120252 = new EditNumericDefinition
                {
                    VariableId = 120252,
                    NumberType = EditNumericDefinition.NumberTypes.Percentage,
                    Label = "Confidence interval",
                    SuperTip = this._120254,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };
                this._120256 = new SeparatorDefinition { VariableId = 120256, Size = SeparatorDefinition.Sizes.Small, Rule = false };
            }

            internal void Part24()
            {
                // sds: the number of standard deviations, read by the SDs dropdown in Part25.
                this._120260 = new DropdownDefinition.Item { Label = "1", _enumValue = 1 };
                this._120262 = new DropdownDefinition.Item { Label = "2", _enumValue = 2 };
                this._120264 = new DropdownDefinition.Item { Label = "3", _enumValue = 3 };
            }

            internal void Part26()
            {
                // mean plot styles; the tooltip of the first, _120274, comes from Part25.
                this._120272 = new DropdownDefinition.Item { Label = "Dot", SuperTip = this._120274, _enumValue = MeanPlotSubTask.Styles.Dot };
                this._120276 = new DropdownDefinition.Item { Label = "Line", _enumValue = MeanPlotSubTask.Styles.Line };
                this._120280 = new DropdownDefinition.Item { Label = "Diamond", _enumValue = MeanPlotSubTask.Styles.Diamond };
            }

            internal void Part27()
            {
                this._120284 = new DropdownDefinition.Item { Label = "Errorbar", _enumValue = MeanPlotSubTask.Styles.Errorbar };
                this._120288 = new DropdownDefinition.Item { Label = "Band", _enumValue = MeanPlotSubTask.Styles.Band };
                this._120292 = new DropdownDefinition.Item { Label = "BarSquare", _enumValue = MeanPlotSubTask.Styles.BarSquare };
                this._120296 = new DropdownDefinition.Item { Label = "BarCapped", _enumValue = MeanPlotSubTask.Styles.BarCapped };
            }

            internal void Part28()
            {
                this._120300 = new FormattedStringDefinition { StringOnly = "Style of mean plot." };
                // Read by the mean plot layout _120232 in Part29.
                this._120270 = new DropdownDefinition
                {
                    VariableId = 120270,
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    Items = new[]
                    {
                        this._120272,
                        this._120276,
                        this._120280,
                        this._120284,
                        this._120288,
                        this._120292,
                        this._120296
                    },
                    Label = "Style",
                    SuperTip = this._120300,
                    ValueBinding = "Style"
                };
            }

            internal void Part30()
            {
                // box plot types; _120314 (Part29) describes the skeletal box plot, whose whiskers
                // run to the minimum and maximum.
                this._120312 = new DropdownDefinition.Item { Label = "Skeletal", SuperTip = this._120314, _enumValue = BoxPlotTypes.Skeletal };
                this._120316 = new DropdownDefinition.Item { Label = "Outlier", _enumValue = BoxPlotTypes.Outlier };
                this._120320 = new DropdownDefinition.Item { Label = "Quantile", _enumValue = BoxPlotTypes.Quantile };
            }

            internal void Part53()
            {
                // cdf plot type, read by the CDFPlot layout in Part54 together with _120552.
                this._120544 = new FormattedStringDefinition { StringOnly = "Plot the empirical cumulative distribution function." };
                this._120542 = new DropdownDefinition.Item { Label = "CDF", SuperTip = this._120544, _enumValue = IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask.CDFPlotTask.Types.CDF };
                this._120546 = new FormattedStringDefinition { StringOnly = "Type of CDF plot." };
                this._120540 = new DropdownDefinition
                {
                    VariableId = 120540,
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    Items = new[]
                    {
                        this._120542
                    },
                    Label = "Plot",
                    SuperTip = this._120546,
                    ValueBinding = "Type"
                };
                this._120552 = new FormattedStringDefinition { StringOnly = "Optional. Plot a confidence band for the cumulative distribution function as a band." };
            }

            internal void Part55()
            {
                // normal plot type; the item's tooltip _120562 comes from Part54.
                this._120560 = new DropdownDefinition.Item { Label = "QQ", SuperTip = this._120562, _enumValue = IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.NormalProbabilityPlotTask.Types.QQ };
                this._120564 = new FormattedStringDefinition { StringOnly = "Type of normal probability plot. " };
                this._120558 = new DropdownDefinition
                {
                    VariableId = 120558,
                    ItemSize = DropdownDefinition.ItemSizes.Large,
                    Items = new[]
                    {
                        this._120560
                    },
                    Label = "Plot",
                    SuperTip = this._120564,
                    ValueBinding = "Type"
                };
                // Read by the normal plot options layout _120566 in Part56.
                this._120570 = new FormattedStringDefinition { StringOnly = "Label the points on the normal probability plot using the case label, if set, otherwise the observed value." };
                this._120568 = new CheckBoxDefinition { Label = "Label points", SuperTip = this._120570, ValueBinding = "LabelObservations", VariableId = 120568 };
            }

            internal void Part58()
            {
                // normality tests, listed by the Test dropdown in Part59; names and tips as on the
                // ribbon's normality test buttons. _120592 comes from Part57.
                this._120590 = new DropdownDefinition.Item { Label = "Shapiro-Wilk", SuperTip = this._120592, _enumValue = IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask.TestIds.ShapiroWilk };
                this._120596 = new FormattedStringDefinition { StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality." };
                this._120594 = new DropdownDefinition.Item { Label = "Anderson-Darling", SuperTip = this._120596, _enumValue = IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask.TestIds.AndersonDarling };
                this._120600 = new FormattedStringDefinition { StringOnly = "Test if the distribution is normal.\r\n\r\nMainly of historical interest and for educational use only." };
                this._120598 = new DropdownDefinition.Item { Label = "Kolmogorov-Smirnov", SuperTip = this._120600, _enumValue = IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask.HypothesisTestTask.TestIds.KolmogorovSmirnov };
            }

            internal void Part136()
            {
                // The SDs dropdown shows only while the mean plot's Type is SD.
                _121544 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)MeanPlotSubTask.Types.SD);
                _121541 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121514, IxmeRa.Stdlib.Expression.Operators.Equal, (IxmeRa.Stdlib.Expression)_121523, (IxmeRa.Stdlib.Expression)_121544);
                _121547 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_121514, _121549);
                _121538 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120258, (IxmeRa.Stdlib.Expression)_121541, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121547, (IxmeRa.Stdlib.Expression)null);
                _121551 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120268, (IxmeRa.Stdlib.Expression)null);
            }

            internal void Part139()
            {
                // _121583 (the box plot's ConfidenceLevel) comes from Part138.
                _121580 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_120328, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121583, (IxmeRa.Stdlib.Expression)null);
                _121587 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120332, (IxmeRa.Stdlib.Expression)null);
                // The quantiles dropdown shows only for the quantile box plot. No builder has a
                // Quantiles handle on the box plot sub-task: the dropdown edits the descriptives'
                // Quantiles, the expression _121458 of the quantiles dropdown _120160.
                _121595 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)BoxPlotTypes.Quantile);
                _121592 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121565, IxmeRa.Stdlib.Expression.Operators.Equal, (IxmeRa.Stdlib.Expression)_121574, (IxmeRa.Stdlib.Expression)_121595);
                _121589 = new IxmeRa.UI.Windows.Elements.DropdownElement(_120334, (IxmeRa.Stdlib.Expression)_121592, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121458, (IxmeRa.Stdlib.Expression)null);
            }

            internal void Part140()
            {
                DistributionAnalysisControllerUIBuilder builder = this;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_120326, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_121565);
                ((IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new IxmeRa.UI.Windows.Element[] {
                    _121580,
                    _121587,
                    _121589
                });
                builder._121578 = layout;
                // The spacer and the outlier-label check box (Part141) show only for the outlier
                // box plot; Part141 also reads _121617, the null the dot plot is compared with.
                _121603 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)BoxPlotTypes.Outlier);
                _121600 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_121565, IxmeRa.Stdlib.Expression.Operators.Equal, (IxmeRa.Stdlib.Expression)_121574, (IxmeRa.Stdlib.Expression)_121603);
                _121597 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_120358, (IxmeRa.Stdlib.Expression)_121600);
                _121617 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
            }
        }
    }
}

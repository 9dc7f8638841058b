/*
 * Builds, step by step, the parts of a distribution-analysis report definition that cover
 * descriptive statistics, the frequency table, the cumulative distribution chart, normality tests,
 * parameter estimates and the one-sample t test. Each PartN method creates Table.Column,
 * Table.Note, Table, Chart and Section objects and stores them in fields of the partial builder
 * class. Later methods then put those fields into Columns, Notes, Plots or All arrays, so the
 * report tree is assembled bottom-up from fields shared across the methods. The methods therefore
 * have to run in ascending order: an array copies each field's reference when it is built, so a
 * field assigned later stays null inside it.
 */
using static IxmeRa.ExcelAddin.Addin;
using static IxmeRa.Analyses.ReportDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class DistributionAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Finishes the moments table. It reads columns _120042 to _120060, which must already
            /// be assigned. It also creates _120070, the first column of the median/quartile table
            /// that Part7 assembles.
            /// </summary>
            internal void Part5()
            {
                // Each column binds a Value path and a Visible flag of the same name with a "Show"
                // prefix, so each statistic can be hidden on its own while the table stays.
                _120062 = new Table.Column { Label = "Skewness", Value = "Skewness", Visible = "ShowSkewness", Format = "DP1" };
                _120064 = new Table.Column { Label = "Kurtosis", Value = "Kurtosis", Visible = "ShowKurtosis", Format = "DP2" };
                _120066 = new Table.Column { Label = "Mean AD", Value = "MeanAD", Visible = "ShowMeanAD", Format = "VariablePlus1DP" };
                // The moments, median/quartile and mode tables all bind Value "Descriptives" and
                // differ only in their columns and Visible flag. All three also share the
                // table-level Format "Model.Y.Quantity.Format".
                _120040 = new Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Columns = new Table.Column[] { _120042, _120044, _120046, _120048, _120050, _120052, _120054, _120056, _120058, _120060, _120062, _120064, _120066 },
                    Value = "Descriptives",
                    Visible = "ShowMoments"
                };
                // This column has no Label, so the row header shows the response quantity's full
                // name with units rather than a statistic name.
                _120070 = new Table.Column { Value = "Model.Y.Quantity.FullNameWithUnits" };
            }

            /// <summary>
            /// Creates the order-statistic columns that Part7 places between _120070 and the
            /// maximum column. Part7 depends on this method having run first.
            /// </summary>
            internal void Part6()
            {
                _120072 = new Table.Column { Label = "Minimum", Value = "Minimum", Visible = "ShowMinimum", Format = "Variable" };
                _120074 = new Table.Column { Label = "1st quartile", Value = "Q1", Visible = "ShowQ1", Format = "VariablePlus1DP" };
                _120076 = new Table.Column { Label = "Median", Value = "Median", Visible = "ShowMedian", Format = "VariablePlus1DP" };
                // The median confidence interval uses Span = 2, as every interval column in this
                // file does. Its label embeds the braced MedianEstimator.CI.ConfidenceLevel path,
                // where the other labels here hold fixed text.
                _120078 = new Table.Column { Label = "{MedianEstimator.CI.ConfidenceLevel} CI", Value = "MedianEstimator.CI", Visible = "ShowMedianCI", Format = "VariablePlus1DP", Span = 2 };
                _120080 = new Table.Column { Label = "3rd quartile", Value = "Q3", Visible = "ShowQ3", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Completes the median/quartile table. Its Columns array reads _120070 from Part5 and
            /// the five columns from Part6.
            /// </summary>
            internal void Part7()
            {
                _120082 = new Table.Column { Label = "Maximum", Value = "Maximum", Visible = "ShowMaximum", Format = "Variable" };
                _120084 = new Table.Column { Label = "IQR", Value = "IQR", Visible = "ShowIQR", Format = "VariablePlus1DP" };
                _120086 = new Table.Column { Label = "Range", Value = "Range", Visible = "ShowRange", Format = "Variable" };
                _120088 = new Table.Column { Label = "Median AD", Value = "MedianAD", Visible = "ShowMedianAD", Format = "VariablePlus1DP" };
                // This table lists its columns in the order name, minimum, Q1, median, median CI,
                // Q3, maximum, IQR, range, median AD. Reordering the array reorders the rendered
                // columns.
                _120068 = new Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Columns = new Table.Column[] { _120070, _120072, _120074, _120076, _120078, _120080, _120082, _120084, _120086, _120088 },
                    Value = "Descriptives",
                    Visible = "ShowMedianQuartiles"
                };
            }

            /// <summary>
            /// Builds the single-statistic mode table. It also prepares the two quantile columns
            /// that Part9 wraps in their own table.
            /// </summary>
            internal void Part8()
            {
                _120092 = new Table.Column { Value = "Model.Y.Quantity.FullNameWithUnits" };
                _120094 = new Table.Column { Label = "Mode", Value = "Mode", Format = "Variable" };
                _120090 = new Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Columns = new Table.Column[] { _120092, _120094 },
                    Value = "Descriptives",
                    Visible = "ShowMode"
                };
                // The quantile table has one row per requested probability: column p gives the
                // probability and column Value gives the response value at it.
                _120098 = new Table.Column { Label = "Quantile", Value = "p", Format = "DP3" };
                _120100 = new Table.Column { Label = "{Model.Y.Quantity.FullNameWithUnits}", Value = "Value", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Closes the descriptives branch of the tree and starts the frequency table by
            /// creating its first column. It reads _120036 and _120008, which must already be set.
            /// </summary>
            internal void Part9()
            {
                // Unlike the other descriptive tables, this one binds "DescriptivesQuantiles" and
                // not "Descriptives".
                _120096 = new Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Columns = new Table.Column[] { _120098, _120100 },
                    Value = "DescriptivesQuantiles",
                    Visible = "ShowQuantiles"
                };
                // The order of this array sets the order in which the descriptive blocks appear.
                // _120036 is placed ahead of the moments table.
                _120034 = new Section
                {
                    All = new Block[] { _120036, _120040, _120068, _120090, _120096 },
                    Id = "descriptives",
                    Value = "Descriptives"
                };
                // Three levels of section nest here: _120004 holds only _120006, which holds
                // _120008 and the descriptives section with id "descriptives".
                _120006 = new Section
                {
                    All = new Block[] { _120008, _120034 },
                    Label = "Descriptives"
                };
                _120004 = new Section
                {
                    All = new Block[] { _120006 }
                };
                // The first frequency column binds "Describe", the class description, and has no
                // Visible flag. That keeps it shown whenever the table is shown.
                _120106 = new Table.Column { Label = "Class", Value = "Describe" };
            }

            /// <summary>
            /// Creates the five count and proportion columns of the frequency table. Part11 places
            /// them after the class column.
            /// </summary>
            internal void Part10()
            {
                _120108 = new Table.Column { Label = "Frequency", Value = "Frequency", Visible = "ShowFrequency" };
                // Both relative-frequency columns take the named format "RelativeFrequencyFormat",
                // not a fixed DP format. The plain and cumulative frequency columns have no Format
                // at all.
                _120110 = new Table.Column { Label = "Relative frequency", Value = "RelativeFrequency", Visible = "ShowRelativeFrequency", Format = "RelativeFrequencyFormat" };
                _120112 = new Table.Column { Label = "Density", Value = "Density", Visible = "ShowFrequencyDensity", Format = "DP4" };
                _120114 = new Table.Column { Label = "Cumulative frequency", Value = "CumulativeFrequency", Visible = "ShowCumulativeFrequency" };
                _120116 = new Table.Column { Label = "Cumulative relative frequency", Value = "CumulativeRelativeFrequency", Visible = "ShowCumulativeRelativeFrequency", Format = "RelativeFrequencyFormat" };
            }

            /// <summary>
            /// Builds the frequency table and its section, then creates the three axes that the CDF
            /// plot in Part12 needs.
            /// </summary>
            internal void Part11()
            {
                // This table sets no table-level Format, unlike the descriptive tables, so none of
                // its columns inherits the quantity's format.
                _120104 = new Table
                {
                    Columns = new Table.Column[] { _120106, _120108, _120110, _120112, _120114, _120116 },
                    Value = "Frequencies",
                    Visible = "ShowFrequencyTable"
                };
                // The section binds "FrequencyDistribution.Frequencies" and the table inside it
                // binds "Frequencies". Both paths must stay consistent if either is renamed.
                _120102 = new Section
                {
                    All = new Block[] { _120104 },
                    Id = "frequencydistribution",
                    Label = "Frequency Distribution",
                    Value = "FrequencyDistribution.Frequencies"
                };
                // The axes are created with no settings at all. Their only role here is to fill
                // the XAxis, YAxis and YAxisRight slots of the plot built next.
                _120126 = new Chart.ChartCell.ChartCellPlot.Axis();
                _120128 = new Chart.ChartCell.ChartCellPlot.Axis();
                _120130 = new Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Assembles the cumulative distribution chart from the Part11 axes and creates the
            /// first axis of the normal plot.
            /// </summary>
            internal void Part12()
            {
                _120124 = new Chart.ChartCell.ChartCellPlot { XAxis = _120126, YAxis = _120128, YAxisRight = _120130, Value = "Plot" };
                // Width 300 with AspectRatio 1.5 sets this cell's proportions. The normal-plot
                // cell in Part13 sets only Width.
                _120122 = new Chart.ChartCell
                {
                    AspectRatio = 1.5,
                    Width = 300d,
                    Plots = new Chart.ChartCell.ChartCellPlot[] { _120124 }
                };
                // Visible is the literal string "true", not a flag path, so this chart is shown
                // whenever its section is.
                _120120 = new Chart
                {
                    Root = _120122,
                    Value = "CDFPlot",
                    Visible = "true"
                };
                // The section with id "ecdf" wraps only this chart. Its Value path is spelled
                // "EmpericalCDF" and must match that exact spelling wherever it is bound.
                _120118 = new Section
                {
                    All = new Block[] { _120120 },
                    Id = "ecdf",
                    Label = "Cumulative Distribution Function",
                    Value = "EmpericalCDF"
                };
                _120140 = new Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Completes the normal probability plot. The chart stored in _120134 is placed at the
            /// head of the normality section in Part18.
            /// </summary>
            internal void Part13()
            {
                _120142 = new Chart.ChartCell.ChartCellPlot.Axis();
                _120144 = new Chart.ChartCell.ChartCellPlot.Axis();
                _120138 = new Chart.ChartCell.ChartCellPlot { XAxis = _120140, YAxis = _120142, YAxisRight = _120144, Value = "Plot" };
                // No AspectRatio is set on this cell, which differs from the CDF cell.
                _120136 = new Chart.ChartCell
                {
                    Width = 300d,
                    Plots = new Chart.ChartCell.ChartCellPlot[] { _120138 }
                };
                _120134 = new Chart
                {
                    Root = _120136,
                    Value = "NormalPlot",
                    Visible = "true"
                };
            }

            /// <summary>
            /// Creates the Shapiro-Wilk statistic column and its p-value column with three notes.
            /// The same note-and-column pattern repeats for Anderson-Darling, Kolmogorov-Smirnov
            /// and the t test.
            /// </summary>
            internal void Part14()
            {
                _120152 = new Table.Column { Label = "W statistic", Value = "W", Format = "DP2" };
                // The first note has no SelectorIndex, unlike the two verdict notes after it.
                _120156 = new Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                // The two verdict notes differ only in SelectorIndex, 1 for reject and 0 for do
                // not reject. These indices pair them with the column's Selector "IsSignificant".
                _120158 = new Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _120160 = new Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // According to SelectorAppliesWhen, the selector is used only when p is a number
                // and a significance level is specified. It also sets StylesMapName "Significance"
                // for the cell.
                _120154 = new Table.Column
                {
                    Label = "p-value",
                    Value = "p",
                    Notes = new Table.Note[] { _120156, _120158, _120160 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
            }

            /// <summary>
            /// Wraps the Shapiro-Wilk columns in a horizontal table and section, then starts the
            /// Anderson-Darling statistic column and notes.
            /// </summary>
            internal void Part15()
            {
                // A horizontal orientation is used for every test and estimate table in this file.
                // These are single-result tables.
                _120150 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Columns = new Table.Column[] { _120152, _120154 }
                };
                // All three normality test sections share the Value form "Test as Normality.…",
                // and the part after the dot names the test.
                _120148 = new Section
                {
                    All = new Block[] { _120150 },
                    Label = "Shapiro-Wilk test",
                    Value = "Test as Normality.ShapiroWilkTest"
                };
                // Part16 reads _120170 and _120172 to build the p-value column, so this method
                // must run before it.
                _120166 = new Table.Column { Label = "A² statistic", Value = "A2", Format = "DP2" };
                _120170 = new Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _120172 = new Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            /// <summary>
            /// Completes the Anderson-Darling test section and creates the Kolmogorov-Smirnov
            /// statistic column.
            /// </summary>
            internal void Part16()
            {
                _120174 = new Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // This column matches the Shapiro-Wilk p-value column exactly except for its
                // notes. A change to one usually needs copying to the others.
                _120168 = new Table.Column
                {
                    Label = "p-value",
                    Value = "p",
                    Notes = new Table.Note[] { _120170, _120172, _120174 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _120164 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Columns = new Table.Column[] { _120166, _120168 }
                };
                _120162 = new Section
                {
                    All = new Block[] { _120164 },
                    Label = "Anderson-Darling test",
                    Value = "Test as Normality.AndersonDarlingTest"
                };
                // Part17 and Part18 use _120180 as the first Kolmogorov-Smirnov column.
                _120180 = new Table.Column { Label = "D statistic", Value = "D", Format = "DP2" };
            }

            /// <summary>
            /// Builds the Kolmogorov-Smirnov notes, p-value column and table. Part18 wraps the
            /// table in a section.
            /// </summary>
            internal void Part17()
            {
                _120184 = new Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _120186 = new Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _120188 = new Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _120182 = new Table.Column
                {
                    Label = "p-value",
                    Value = "p",
                    Notes = new Table.Note[] { _120184, _120186, _120188 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _120178 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Columns = new Table.Column[] { _120180, _120182 }
                };
            }

            /// <summary>
            /// Closes the normality branch, then starts the known population SD table.
            /// </summary>
            internal void Part18()
            {
                _120176 = new Section
                {
                    All = new Block[] { _120178 },
                    Label = "Kolmogorov-Smirnov test",
                    Value = "Test as Normality.KolmogorovSmirnovTest"
                };
                // The array order runs Shapiro-Wilk, Anderson-Darling, Kolmogorov-Smirnov, which
                // is the order the tests appear under "HypothesisTest".
                _120146 = new Section
                {
                    All = new Block[] { _120148, _120162, _120176 },
                    Value = "HypothesisTest"
                };
                // The section with id "normality" shows the normal plot from Part13 ahead of the
                // test results.
                _120132 = new Section
                {
                    All = new Block[] { _120134, _120146 },
                    Id = "normality",
                    Label = "Normality",
                    Value = "Normality"
                };
                // The population SD table is gated by IsPopulationSDKnown rather than by a "Show"
                // flag.
                _120194 = new Table.Column { Label = "Population SD", Value = "PopulationSD" };
                _120192 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Columns = new Table.Column[] { _120194 },
                    Visible = "IsPopulationSDKnown"
                };
            }

            /// <summary>
            /// Builds the mean estimate section for the MeanEstimator case.
            /// </summary>
            internal void Part19()
            {
                _120202 = new Table.Column { Label = "Mean", Value = "Estimate", Format = "VariablePlus1DP" };
                // The CI label combines the confidence level and the ConfidenceBounds text in one
                // header that spans two columns.
                _120204 = new Table.Column { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _120206 = new Table.Column { Label = "SE", Value = "SE", Format = "VariablePlus2DP" };
                _120200 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Format = "Model.Y.Quantity.Format",
                    Columns = new Table.Column[] { _120202, _120204, _120206 }
                };
                _120198 = new Section
                {
                    All = new Block[] { _120200 },
                    Value = "Estimate as OneSample.MeanEstimator"
                };
            }

            /// <summary>
            /// Builds the mean section for MeanEstimatorKnownVariance. Its columns and table are
            /// the same as in Part19, and only the section's Value differs.
            /// </summary>
            internal void Part20()
            {
                _120212 = new Table.Column { Label = "Mean", Value = "Estimate", Format = "VariablePlus1DP" };
                _120214 = new Table.Column { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _120216 = new Table.Column { Label = "SE", Value = "SE", Format = "VariablePlus2DP" };
                // Formats here match Part19: estimate and CI use VariablePlus1DP, and SE uses
                // VariablePlus2DP.
                _120210 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Format = "Model.Y.Quantity.Format",
                    Columns = new Table.Column[] { _120212, _120214, _120216 }
                };
                _120208 = new Section
                {
                    All = new Block[] { _120210 },
                    Value = "Estimate as OneSample.MeanEstimatorKnownVariance"
                };
            }

            /// <summary>
            /// Builds the median estimate section, which has no SE column, and starts the
            /// Hodges-Lehmann table.
            /// </summary>
            internal void Part21()
            {
                _120222 = new Table.Column { Label = "Median", Value = "Estimate", Format = "VariablePlus1DP" };
                _120224 = new Table.Column { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _120220 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Format = "Model.Y.Quantity.Format",
                    Columns = new Table.Column[] { _120222, _120224 }
                };
                _120218 = new Section
                {
                    All = new Block[] { _120220 },
                    Value = "Estimate as OneSample.MedianEstimator"
                };
                // The Hodges-Lehmann column binds "Estimate" like the mean and median columns. The
                // section Value, not the column, selects which estimator applies.
                _120230 = new Table.Column { Label = "Hodges-Lehmann median", Value = "Estimate", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Completes the Hodges-Lehmann section and groups all four estimate sections, then
            /// creates the hypothesized-value column.
            /// </summary>
            internal void Part22()
            {
                _120232 = new Table.Column { Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "VariablePlus1DP", Span = 2 };
                _120228 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Format = "Model.Y.Quantity.Format",
                    Columns = new Table.Column[] { _120230, _120232 }
                };
                _120226 = new Section
                {
                    All = new Block[] { _120228 },
                    Value = "Estimate as OneSample.HodgesLehmannEstimator"
                };
                // The order mean, known-variance mean, median, Hodges-Lehmann sets the order of
                // the sections under "ParameterEstimate".
                _120196 = new Section
                {
                    All = new Block[] { _120198, _120208, _120218, _120226 },
                    Value = "ParameterEstimate"
                };
                // This column sets no Format.
                _120240 = new Table.Column { Label = "Hypothesized value", Value = "HypothesizedValue" };
            }

            /// <summary>
            /// Builds the hypothesized-value table and the t statistic, degrees of freedom and
            /// first two note objects for the t test.
            /// </summary>
            internal void Part23()
            {
                _120238 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Columns = new Table.Column[] { _120240 }
                };
                _120244 = new Table.Column { Label = "t statistic", Value = "t", Format = "DP2" };
                // The DF column reads the nested path TDistribution.DF.
                _120246 = new Table.Column { Label = "DF", Value = "TDistribution.DF" };
                _120250 = new Table.Note { Text = "{Hypotheses.H0H1Interleaved}" };
                _120252 = new Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            /// <summary>
            /// Completes the Student's t test section and starts the equivalence interval column.
            /// </summary>
            internal void Part24()
            {
                _120254 = new Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                _120248 = new Table.Column
                {
                    Label = "p-value",
                    Value = "p",
                    Notes = new Table.Note[] { _120250, _120252, _120254 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _120242 = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Columns = new Table.Column[] { _120244, _120246, _120248 }
                };
                // The t test section stacks two tables: the hypothesized value first, then the
                // statistic, DF and p-value row.
                _120236 = new Section
                {
                    All = new Block[] { _120238, _120242 },
                    Label = "Student's t test",
                    Value = "Test as OneSample.TTest"
                };
                // The equivalence interval column uses Span = 2 and VariablePlus1DP, the same as
                // the confidence interval columns.
                _120260 = new Table.Column { Label = "Equivalence interval", Value = "EquivalenceInterval", Format = "VariablePlus1DP", Span = 2 };
            }
        }
    }
}

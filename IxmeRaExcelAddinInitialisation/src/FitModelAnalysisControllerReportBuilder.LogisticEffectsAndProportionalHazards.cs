/*
 * Builds the last part of a fit-model report as a tree of report-definition objects held in
 * fields: the logistic analysis's model and term effect tables, the whole proportional-hazards
 * analysis, and finally the root definition. Each Part method first creates leaves (notes,
 * columns, rows, axes) and then the tables, crosstabs, charts and sections that hold them. Later
 * parts pass fields set by earlier parts into array initializers, so the Part methods must run in
 * ascending number order, with Part105 last. An array initializer copies each field's reference
 * when it runs, so a field that is still null at that moment stays null inside its container, even
 * if it is set later. Value, Visible, Selector and brace placeholders are expressions over the
 * result model, held as plain strings that the compiler does not check.
 */
using static IxmeRa.ExcelAddin.Addin;
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        sealed partial class FitModelAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Finishes the logistic Effect of Model table and nests it in two sections. The rows
            /// _50838, _50842 and _50844, the columns _50846 to _50854 and the notes _50858 and
            /// _50860 must already be assigned, because the arrays below capture their current
            /// values.
            /// </summary>
            internal void Part85()
{
// The do-not-reject text gets SelectorIndex 0. Its counterpart reject note, with SelectorIndex 1,
// is captured from _50860.
_50862 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level." ,
SelectorIndex = 0 } ;
// SelectorAppliesWhen is false when ModelTest.p is NaN or no significance level is specified. In
// that case the IsSignificant selector and the Significance style map have no condition to act on.
_50856 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "p" ,
Value = "ModelTest.p" ,
Notes = new [ ] { _50858 , _50860 , _50862 } ,
StylesMapName = "Significance" ,
Selector = "IsSignificant" ,
SelectorAppliesWhen = "!ModelTest.p.IsNaN and SignificanceLevel.IsSpecified" } ;
// A fixed three-row by six-column grid. The p column reads ModelTest.p, so the rows must expose a
// value under that name.
_50836 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Rows = new [ ] { _50838 , _50842 , _50844 } ,
Columns = new [ ] { _50846 , _50848 , _50850 , _50852 , _50854 , _50856 } ,
Value = "EffectOfModel" } ;
_50834 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50836 } ,
Value = "HypothesisTest" } ;
// The inner HypothesisTest section sits between the table and this labelled ModelEffect section.
// The term-effects branch repeats the same two-level nesting.
_50832 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50834 } ,
Label = "Effect of Model" ,
Value = "ModelEffect" } ; }
            /// <summary>
            /// Starts the logistic per-term table. Each column reads a path relative to one term's
            /// result: Term, Effect or Test.
            /// </summary>
            internal void Part86()
{
_50870 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Term" ,
Value = "Term.Quantity.Name" } ;
_50872 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "-log Likelihood" ,
Value = "Effect.LogLikelihood" ,
Format = "SF5" } ;
_50874 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "DF" ,
Value = "Test.X2Distribution.DF" } ;
// This column and the Wald one below share Test.X2 but have opposite Visible tests. For
// TestId==LikelihoodRatioX2 only this one shows, for TestId==WaldX2 only the next, and for any
// other TestId neither. The label holds a literal backslash followed by n, not a newline
// character.
_50876 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Likelihood ratio\\nX² statistic" ,
Value = "Test.X2" ,
Visible = "TestId==LikelihoodRatioX2" ,
Format = "DP2" } ;
_50878 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Wald X²\\nstatistic" ,
Value = "Test.X2" ,
Visible = "TestId==WaldX2" ,
Format = "DP2" } ; }
            internal void Part87()
{
_50882 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" } ;
_50884 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level." ,
SelectorIndex = 1 } ;
_50886 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level." ,
SelectorIndex = 0 } ;
// The Notes order is a hypotheses note without SelectorIndex, then the reject note (index 1), then
// the do-not-reject note (index 0).
_50880 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "p-value" ,
Value = "Test.p" ,
Notes = new [ ] { _50882 , _50884 , _50886 } ,
StylesMapName = "Significance" ,
Selector = "IsSignificant" ,
SelectorAppliesWhen = "!Test.p.IsNaN and SignificanceLevel.IsSpecified" } ;
// Sets no Rows, unlike the Effect of Model tables, which list their rows explicitly.
_50868 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Columns = new [ ] { _50870 , _50872 , _50874 , _50876 , _50878 , _50880 } ,
Value = "Terms" } ; }
            /// <summary>
            /// Closes the logistic branch. The inner HypothesisTest section must be built before
            /// the TermEffects section that holds it, and that section before AnalysisLogistic.
            /// Reordering these statements would put nulls into the arrays.
            /// </summary>
            internal void Part88()
{
_50866 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50868 } ,
Value = "HypothesisTest" } ;
_50864 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50866 } ,
Label = "Effect of Terms" ,
Value = "TermEffects" } ;
// Six child sections in this order. _50832 comes from Part85 and _50864 from just above. The first
// four must be assigned before this line runs.
_50690 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50692 , _50748 , _50798 , _50808 , _50832 , _50864 } ,
Value = "AnalysisLogistic" } ;
// Begins the proportional-hazards descriptives with a count table.
_50894 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "N" ,
Value = "N" } ;
// Hidden when Censor is null, so an uncensored model shows only N.
_50896 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Event occured" ,
Value = "NEvent" ,
Visible = "Censor!=null" } ; }
            internal void Part89()
{
_50898 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Censored ({Model.CensorEvent})" ,
Value = "NCensored" ,
Visible = "Censor!=null" } ;
// Vertical orientation, and the whole table is hidden when Fit is null.
_50892 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical ,
Columns = new [ ] { _50894 , _50896 , _50898 } ,
Value = "Fit" ,
Visible = "Fit != null" } ;
// The row takes its number format from each variable's own Quantity.Format path rather than from a
// fixed code.
_50902 = new IxmeRa.Analyses.ReportDefinition.Table.Row ( ) {
Format = "Quantity.Format" } ;
_50904 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Variable" ,
Value = "Quantity.FullName" } ;
_50906 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Mean" ,
Value = "Summary.Mean" ,
Format = "VariablePlus1DP" } ; }
            /// <summary>
            /// Mean, SD and Median use VariablePlus1DP, while Minimum and Maximum use Variable, so
            /// the two groups are formatted differently.
            /// </summary>
            internal void Part90()
{
_50908 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "SD" ,
Value = "Summary.SD" ,
Format = "VariablePlus1DP" } ;
_50910 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Minimum" ,
Value = "Summary.Minimum" ,
Format = "Variable" } ;
_50912 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Median" ,
Value = "Summary.Median" ,
Format = "VariablePlus1DP" } ;
_50914 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Maximum" ,
Value = "Summary.Maximum" ,
Format = "Variable" } ;
// One row definition repeated over Fit.ByVariable, with six summary columns.
_50900 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Rows = new [ ] { _50902 } ,
Columns = new [ ] { _50904 , _50906 , _50908 , _50910 , _50912 , _50914 } ,
Value = "Fit.ByVariable" } ; }
            internal void Part91()
{
// Its Visible test wraps the Fit count table, which has its own Fit != null test. Both must hold
// for those counts to appear here.
_50890 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50892 , _50900 } ,
Visible = "Fit.ByVariable!=null" } ;
_50920 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "N" ,
Value = "N" } ;
_50922 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Event occurred" ,
Value = "NEvent" ,
Visible = "Censor!=null" } ;
_50924 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Censored ({Model.CensorEvent})" ,
Value = "NCensored" ,
Visible = "Censor!=null" } ;
// A second copy of the counts, with no Value, shown when Fit exists and ShowUnivariateDescriptives
// is false. Its censoring columns follow the same Censor!=null rule as the first copy.
_50918 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical ,
Columns = new [ ] { _50920 , _50922 , _50924 } ,
Visible = "Fit != null and !Fit.ShowUnivariateDescriptives" } ; }
            /// <summary>
            /// Builds two single-column vertical tables, one for the model equation and one for the
            /// fit error text. Each has Span 7, so it stretches across the width of wider tables.
            /// </summary>
            internal void Part92()
{
_50928 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Equation" ,
Value = "FitEstimates.ModelEquation" ,
Span = 7 } ;
_50926 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical ,
Columns = new [ ] { _50928 } ,
Visible = "FitEstimates.ShowModelEquation" } ;
_50932 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Fit" ,
Value = "FitError" ,
Span = 7 } ;
// No Visible expression is set, so this table has no condition of its own.
_50930 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical ,
Columns = new [ ] { _50932 } } ;
_50938 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Parameter" ,
Value = "Name" } ; }
            /// <summary>
            /// Builds the parameter estimate columns for the hazards model. The only note labels
            /// the estimate scale.
            /// </summary>
            internal void Part93()
{
_50942 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "β = log HR" } ;
_50940 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Estimate" ,
Value = "Estimate.Estimate" ,
Format = "SF4" ,
Notes = new [ ] { _50942 } } ;
// The label fills in the confidence level, and the column spans two cells. It is hidden entirely
// when ParameterConfidenceLevel is not specified.
_50944 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Wald {ParameterConfidenceLevel} CI" ,
Value = "Estimate.CI" ,
Visible = "ParameterConfidenceLevel.IsSpecified" ,
Format = "SF4" ,
Span = 2 } ;
_50946 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "SE" ,
Value = "Estimate.SE" ,
Format = "SF5" } ;
_50948 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Wald Z" ,
Value = "Test.Z" ,
Format = "DP2" } ; }
            /// <summary>
            /// Creates the p-value column for parameter estimates.
            /// </summary>
            internal void Part94()
{
_50952 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" } ;
_50954 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level." ,
SelectorIndex = 1 } ;
_50956 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level." ,
SelectorIndex = 0 } ;
// This table sits under the FitEstimates section rather than under a HypothesisTest section, and
// its selector, guard and notes name HypothesisTest explicitly.
_50950 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "p-value" ,
Value = "Test.p" ,
Notes = new [ ] { _50952 , _50954 , _50956 } ,
StylesMapName = "Significance" ,
Selector = "HypothesisTest.IsSignificant" ,
SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified" } ;
// Shown only when ShowParameterEstimates holds.
_50936 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Columns = new [ ] { _50938 , _50940 , _50944 , _50946 , _50948 , _50950 } ,
Value = "ParameterEstimates" ,
Visible = "ShowParameterEstimates" } ; }
            /// <summary>
            /// Builds a square crosstab, because both dimensions read Model.PredictorNames. For
            /// example, three predictors give three rows by three columns, nine cells, all using
            /// the single SF4 cell definition.
            /// </summary>
            internal void Part95()
{
_50962 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell ( ) {
Format = "SF4" } ;
_50964 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension ( ) {
Levels = "Model.PredictorNames" } ;
_50966 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension ( ) {
Levels = "Model.PredictorNames" } ;
_50960 = new IxmeRa.Analyses.ReportDefinition.Crosstab ( ) {
Cells = new [ ] { _50962 } ,
Value = "CovarianceMatrix" ,
Rows = _50964 ,
Columns = _50966 } ;
_50958 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50960 } ,
Label = "Covariance of Estimates" } ; }
            /// <summary>
            /// Groups estimates and covariance under FitEstimates, then sets up the survival
            /// chart's axes.
            /// </summary>
            internal void Part96()
{
_50934 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50936 , _50958 } ,
Value = "FitEstimates" } ;
// The X and Y axes both set Merge to YRight. The right Y axis keeps default settings.
_50976 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis ( ) {
Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YRight } ;
_50978 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis ( ) {
Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YRight } ;
_50980 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis ( ) ;
_50974 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot ( ) {
XAxis = _50976 ,
YAxis = _50978 ,
YAxisRight = _50980 ,
Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Bottom } ; }
            internal void Part97()
{
// A fixed 300.0 height, with the plot's data read from Plot.
_50972 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell ( ) {
Value = "Plot" ,
Height = 300.0 ,
Plots = new [ ] { _50974 } } ;
_50970 = new IxmeRa.Analyses.ReportDefinition.Chart ( ) {
Root = _50972 } ;
_50984 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Time" ,
Value = "Mean.Time" } ;
_50986 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Baseline Cumulative hazard" ,
Value = "Baseline.H" ,
Format = "SF4" } ;
// Time and baseline cumulative hazard have no Visible test. For Type==Baseline this column also
// shows, giving three columns.
_50988 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Survival probability" ,
Value = "Baseline.S" ,
Visible = "SurvivalFunctionPlot.Type==Baseline" ,
Format = "SF4" } ; }
            /// <summary>
            /// For Type==Reference the two Mean columns show instead, giving four: Time, baseline
            /// H, Mean.H and Mean.S.
            /// </summary>
            internal void Part98()
{
_50990 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Cumulative hazard" ,
Value = "Mean.H" ,
Visible = "SurvivalFunctionPlot.Type==Reference" ,
Format = "SF4" } ;
_50992 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Survival probability" ,
Value = "Mean.S" ,
Visible = "SurvivalFunctionPlot.Type==Reference" ,
Format = "SF4" } ;
_50982 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Columns = new [ ] { _50984 , _50986 , _50988 , _50990 , _50992 } ,
Value = "SurvivalTable" ,
Visible = "ShowSurvivalFnTable" } ;
_50968 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50970 , _50982 } ,
Value = "SurvivalFunctionPlot" } ;
// The Fit section gathers the counts table, equation, fit error, estimates and survival plot. The
// by-variable descriptives are attached separately in Part105.
_50916 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50918 , _50926 , _50930 , _50934 , _50968 } ,
Label = "Fit Proportional Hazards" ,
Value = "Fit" } ; }
            internal void Part99()
{
// Effect names span two cells and Merge is set.
_50998 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Effect" ,
Value = "Name" ,
Span = 2 ,
Merge = true } ;
_51000 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Hazard ratio" ,
Value = "Estimate" ,
Format = "SF4" } ;
// Like the parameter CI, this column is hidden when HazardRatioConfidenceLevel is not specified.
_51002 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Wald {HazardRatioConfidenceLevel} CI" ,
Value = "CI" ,
Visible = "HazardRatioConfidenceLevel.IsSpecified" ,
Format = "SF4" ,
Span = 2 } ;
_50996 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Columns = new [ ] { _50998 , _51000 , _51002 } ,
Value = "HazardRatioEstimates" } ;
_50994 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50996 } ,
Label = "Hazard ratios" ,
Value = "HazardRatios" } ; }
            /// <summary>
            /// Builds the rows of the hazards Effect of Model table.
            /// </summary>
            internal void Part100()
{
// Exposes the row's Test value under the name ModelTest, which the X² and p columns read. Only the
// Difference row gets it here.
_51012 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue ( ) {
Name = "ModelTest" ,
Value = "Test" } ;
_51010 = new IxmeRa.Analyses.ReportDefinition.Table.Row ( ) {
Label = "Difference" ,
Value = "Difference" ,
AdditionalValues = new [ ] { _51012 } } ;
_51014 = new IxmeRa.Analyses.ReportDefinition.Table.Row ( ) {
Label = "Full model" ,
Value = "FullModel" } ;
// The row labelled Null model reads the ReducedModel path.
_51016 = new IxmeRa.Analyses.ReportDefinition.Table.Row ( ) {
Label = "Null model" ,
Value = "ReducedModel" } ;
_51018 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Source" ,
Value = "RowLabel" } ; }
            /// <summary>
            /// The two X² columns follow the same one-of-two visibility rule on TestId as the term
            /// tables.
            /// </summary>
            internal void Part101()
{
_51020 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "-log Likelihood" ,
Value = "LogLikelihood" ,
Format = "SF5" } ;
_51022 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "DF" ,
Value = "DF" } ;
_51024 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Likelihood ratio\\nX² statistic" ,
Value = "ModelTest.X2" ,
Visible = "TestId==LikelihoodRatioX2" ,
Format = "DP2" } ;
_51026 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Wald\\nX² statistic" ,
Value = "ModelTest.X2" ,
Visible = "TestId==WaldX2" ,
Format = "DP2" } ;
// The hypotheses note reads Hypotheses directly, while the term table's note reads
// HypothesisTest.Hypotheses.
_51030 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "{Hypotheses.H0H1Interleaved}" } ; }
            internal void Part102()
{
_51032 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level." ,
SelectorIndex = 1 } ;
_51034 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level." ,
SelectorIndex = 0 } ;
// Same guard as the logistic p column: a NaN p or an unspecified level turns off significance
// styling.
_51028 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "p" ,
Value = "ModelTest.p" ,
Notes = new [ ] { _51030 , _51032 , _51034 } ,
StylesMapName = "Significance" ,
Selector = "IsSignificant" ,
SelectorAppliesWhen = "!ModelTest.p.IsNaN and SignificanceLevel.IsSpecified" } ;
// Three rows: Difference, Full model and Null model.
_51008 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Rows = new [ ] { _51010 , _51014 , _51016 } ,
Columns = new [ ] { _51018 , _51020 , _51022 , _51024 , _51026 , _51028 } ,
Value = "EffectOfModel" } ;
_51006 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _51008 } ,
Value = "HypothesisTest" } ; }
            /// <summary>
            /// Wraps the model effect table, then begins the hazards per-term table with the same
            /// column layout as Part86.
            /// </summary>
            internal void Part103()
{
_51004 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _51006 } ,
Label = "Effect of Model" ,
Value = "ModelEffect" } ;
_51042 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Term" ,
Value = "Term.Quantity.Name" } ;
_51044 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "-log Likelihood" ,
Value = "Effect.LogLikelihood" ,
Format = "SF5" } ;
_51046 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "DF" ,
Value = "Test.X2Distribution.DF" } ;
_51048 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Likelihood ratio\\nX² statistic" ,
Value = "Test.X2" ,
Visible = "TestId==LikelihoodRatioX2" ,
Format = "DP2" } ; }
            internal void Part104()
{
_51050 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "Wald X²\\nstatistic" ,
Value = "Test.X2" ,
Visible = "TestId==WaldX2" ,
Format = "DP2" } ;
_51054 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" } ;
_51056 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level." ,
SelectorIndex = 1 } ;
_51058 = new IxmeRa.Analyses.ReportDefinition.Table.Note ( ) {
Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level." ,
SelectorIndex = 0 } ;
// Notes and selector mirror Part87's logistic term p-value.
_51052 = new IxmeRa.Analyses.ReportDefinition.Table.Column ( ) {
Label = "p-value" ,
Value = "Test.p" ,
Notes = new [ ] { _51054 , _51056 , _51058 } ,
StylesMapName = "Significance" ,
Selector = "IsSignificant" ,
SelectorAppliesWhen = "!Test.p.IsNaN and SignificanceLevel.IsSpecified" } ; }
            /// <summary>
            /// Must run last. It closes the hazards branch and then the root, whose Sections array
            /// captures _50002, _50690 from Part88 and _50888 from just above.
            /// </summary>
            internal void Part105()
{
_51040 = new IxmeRa.Analyses.ReportDefinition.Table ( ) {
Columns = new [ ] { _51042 , _51044 , _51046 , _51048 , _51050 , _51052 } ,
Value = "Terms" } ;
_51038 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _51040 } ,
Value = "HypothesisTest" } ;
_51036 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _51038 } ,
Label = "Effect of Terms" ,
Value = "TermEffects" } ;
// Five children: by-variable descriptives, the fit, hazard ratios, model effect and term effects.
_50888 = new IxmeRa.Analyses.ReportDefinition.Section ( ) {
All = new [ ] { _50890 , _50916 , _50994 , _51004 , _51036 } ,
Value = "AnalysisProportionalHazards" } ;
// Title and Tab both contain a {Model} placeholder.
_50000 = new IxmeRa.Analyses.ReportDefinition ( ) {
Sections = new [ ] { _50002 , _50690 , _50888 } ,
Title = "Fit: {Model}" ,
Tab = "Fit {Model}" ,
LastModified = 0 } ; }
            /// <summary>
            /// The constructor body is empty, so it creates no report objects; the Part methods
            /// assign the fields.
            /// </summary>
            public FitModelAnalysisControllerReportBuilder()
            {}
        }
    }
}

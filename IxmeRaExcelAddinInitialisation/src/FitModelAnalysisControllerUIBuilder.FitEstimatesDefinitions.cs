/*
 * Builds the definition objects for one section of a fit-model dialog: confidence and
 * hypothesis-test settings, checkboxes for extra estimate columns, correlation and covariance
 * matrix options, and the start of the scatter plot options. Each Part method assigns instance
 * fields of the partial class, and layouts and dropdowns read other fields when they are
 * constructed. A child or tooltip must therefore already be assigned, either earlier in the same
 * method or in a lower-numbered Part method, so the methods must run in ascending order. Running
 * them out of order would leave a null or stale reference inside a layout, with no error at that
 * point.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162

namespace IxmeRa.ExcelAddin.Initialisation
{
        using genum = global::System.Enum;
        using gcult = global::System.Globalization.CultureInfo;
        using gsys = global::System;

    public partial class Initialisation : global::IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the confidence-interval field with its indented wrapper, starts the
            /// hypothesis-test block, and creates a tooltip that Part24 uses.
            /// </summary>
            internal void Part23()
            {
                // Percentage number type, unlike the significance level in Part24, which uses
                // Probability; the tooltip _50246 must already be set because the initializer
                // copies the field's current value.
                this._50244 = new global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {    VariableId=50244, NumberType=global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage, Label="Confidence interval", SuperTip=this._50246, Width=50, ValueBinding="ParameterConfidenceLevel"};
                // A single-child vertical layout whose LeftMargin of 140 indents the field
                // relative to the enclosing layout _50240 in Part26, which uses a margin of 30.
                this._50242 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {    Controls=new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{this._50244}, VariableId=50242, LeftMargin=140, ShowErrorsAfter=false, AnchorToBottom=false};
                this._50248 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {    VariableId=50248, Size=global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, Rule=false};
                // Same ValueBinding as the layout _50252 in Part24, so the checkbox and the group
                // holding the hypotheses and significance level are tied to one value.
                this._50250 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Hypothesis test", ValueBinding="HypothesisTest", VariableId=50250};
                // Created here but read only by the dropdown _50254 at the start of Part24, which
                // is one reason Part23 must run before Part24.
                this._50256 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."};
            }

            internal void Part24()
            {
                // No Items array is given; ItemLabel and ItemSupertip name where each item's label
                // and tooltip come from, unlike the dropdowns in Part30 and Part32, which list
                // their items explicitly.
                this._50254 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {    VariableId=50254, ItemLabel="H0H1Symbolic", ItemSupertip="H0H1Statements", ItemSize=global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, Label="Hypotheses", SuperTip=this._50256, ValueBinding="Hypotheses"};
                this._50262 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "};
                // The tooltip _50262 is assigned on the line above, so SuperTip receives that
                // object rather than null.
                this._50260 = new global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {    VariableId=50260, NumberType=global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Probability, Label="Significance level", SuperTip=this._50262, Width=50, ValueBinding="SignificanceLevel"};
                // Wraps the significance field alone so it can sit as one indented child inside
                // _50252.
                this._50258 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {    Controls=new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{this._50260}, VariableId=50258, LeftMargin=140, ShowErrorsAfter=false, AnchorToBottom=false};
                // Groups the hypotheses dropdown and the wrapped significance field; both children
                // are assigned above in this method, so the array holds real objects.
                this._50252 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {    Controls=new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{this._50254, this._50258}, ValueBinding="HypothesisTest", VariableId=50252, LeftMargin=140, ShowErrorsAfter=false, AnchorToBottom=false};
            }

            /// <summary>
            /// Builds a small separator and the two checkboxes for variance inflation factors and
            /// standardized coefficients, each with its tooltip created just before it.
            /// </summary>
            internal void Part25()
            {
                this._50264 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {    VariableId=50264, Size=global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, Rule=false};
                this._50268 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Show the variance inflation factor for each parameter."};
                this._50266 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Variance inflation factor (VIF)", SuperTip=this._50268, ValueBinding="ShowVIF", VariableId=50266};
                this._50272 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Show the standardized coefficients (also know as standardized beta coefficients) for each parameter."};
                this._50270 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Standardized beta", SuperTip=this._50272, ValueBinding="ShowStandardizedEstimate", VariableId=50270};
            }

            /// <summary>
            /// Finishes the estimate-options block and closes it into the layout _50240, which the
            /// enclosing layout in Part27 needs.
            /// </summary>
            internal void Part26()
            {
                this._50274 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {    VariableId=50274, Size=global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, Rule=false};
                this._50278 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Expand the parameter estimates for categorical terms to include all levels."};
                this._50276 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Expanded estimates", SuperTip=this._50278, ValueBinding="ExpandedParameterEstimates", VariableId=50276};
                // Collects, in display order, the children built from Part23 through this method:
                // the confidence field, separator, hypothesis checkbox and group, separator, the
                // VIF and standardized-beta checkboxes, separator, and expanded-estimates
                // checkbox. Each referenced field must have been assigned by then.
                this._50240 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {    Controls=new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{this._50242, this._50248, this._50250, this._50252, this._50264, this._50266, this._50270, this._50274, this._50276}, VariableId=50240, LeftMargin=30, ShowErrorsAfter=false, AnchorToBottom=false};
                // A Normal-size separator, larger than the Small separators inside _50240, marking
                // the end of that block before the matrix checkboxes.
                this._50280 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {    VariableId=50280, Size=global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Normal, Rule=false};
            }

            /// <summary>
            /// Adds the correlation and covariance matrix checkboxes and builds _50210, the layout
            /// for the fit estimates section.
            /// </summary>
            internal void Part27()
            {
                this._50284 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Show a matrix of the correlation of the parameter estimates."};
                this._50282 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Correlation of estimates matrix", SuperTip=this._50284, ValueBinding="ShowCorrelationMatrix", VariableId=50282};
                this._50288 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Show a matrix of the variance and covariance of the parameter estimates."};
                this._50286 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Covariance of estimates matrix", SuperTip=this._50288, ValueBinding="ShowCovarianceMatrix", VariableId=50286};
                // The array order is the display order. The first six children, _50212 through
                // _50236, are fields that must already hold their definitions, followed by _50240
                // and _50280 from Part26 and the two checkboxes above. The layout is bound to
                // FitEstimates.
                this._50210 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {    Controls=new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{this._50212, this._50214, this._50222, this._50226, this._50234, this._50236, this._50240, this._50280, this._50282, this._50286}, ValueBinding="FitEstimates", VariableId=50210, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
            }

            /// <summary>
            /// Builds _50154, which needs _50210 from Part27, then starts the scatter plot section.
            /// </summary>
            internal void Part28()
            {
                // Places _50210 after _50156 and _50204 in the outer layout, so the fit estimates
                // section comes last within it.
                this._50154 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {    Controls=new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{this._50156, this._50204, this._50210}, VariableId=50154, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
                // The only separator here with a Huge size and Rule set to true, dividing the
                // estimates content from the scatter plot options that follow.
                this._50290 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {    VariableId=50290, Size=global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Huge, Rule=true};
                this._50296 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the relationship between the predictor and response variables as a scatter plot."};
                this._50294 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Scatter plot", SuperTip=this._50296, ValueBinding="ScatterPlot", VariableId=50294};
                // Tooltip for the scatter plot matrix checkbox created at the start of Part29.
                this._50300 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the pairwise relationship between each predictor, and between each predictor and the response variables, as a scatter plot matrix."};
            }

            /// <summary>
            /// Builds the matrix checkbox and the first two items for the matrix form dropdown;
            /// each item stores a MatrixForms value in _enumValue.
            /// </summary>
            internal void Part29()
            {
                this._50298 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Scatter plot matrix", SuperTip=this._50300, ValueBinding="ScatterPlot", VariableId=50298};
                this._50308 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the lower triangle of the scatter plot matrix."};
                // DropdownDefinition.Item has no VariableId, unlike the controls; each item
                // carries a label, a tooltip and the enum value it stands for.
                this._50306 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {    Label="Lower triangular", SuperTip=this._50308, _enumValue=global::IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.MatrixForms.LowerTriangle};
                this._50312 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the upper triangle of the scatter plot matrix."};
                this._50310 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {    Label="Upper triangular", SuperTip=this._50312, _enumValue=global::IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.MatrixForms.UpperTriangle};
            }

            /// <summary>
            /// Adds the third form item, then the form dropdown that gathers all three, plus a
            /// tooltip used in Part31.
            /// </summary>
            internal void Part30()
            {
                this._50316 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the full scatter plot matrix."};
                this._50314 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {    Label="Square", SuperTip=this._50316, _enumValue=global::IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.MatrixForms.Square};
                this._50318 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Format of the scatter plot matrix."};
                // Items are listed as lower triangle, upper triangle, then square, which is the
                // order they appear in the list; all three fields are assigned before this line.
                this._50304 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {    VariableId=50304, ItemSize=global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, Items=new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]{this._50306, this._50310, this._50314}, Label="Form", SuperTip=this._50318, ValueBinding="MatrixForm"};
                this._50324 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the response against the predictor variable on their original scale."};
            }

            /// <summary>
            /// Builds the three plot-type items, each mapped to a PlotTypes value.
            /// </summary>
            internal void Part31()
            {
                // This item has no VisibleBinding, unlike the scaled and transformed items below.
                this._50322 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {    Label="X against Y", SuperTip=this._50324, _enumValue=global::IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.PlotTypes.XY};
                this._50328 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the response against the predictor variable using a log axis scale."};
                // VisibleBinding names a value that controls whether this item is shown; the
                // transformed item uses a separate binding, so each can appear independently.
                this._50326 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {    Label="Scaled - X against Y", SuperTip=this._50328, VisibleBinding="IsSimpleFitScaledXY", _enumValue=global::IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.PlotTypes.ScaledXY};
                this._50332 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the response against the predictor variable on their transformed scale."};
                this._50330 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {    Label="Transformed - X against Y", SuperTip=this._50332, VisibleBinding="IsSimpleFitTransformedXY", _enumValue=global::IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.PlotTypes.TransformedXY};
            }

            /// <summary>
            /// Gathers the plot-type items into a dropdown and adds the marker-style checkbox and a
            /// tooltip used in Part33.
            /// </summary>
            internal void Part32()
            {
                this._50334 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Type of scatter plot."};
                // Bound to Type; its three items come from Part31 and must be assigned before this
                // runs.
                this._50320 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {    VariableId=50320, ItemSize=global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, Items=new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]{this._50322, this._50326, this._50330}, Label="Plot", SuperTip=this._50334, ValueBinding="Type"};
                this._50338 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Set the color / symbol of data point markers on the scatter plot."};
                this._50336 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Vary marker color / symbol", SuperTip=this._50338, ValueBinding="ShowStyleBy", VariableId=50336};
                // Describes the fallback used for labelling points: the case label when one is
                // set, otherwise the observed value. Read by _50340 in Part33.
                this._50342 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Label the points on the scatter plot using the case label, if set, otherwise the observed value."};
            }

            /// <summary>
            /// Adds the point-label and fit-line checkboxes with a Normal separator between them,
            /// then the tooltip for the mean band field in Part34.
            /// </summary>
            internal void Part33()
            {
                this._50340 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Label points", SuperTip=this._50342, ValueBinding="LabelObservations", VariableId=50340};
                this._50346 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {    VariableId=50346, Size=global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Normal, Rule=false};
                this._50350 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Plot the fit as a line on the scatter plot."};
                this._50348 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {    Label="Fit line", SuperTip=this._50350, ValueBinding="ShowFit", VariableId=50348};
                // The leading "Optional." matches the significance level tooltip, marking a field
                // that may be left empty.
                this._50358 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Optional. Plot a confidence band for the fit as a band on the scatter plot."};
            }

            /// <summary>
            /// Builds one row that holds the mean confidence level and the bounds choice side by
            /// side, then a tooltip for the next option.
            /// </summary>
            internal void Part34()
            {
                // Uses the same Percentage type and width of 50 as the parameter confidence field
                // in Part23, bound to MeanConfidenceLevel.
                this._50356 = new global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {    VariableId=50356, NumberType=global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage, Label="Mean confidence band", SuperTip=this._50358, Width=50, ValueBinding="MeanConfidenceLevel"};
                this._50362 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Confidence bounds to compute."};
                // Has no Label and no Items; ItemLabel names where item text comes from, and the
                // missing label leaves the dropdown to sit beside the numeric field in the row
                // below.
                this._50360 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {    VariableId=50360, ItemLabel="Symbolic", ItemSize=global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal, SuperTip=this._50362, ValueBinding="MeanConfidenceBounds"};
                // A horizontal row with a gap of 2 between its two children and a LeftMargin of
                // 190, deeper than the 140 used elsewhere. It is the only layout here with
                // ShowErrorsAfter set to true.
                this._50354 = new global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {    VariableId=50354, Controls=new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{this._50356, this._50360}, Gap=2, LeftMargin=190, ShowErrorsAfter=true, AnchorToBottom=false};
                // Tooltip for a pointwise confidence band option; no control in these methods
                // reads it, so its user must be built after Part34.
                this._50368 = new global::IxmeRa.Stdlib.FormattedStringDefinition() {    StringOnly="Compute a confidence band by joining the individual pointwise confidence intervals."};
            }
        }
    }
}

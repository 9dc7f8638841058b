/*
 * Builds the option controls for the quantitative method comparison's difference plot and its fit
 * of the difference D against the magnitude Z. These controls are tooltips, dropdown items,
 * dropdowns, a check box, numeric edits, layouts and separators, and each is stored in a field of
 * the builder. Each choice reaches the analysis through a ValueBinding name or an item's enum
 * value, and some items also carry VisibleBinding expressions that test other bound names. The
 * Part methods share state only through these fields, because many of them read items, tooltips or
 * controls that an earlier Part stored, so calling Part65 to Part76 in ascending order meets every
 * such dependency. Each control and layout has a VariableId equal to the number in the name of the
 * field that holds it.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Analyses;
    using Analyses.MethodComparison.Tasks.Quantitative;
    using IxmeRa.Services;
    using Core;
    using static ExcelAddin.Addin;
    using Statistics;
    using Stdlib;
    using IxmeRa.UI.Windows.XML;
    using IxmeRa.UI.Windows.XML.Elements;

    /// <summary>
    /// Class responsible for registering analysis controllers and performing
    /// initialisation on the analysis controllers that require it.
    /// </summary>
    public partial class Initialisation : IInitialisation
    {
        #region Analysis controllers UI builders.
        /// <summary>
        /// Builds the Method comparison user interface for quantitative data.
        /// </summary>
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Difference plot Y axis items.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part65()
            {
                // Part65 reads _80664 but never assigns it, so that tooltip must already be set
                // when this method runs. An object initialiser copies whatever reference the field
                // holds at that moment. The three Y axis items built here go into the D dropdown
                // in Part66, in the order Difference, Relative difference, Ratio, so they must
                // exist before Part66 runs.
                this._80662 = new DropdownDefinition.Item
                                             {
                                                 Label = "Difference", 
                                                 SuperTip = this._80664, 
                                                 _enumValue = DescriptivesTask.DifferencePlotTask.YAxes.Difference, 
                                             };
                // Each tooltip is built before the item that points to it because SuperTip takes
                // the field's current value when the item is initialised. If these two statements
                // were swapped, the item would keep whatever the field held before, and the new
                // text would never reach it.
                this._80668 = new FormattedStringDefinition { StringOnly = "Difference between the two methods relative to Z." };
                // Maps the choice to YAxes.RelativeDifference. Its tooltip describes the
                // difference taken relative to Z, the quantity chosen for the X axis by the
                // dropdown built in Part67.
                this._80666 = new DropdownDefinition.Item
                                             {
                                                 Label = "Relative difference", 
                                                 SuperTip = this._80668, 
                                                 _enumValue = DescriptivesTask.DifferencePlotTask.YAxes.RelativeDifference, 
                                             };
                // The tooltip describes the ratio of test to reference. A test value of 12 against
                // a reference of 10 therefore plots at 1.2, and two methods that agree plot at 1
                // rather than at 0.
                this._80672 = new FormattedStringDefinition { StringOnly = "Ratio of the test method to the reference method." };
                // Last of the three Y axis items. Its enum value YAxes.Ratio is the value this
                // choice carries into the D binding.
                this._80670 = new DropdownDefinition.Item
                                             {
                                                 Label = "Ratio", 
                                                 SuperTip = this._80672, 
                                                 _enumValue = DescriptivesTask.DifferencePlotTask.YAxes.Ratio, 
                                             };
            }

            /// <summary>
            /// Difference plot Y axis dropdown and X axis items.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part66()
            {
                // The local variable builder refers to this same instance, so assigning through it
                // sets the field on this builder. Every later Part uses the same alias pattern
                // with differently named locals.
                MethodComparisonAnalysisControllerUIBuilder builder = this;
                // The Items array copies the three references that Part65 stored, so if any of
                // them is still unassigned, that slot is empty too. The chosen YAxes value binds
                // under the name D. The label D and the X axis dropdown's label "on Z" sit side by
                // side in Part67's row, so together they read "D on Z". Width 180 is set only on
                // this dropdown.
                DropdownDefinition dropdownDefinition = new DropdownDefinition
                                                        {
                                                            VariableId = 80660,
                                                            ItemSize = DropdownDefinition.ItemSizes.Small,
                                                            Items =
                                                                new DropdownDefinition.Item[]
                                                                {
                                                                    this._80662, this._80666, this._80670
                                                                },
                                                            Label = "D", 
                                                            Width = 180, 
                                                            ValueBinding = "D", 
                                                        };
                // The dropdown is stored now because Part67 reads _80660 when it builds the
                // horizontal axis row.
                builder._80660 = dropdownDefinition;
                // Tooltip for the first X axis choice, which plots each pair against the
                // comparative or the reference method's value.
                this._80678 = new FormattedStringDefinition { StringOnly = "Comparative / Reference method." };
                // Maps to XAxes.Comparative. This item and the Average item below become the two
                // choices of the Z dropdown built in Part67.
                this._80676 = new DropdownDefinition.Item
                                             {
                                                 Label = "X", 
                                                 SuperTip = this._80678, 
                                                 _enumValue = DescriptivesTask.DifferencePlotTask.XAxes.Comparative, 
                                             };
                // Tooltip for the Average choice. It must be assigned before the item below copies
                // it.
                this._80682 = new FormattedStringDefinition { StringOnly = "Average of both methods." };
                // The label gives the midpoint of the two methods, so measurements of 10 and 12
                // plot at Z = 11. The item maps to XAxes.Average.
                this._80680 = new DropdownDefinition.Item
                                             {
                                                 Label = "(X + Y) / 2", 
                                                 SuperTip = this._80682, 
                                                 _enumValue = DescriptivesTask.DifferencePlotTask.XAxes.Average, 
                                             };
            }

            /// <summary>
            /// Difference plot X axis dropdown, axes layout and mean function items.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part67()
            {
                // Alias of this, used only to store the X axis dropdown.
                MethodComparisonAnalysisControllerUIBuilder axisBuilder = this;
                // Collects the two X axis items from Part66 and binds the chosen XAxes value under
                // Z. No Width is set here, unlike the 180 on the D dropdown.
                DropdownDefinition dropdownDefinition = new DropdownDefinition
                                                        {
                                                            VariableId = 80674,
                                                            ItemSize = DropdownDefinition.ItemSizes.Small,
                                                            Items =
                                                                new DropdownDefinition.Item[] { this._80676, this._80680 }
                                                            ,
                                                            Label = "on Z",
                                                            ValueBinding = "Z", 
                                                        };
                // Must be stored before the horizontal layout below builds its Controls array from
                // _80660 and _80674.
                axisBuilder._80674 = dropdownDefinition;
                MethodComparisonAnalysisControllerUIBuilder layoutBuilder = this;
                // Places the D dropdown and the Z dropdown in one row, in that order, with no left
                // margin. This is the only layout in these methods with ShowErrorsAfter set to
                // true. The row is later nested at the top of the section layout that Part70
                // builds.
                HorizontalLayoutDefinition horizontalLayoutDefinition = new HorizontalLayoutDefinition
                                                       {
                                                           VariableId = 80658,
                                                           Controls =
                                                               new ElementDefinition[] { this._80660, this._80674 }
                                                           ,
                                                           LeftMargin = 0,
                                                           ShowErrorsAfter = true,
                                                           AnchorToBottom = false,
                                                       };
                // Part70 reads _80658 to place this row above the fit options.
                layoutBuilder._80658 = horizontalLayoutDefinition;
                // Tooltip for the Constant choice of the mean function. The same RelationshipTypes
                // enum serves both the mean function and the SD function, each through its own
                // items.
                this._80690 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Constant relationship between the differences and the magnitude of measurement.",
                        };
                // First mean function item, mapping to RelationshipTypes.Constant. Part68 places
                // it first in the MeanFunction dropdown.
                this._80688 = new DropdownDefinition.Item
                                             {
                                                 Label = "Constant", 
                                                 SuperTip = this._80690, 
                                                 _enumValue = DonZFitTask.RelationshipTypes.Constant, 
                                             };
                // This tooltip is built here but used only by the Linear item in Part68, which is
                // one reason Part68 must follow this method.
                this._80694 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Linear relationship between the differences and the magnitude of measurement.",
                        };
            }

            /// <summary>
            /// Mean function dropdown.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part68()
            {
                // The label writes the mean difference as a straight line in Z. For example, with
                // ɑ = 0.5 and β = 0.02, a magnitude of Z = 100 gives D = 0.5 + 2 = 2.5. A β of
                // zero reduces it to the Constant case. Its tooltip _80694 comes from Part67.
                this._80692 = new DropdownDefinition.Item
                                             {
                                                 Label = "Linear (D = ɑ + β Z)", 
                                                 SuperTip = this._80694, 
                                                 _enumValue = DonZFitTask.RelationshipTypes.Linear, 
                                             };
                // Tooltip for the MeanFunction dropdown itself, as distinct from the tooltips on
                // its two items.
                this._80696 = new FormattedStringDefinition { StringOnly = "Function to model the mean." };
                // Alias of this, used only to store the mean function dropdown.
                MethodComparisonAnalysisControllerUIBuilder builder = this;
                // Offers Constant and Linear and binds the choice under MeanFunction. This is the
                // name that the VisibleBinding of the X, Y measurement item in Part74 compares
                // with Constant.
                DropdownDefinition dropdownDefinition = new DropdownDefinition
                                                        {
                                                            VariableId = 80686,
                                                            ItemSize = DropdownDefinition.ItemSizes.Small,
                                                            Items =
                                                                new DropdownDefinition.Item[]
                                                                {
                                                                    this._80688, this._80692
                                                                },
                                                            Label = "Mean function", 
                                                            SuperTip = this._80696, 
                                                            ValueBinding = "MeanFunction", 
                                                        };
                // Stored now because Part70 nests _80686 in the fit layout.
                builder._80686 = dropdownDefinition;
                // Tooltip for the Constant choice of the SD function. It differs from the mean
                // function's tooltip only in referring to the SD.
                this._80702 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Constant relationship between the SD and the magnitude of measurement.",
                        };
                // A separate Item object from the mean function's Constant item, though it carries
                // the same RelationshipTypes.Constant value. It is read by Part69 for the SD
                // dropdown.
                this._80700 = new DropdownDefinition.Item
                                             {
                                                 Label = "Constant", 
                                                 SuperTip = this._80702, 
                                                 _enumValue = DonZFitTask.RelationshipTypes.Constant, 
                                             };
            }

            /// <summary>
            /// SD function dropdown.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part69()
            {
                // Tooltip for the Linear SD item built just below. It is assigned first so the
                // item picks it up.
                this._80706 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Linear relationship between the SD and the magnitude of the measurement.",
                        };
                // The factor sqrt(PI/2) in the label scales an absolute residual so that, for
                // normally distributed residuals, its mean equals their SD. With an SD of 2, the
                // mean of |R| is about 2 × 0.798 = 1.596, and 1.596 × 1.2533 ≈ 2. The line ɑ + β Z
                // then models that scaled value against the magnitude. The item maps to
                // RelationshipTypes.Linear.
                this._80704 = new DropdownDefinition.Item
                                             {
                                                 Label = "Linear (sqrt(PI/2) * |R| = ɑ + β Z)", 
                                                 SuperTip = this._80706, 
                                                 _enumValue = DonZFitTask.RelationshipTypes.Linear, 
                                             };
                // Tooltip for the SD function dropdown itself.
                this._80708 = new FormattedStringDefinition { StringOnly = "Function to model variance" };
                MethodComparisonAnalysisControllerUIBuilder builder = this;
                // Collects the Constant item from Part68 and the Linear item above, and binds the
                // choice under SDFunction. Part74's VisibleBinding compares this name with
                // Constant, together with MeanFunction.
                DropdownDefinition dropdownDefinition = new DropdownDefinition
                                                        {
                                                            VariableId = 80698,
                                                            ItemSize = DropdownDefinition.ItemSizes.Small,
                                                            Items =
                                                                new DropdownDefinition.Item[]
                                                                {
                                                                    this._80700, this._80704
                                                                },
                                                            Label = "SD function", 
                                                            SuperTip = this._80708, 
                                                            ValueBinding = "SDFunction", 
                                                        };
                // Stored now because Part70 nests _80698 beside the mean function dropdown.
                builder._80698 = dropdownDefinition;
                // Tooltip for the check box that Part70 builds, so Part70 must run after this
                // method.
                this._80712 = new FormattedStringDefinition { StringOnly = "Test the hypothesis that the slope=0." };
            }

            /// <summary>
            /// Function test check box, function layouts and separator.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part70()
            {
                // Alias of this, used only to store the check box.
                MethodComparisonAnalysisControllerUIBuilder checkBoxBuilder = this;
                // A check box whose state binds under TestFunctions. Its tooltip, set at the end
                // of Part69, speaks of testing the hypothesis that the slope is zero.
                CheckBoxDefinition checkBoxDefinition = new CheckBoxDefinition
                                                        {
                                                            Label = "Test function parameters",
                                                            SuperTip = this._80712,
                                                            ValueBinding = "TestFunctions",
                                                            VariableId = 80710,
                                                        };
                checkBoxBuilder._80710 = checkBoxDefinition;
                MethodComparisonAnalysisControllerUIBuilder fitLayoutBuilder = this;
                // Stacks the mean function dropdown, the SD function dropdown and the test check
                // box, in that order, with a LeftMargin of 90. All three fields must already be
                // assigned, and the last is set just above.
                VerticalLayoutDefinition verticalLayout = new VerticalLayoutDefinition
                                                {
                                                    Controls =
                                                        new ElementDefinition[]
                                                        {
                                                            this._80686, this._80698, this._80710
                                                        },
                                                    VariableId = 80684,
                                                    LeftMargin = 90,
                                                    ShowErrorsAfter = false,
                                                    AnchorToBottom = false,
                                                };
                // The fit options layout is stored before the next statement reuses the local
                // variable, so _80684 keeps this layout.
                fitLayoutBuilder._80684 = verticalLayout;
                MethodComparisonAnalysisControllerUIBuilder functionLayoutBuilder = this;
                // Assigning a new object to verticalLayout does not change _80684, which already
                // holds the first layout's reference. This outer layout stacks the axis row _80658
                // above the fit options _80684. Its LeftMargin is -1, passed through unchanged.
                verticalLayout = new VerticalLayoutDefinition
                                 {
                                     Controls =
                                         new ElementDefinition[] { this._80658, this._80684 }
                                     ,
                                     VariableId = 80656,
                                     LeftMargin = -1,
                                     ShowErrorsAfter = false,
                                     AnchorToBottom = false,
                                 };
                // _80656 holds the outer layout of the whole difference-on-Z section, built from
                // the row and the fit options assembled in Part67 and above.
                functionLayoutBuilder._80656 = verticalLayout;
                MethodComparisonAnalysisControllerUIBuilder separatorBuilder = this;
                // A large separator with Rule set to true follows the difference-on-Z section. The
                // separator in Part72 is small and has Rule set to false.
                SeparatorDefinition separatorDefinition = new SeparatorDefinition
                                                          {
                                                              VariableId = 80714,
                                                              Size = SeparatorDefinition.Sizes.Large,
                                                              Rule = true,
                                                          };
                separatorBuilder._80714 = separatorDefinition;
                // Tooltip for the Mean item of the bias estimator. It is built here and read by
                // Part71.
                this._80722 = new FormattedStringDefinition { StringOnly = "Mean of the differences." };
            }

            /// <summary>
            /// Bias estimator.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part71()
            {
                // Mean and Median map to DonZFitTask.FitTypes, a different enum from the
                // RelationshipTypes used by the function dropdowns. For differences 1, 2 and 9,
                // the mean is 4 and the median is 2, so a single large difference moves the mean
                // far more than the median.
                this._80720 = new DropdownDefinition.Item
                                             {
                                                 Label = "Mean", 
                                                 SuperTip = this._80722, 
                                                 _enumValue = DonZFitTask.FitTypes.Mean, 
                                             };
                // Tooltip for the Median item, assigned just before the item that copies it.
                this._80726 = new FormattedStringDefinition { StringOnly = "Median of the differences." };
                this._80724 = new DropdownDefinition.Item
                                             {
                                                 Label = "Median", 
                                                 SuperTip = this._80726, 
                                                 _enumValue = DonZFitTask.FitTypes.Median, 
                                             };
                // Tooltip for the bias estimator dropdown as a whole.
                this._80728 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Estimator for the average difference (bias).",
                        };
                MethodComparisonAnalysisControllerUIBuilder builder = this;
                // Collects the Mean and Median items built in this method and binds the chosen
                // FitTypes value under BiasEstimator. Part72 reads _80718 when it builds the bias
                // layout.
                DropdownDefinition dropdownDefinition = new DropdownDefinition
                                                        {
                                                            VariableId = 80718,
                                                            ItemSize = DropdownDefinition.ItemSizes.Small,
                                                            Items =
                                                                new DropdownDefinition.Item[]
                                                                {
                                                                    this._80720, this._80724
                                                                },
                                                            Label = "Bias estimator", 
                                                            SuperTip = this._80728, 
                                                            ValueBinding = "BiasEstimator", 
                                                        };
                builder._80718 = dropdownDefinition;
            }

            /// <summary>
            /// Optional bias confidence level.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part72()
            {
                // The tooltip marks the confidence level as optional. The edit below sets no
                // default, minimum or maximum for it.
                this._80734 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Optional. Compute a confidence interval for the average difference.",
                        };
                MethodComparisonAnalysisControllerUIBuilder confidenceBuilder = this;
                // A decimal edit 50 wide, bound under ParameterConfidenceLevel. Part76 builds a
                // second edit bound under the same name, stored in _80778.
                EditNumericDefinition editNumericDefinition = new EditNumericDefinition
                                                              {
                                                                  VariableId = 80732,
                                                                  NumberType = EditNumericDefinition.NumberTypes.Decimal,
                                                                  Label = "Confidence interval",
                                                                  SuperTip = this._80734,
                                                                  Width = 50,
                                                                  ValueBinding = "ParameterConfidenceLevel",
                                                              };
                confidenceBuilder._80732 = editNumericDefinition;
                MethodComparisonAnalysisControllerUIBuilder confidenceLayoutBuilder = this;
                // Wraps the confidence edit alone in a layout with a LeftMargin of 130. That
                // layout is then nested under the bias dropdown below.
                VerticalLayoutDefinition verticalLayout = new VerticalLayoutDefinition
                                                {
                                                    Controls = new ElementDefinition[] { this._80732 },
                                                    VariableId = 80730,
                                                    LeftMargin = 130,
                                                    ShowErrorsAfter = false,
                                                    AnchorToBottom = false,
                                                };
                // Stored before verticalLayout is reassigned, so _80730 keeps the inner layout.
                confidenceLayoutBuilder._80730 = verticalLayout;
                MethodComparisonAnalysisControllerUIBuilder biasLayoutBuilder = this;
                // Stacks the bias dropdown from Part71 above the confidence layout _80730. Both
                // the inner and the outer layout use a LeftMargin of 130.
                verticalLayout = new VerticalLayoutDefinition
                                 {
                                     Controls =
                                         new ElementDefinition[] { this._80718, this._80730 }
                                     ,
                                     VariableId = 80716,
                                     LeftMargin = 130,
                                     ShowErrorsAfter = false,
                                     AnchorToBottom = false,
                                 };
                biasLayoutBuilder._80716 = verticalLayout;
                MethodComparisonAnalysisControllerUIBuilder separatorBuilder = this;
                // A small separator with no rule, placed after the bias section. It is lighter
                // than the large ruled separator built in Part70.
                SeparatorDefinition separatorDefinition =
                    new SeparatorDefinition
                        {
                            VariableId = 80736,
                            Size = SeparatorDefinition.Sizes.Small,
                            Rule = false,
                        };
                separatorBuilder._80736 = separatorDefinition;
            }

            /// <summary>
            /// LOA estimator.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part73()
            {
                // Bland-Altman gives parametric limits and Quantiles non-parametric ones,
                // according to their tooltips. Both items are read by Part74 to build the LoA
                // estimator dropdown.
                this._80744 = new FormattedStringDefinition { StringOnly = "Parametric limits of agreement." };
                this._80742 = new DropdownDefinition.Item
                                              {
                                                  Label = "Bland-Altman", 
                                                  SuperTip = this._80744, 
                                                  _enumValue = DonZFitTask.LoAEstimators.BlandAltman, 
                                              };
                this._80748 = new FormattedStringDefinition { StringOnly = "Non-parametric limits of agreement." };
                // Maps to LoAEstimators.Quantiles. Choosing it makes the X, Y measurement item's
                // VisibleBinding false, because that expression requires BlandAltman.
                this._80746 = new DropdownDefinition.Item
                                              {
                                                  Label = "Quantiles", 
                                                  SuperTip = this._80748, 
                                                  _enumValue = DonZFitTask.LoAEstimators.Quantiles, 
                                              };
                // Tooltip for the LoA estimator dropdown. Part74 reads it, together with the two
                // items built in this method.
                this._80750 = new FormattedStringDefinition { StringOnly = "Estimator for the limits of agreement." };
            }

            /// <summary>
            /// LOA estimator.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part74()
            {
                // Alias of this, used only to store the LoA estimator dropdown.
                MethodComparisonAnalysisControllerUIBuilder builder = this;
                // Binds the chosen LoAEstimators value under LoAEstimator. This is the name the
                // VisibleBinding of the X, Y item below compares with BlandAltman.
                DropdownDefinition dropdownDefinition = new DropdownDefinition
                                                        {
                                                            VariableId = 80740,
                                                            ItemSize = DropdownDefinition.ItemSizes.Small,
                                                            Items =
                                                                new DropdownDefinition.Item[]
                                                                {
                                                                    this._80742, this._80746
                                                                },
                                                            Label = "LoA estimator", 
                                                            SuperTip = this._80750, 
                                                            ValueBinding = "LoAEstimator", 
                                                        };
                builder._80740 = dropdownDefinition;
                // Tooltip for the X, Y item, describing differences between individual
                // measurements by each method.
                this._80758 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Differences between individual measurements by each method.",
                        };
                // This item shows only when all three conditions hold: LoAEstimator equals
                // BlandAltman, MeanFunction equals Constant and SDFunction equals Constant.
                // Choosing Quantiles, or Linear for either function, makes the expression false.
                // The names and values it tests are the ValueBinding names and item enum names
                // built in Parts 68, 69 and 73.
                this._80756 = new DropdownDefinition.Item
                                              {
                                                  Label = "X, Y", 
                                                  SuperTip = this._80758, 
                                                  VisibleBinding =
                                                      "LoAEstimator==BlandAltman and MeanFunction==Constant and SDFunction==Constant"
                                                  , 
                                                  _enumValue = DonZFitTask.LoABetweenMeasurements.Individual, 
                                              };
                // Tooltip for the Mean X, Mean Y item below. Part75 builds another tooltip with
                // the same text for its Mean X, Individual Y item.
                this._80762 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Differences between the mean of the measurements by each method.",
                        };
                // Shows only when ReplicateMethod equals Mean. It maps to
                // LoABetweenMeasurements.Mean, the same value that Part75's Mean X, Individual Y
                // item carries.
                this._80760 = new DropdownDefinition.Item
                                              {
                                                  Label = "Mean X, Mean Y", 
                                                  SuperTip = this._80762, 
                                                  VisibleBinding = "ReplicateMethod==Mean", 
                                                  _enumValue = DonZFitTask.LoABetweenMeasurements.Mean, 
                                              };
            }

            /// <summary>
            /// Limits of agreement measurements.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part75()
            {
                // A separate tooltip object with the same text as _80762. The item below points to
                // this one rather than to _80762.
                this._80766 =
                    new FormattedStringDefinition
                        {
                            StringOnly = "Differences between the mean of the measurements by each method.",
                        };
                // Carries the same enum value, LoABetweenMeasurements.Mean, as _80760. The two
                // items differ only in label, tooltip object and visibility: this one shows when
                // ReplicateMethod equals MeanFirst, the other when it equals Mean.
                this._80764 = new DropdownDefinition.Item
                                              {
                                                  Label = "Mean X, Individual Y", 
                                                  SuperTip = this._80766, 
                                                  VisibleBinding = "ReplicateMethod==MeanFirst", 
                                                  _enumValue = DonZFitTask.LoABetweenMeasurements.Mean, 
                                              };
                // Tooltip for the Measurements dropdown as a whole.
                this._80768 = new FormattedStringDefinition { StringOnly = "Limits of agreement for differences between measurements." };
                MethodComparisonAnalysisControllerUIBuilder dropdownBuilder = this;
                // Lists the X, Y item, the Mean X, Mean Y item and the Mean X, Individual Y item,
                // in that order, and binds the choice under LoASD. Which items appear depends on
                // each item's VisibleBinding, so a given set of other choices can show several of
                // them or none.
                DropdownDefinition dropdownDefinition = new DropdownDefinition
                                                        {
                                                            VariableId = 80754,
                                                            ItemSize = DropdownDefinition.ItemSizes.Small,
                                                            Items =
                                                                new DropdownDefinition.Item[]
                                                                {
                                                                    this._80756, this._80760, this._80764
                                                                },
                                                            Label = "Measurements", 
                                                            SuperTip = this._80768, 
                                                            ValueBinding = "LoASD", 
                                                        };
                // Must be stored before the layout below reads _80754.
                dropdownBuilder._80754 = dropdownDefinition;
                MethodComparisonAnalysisControllerUIBuilder layoutBuilder = this;
                // Wraps the Measurements dropdown alone in a layout with a LeftMargin of 130,
                // matching the bias section's layouts.
                VerticalLayoutDefinition verticalLayout = new VerticalLayoutDefinition
                                                {
                                                    Controls = new ElementDefinition[] { this._80754 },
                                                    VariableId = 80752,
                                                    LeftMargin = 130,
                                                    ShowErrorsAfter = false,
                                                    AnchorToBottom = false,
                                                };
                layoutBuilder._80752 = verticalLayout;
            }

            /// <summary>
            /// Level of agreement.
            /// </summary>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            internal void Part76()
            {
                // Tooltip for the LoA level, described as the share of the distribution of
                // differences that should fall inside the limits.
                this._80774 =
                    new FormattedStringDefinition
                        {
                            StringOnly =
                                "Proportion of the distribution of differences to be inside the limits of agreement.",
                        };
                MethodComparisonAnalysisControllerUIBuilder levelBuilder = this;
                // A decimal edit 50 wide, bound under LoALevel. The definition sets no default,
                // minimum or maximum.
                EditNumericDefinition editNumericDefinition = new EditNumericDefinition
                                                              {
                                                                  VariableId = 80772,
                                                                  NumberType = EditNumericDefinition.NumberTypes.Decimal,
                                                                  Label = "Limits of agreement",
                                                                  SuperTip = this._80774,
                                                                  Width = 50,
                                                                  ValueBinding = "LoALevel",
                                                              };
                levelBuilder._80772 = editNumericDefinition;
                MethodComparisonAnalysisControllerUIBuilder levelLayoutBuilder = this;
                // Wraps the level edit alone in a layout with a LeftMargin of 130, following the
                // same pattern as the confidence and measurements layouts.
                VerticalLayoutDefinition verticalLayout = new VerticalLayoutDefinition
                                                {
                                                    Controls = new ElementDefinition[] { this._80772 },
                                                    VariableId = 80770,
                                                    LeftMargin = 130,
                                                    ShowErrorsAfter = false,
                                                    AnchorToBottom = false,
                                                };
                levelLayoutBuilder._80770 = verticalLayout;
                // Tooltip for the second confidence edit. It is marked optional like the one in
                // Part72, but without mentioning the average difference.
                this._80780 = new FormattedStringDefinition { StringOnly = "Optional. Compute a confidence interval." };
                MethodComparisonAnalysisControllerUIBuilder confidenceBuilder = this;
                // A second decimal edit labelled Confidence interval and bound under
                // ParameterConfidenceLevel, the same name as _80732 from Part72. This method
                // stores it in _80778 without placing it in a layout.
                EditNumericDefinition editNumericDefinition1 = new EditNumericDefinition
                                                               {
                                                                   VariableId = 80778,
                                                                   NumberType =
                                                                       EditNumericDefinition.NumberTypes.Decimal,
                                                                   Label = "Confidence interval",
                                                                   SuperTip = this._80780,
                                                                   Width = 50,
                                                                   ValueBinding = "ParameterConfidenceLevel",
                                                               };
                confidenceBuilder._80778 = editNumericDefinition1;
            }
        }
        #endregion
    }
}

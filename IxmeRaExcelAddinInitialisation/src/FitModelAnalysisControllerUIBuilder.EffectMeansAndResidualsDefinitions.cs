/*
 * Builds, as fields of the builder, the definitions for one stretch of a fit-model dialog: the
 * mean-mean scatter plot options that finish the "Effect Means" collapsible panel, then the
 * residual options (residual type, residual plot, diagnostic plots, normality and autocorrelation
 * tests). Each PartNN method creates tooltip strings first, then checkboxes, dropdown items,
 * dropdowns, numeric edits and separators, and nests them by storing field references in Items or
 * Controls arrays. The builder's numbered fields are the only shared state. Because SuperTip
 * assignments and array initializers copy a field's value at the moment they run, a part that
 * reads a field set by another part must run after it, for example Part68 before Part69 and Part74
 * before Part75.
 */
using System;

using static IxmeRa.ExcelAddin.Addin;
using System.Drawing;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region Methods

        #region FitModelAnalysisControllerUIBuilder
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            #region Part68
            /// <summary>
            /// Builds the mean-mean scatter plot checkbox and the first option of the plot-type
            /// dropdown. It also prepares the tooltip _50708, which Part69 attaches to the second
            /// option. If Part69 ran first, that item's SuperTip would take the field's null value.
            /// </summary>
            internal void Part68()
            {
                this._50696 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the mean against the mean for each contrast to visualize the differences." };
                // ValueBinding "MeanMeanScatterPlot" is the same name the layout _50698 in Part70
                // binds to, so the checkbox and the layout holding the plot options share one
                // binding name. VariableId repeats the field's numeric suffix, as it does for
                // every definition in these methods that sets one.
                this._50694 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Mean-Mean scatter plot",
                    SuperTip = this._50696,
                    ValueBinding = "MeanMeanScatterPlot",
                    VariableId = 50694
                };
                this._50704 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the mean against the mean on their original scale with the difference confidence intervals as 45 degree diagonal vectors." };
                // Items carry no VariableId. They are told apart by _enumValue, here
                // MeanDiffScatterPlot for the view on the original scale.
                this._50702 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Mean against Mean",
                    SuperTip = this._50704,
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.MeanMeanScatterPlotTask.Types.MeanDiffScatterPlot
                };
                // The text is created here but only used in Part69 by item _50706, which is why
                // the two parts depend on each other.
                this._50708 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the differences against the average of the means. Equivalent to a 45 degree rotation of the original mean-mean plot." };
            }
            #endregion
            #region Part69
            internal void Part69()
            {
                // MeanDiffScatterPlot_45 goes with the rotated difference-versus-average view that
                // the tooltip describes as a 45 degree turn of the mean-mean plot.
                this._50706 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Difference against Average Mean",
                    SuperTip = this._50708,
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.MeanMeanScatterPlotTask.Types.MeanDiffScatterPlot_45
                };
                this._50710 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Type of scatter plot." };
                // The Items array copies the current references in _50702 and _50706, so both must
                // already be set or a null entry is stored. The binding name "Type" is also used
                // by the residual plot dropdown _50732. In this code the two differ only in their
                // enclosing layouts, _50698 bound to MeanMeanScatterPlot and _50730 bound to
                // ResidualPlot.
                this._50700 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50700,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                {
                    this._50702,
                    this._50706,
                },
                    Label = "Plot",
                    SuperTip = this._50710,
                    ValueBinding = "Type"
                };
                this._50714 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Show the line of equality that the means are equal (difference = 0)." };
                // Together with the plot-type dropdown, this identity-line checkbox is one of the
                // two controls that Part70 places in layout _50698.
                this._50712 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Identity line",
                    SuperTip = this._50714,
                    ValueBinding = "ShowIdentity",
                    VariableId = 50712
                };
            }
            #endregion
            #region Part70
            /// <summary>
            /// Assembles the Effect Means panel from the inside out. Each layout is created only
            /// after every element it lists, because its Controls array captures the fields' values
            /// at construction, and moving a block above the one that fills a listed field would
            /// store a null. It reads _50694 from Part68 and _50700 and _50712 from Part69, so both
            /// parts must have run first.
            /// </summary>
            internal void Part70()
            {
                // Groups the plot-type dropdown and the identity checkbox under the binding
                // MeanMeanScatterPlot. It is the only layout here whose LeftMargin is 0 rather
                // than -1 or 120.
                this._50698 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50700,
                    this._50712,
                },
                    ValueBinding = "MeanMeanScatterPlot",
                    VariableId = 50698,
                    LeftMargin = 0,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Ten controls, in this order. Checkbox _50694 sits directly before _50698, the
                // layout of its plot options. Every other field in the list is read as it stands
                // when Part70 runs.
                this._50588 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50590,
                    this._50632,
                    this._50664,
                    this._50666,
                    this._50676,
                    this._50678,
                    this._50680,
                    this._50692,
                    this._50694,
                    this._50698,
                },
                    VariableId = 50588,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Bound to ActiveTerm. Because _50588 is the last entry, the mean-mean plot
                // options end up at the bottom of this group.
                this._50578 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50580,
                    this._50582,
                    this._50584,
                    this._50586,
                    this._50588,
                },
                    ValueBinding = "ActiveTerm",
                    VariableId = 50578,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Six-entry layout that ends with the ActiveTerm group _50578, which is built just
                // above for exactly that reason.
                this._50560 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50562,
                    this._50564,
                    this._50566,
                    this._50568,
                    this._50576,
                    this._50578,
                },
                    VariableId = 50560,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The outermost element built here: a collapsible panel captioned "Effect Means",
                // bound to TermEffectMeans and holding only _50560. It has to be created last in
                // Part70 because it lists _50560.
                this._50558 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Effect Means",
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50560,
                },
                    ValueBinding = "TermEffectMeans",
                    VariableId = 50558,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }
            #endregion
            #region Part71
            /// <summary>
            /// Creates the two residual-type items and the dropdown tooltip _50728. Part72 reads
            /// all three fields, so this part must run before Part72.
            /// </summary>
            internal void Part71()
            {
                this._50722 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Residual = predicted - actual response." };
                this._50720 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Raw",
                    SuperTip = this._50722,
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.ResidualTypes.RawResiduals
                };
                this._50726 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Residual = predicted - actual response standardized by their standard error." };
                // StdErrResiduals is the enum value behind the "Standardized" choice, while
                // RawResiduals above stands for the unscaled one.
                this._50724 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Standardized",
                    SuperTip = this._50726,
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.ResidualTypes.StdErrResiduals
                };
                this._50728 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Type of residuals." };
            }
            #endregion
            #region Part72
            /// <summary>
            /// Builds the residual-type dropdown from Part71's items and prepares the two residual
            /// plot items that Part73 lists in its dropdown.
            /// </summary>
            internal void Part72()
            {
                // Binds to ResidualType. Its Items array copies _50720 and _50724, so Part71 must
                // have set them.
                this._50718 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50718,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                {
                    this._50720,
                    this._50724,
                },
                    Label = "Residuals",
                    SuperTip = this._50728,
                    ValueBinding = "ResidualType"
                };
                this._50736 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the residual against the predictor." };
                // The only dropdown item in these methods with a VisibleBinding. Its visibility is
                // tied to IsSimpleModel, while the predicted-Y item below has no such condition.
                this._50734 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Residual against X",
                    SuperTip = this._50736,
                    VisibleBinding = "IsSimpleModel",
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.ResidualPlotTask.Types.ResidualXScatterPlot
                };
                this._50740 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the residual against the predicted response." };
                this._50738 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Residual against Predicted Y",
                    SuperTip = this._50740,
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.ResidualPlotTask.Types.ResidualYScatterPlot
                };
            }
            #endregion
            #region Part73
            /// <summary>
            /// Finishes the residual plot dropdown and its layout, adds a thin separator, and
            /// prepares the histogram tooltip _50750 that Part74 reads.
            /// </summary>
            internal void Part73()
            {
                this._50742 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Type of residual plot." };
                // Lists _50734 before _50738, both created in Part72.
                this._50732 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50732,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                {
                    this._50734,
                    this._50738,
                },
                    Label = "Plot",
                    SuperTip = this._50742,
                    ValueBinding = "Type"
                };
                // Wraps the plot dropdown under the binding ResidualPlot. It must follow _50732's
                // creation, since Controls copies that field's value.
                this._50730 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50732,
                },
                    ValueBinding = "ResidualPlot",
                    VariableId = 50730,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The three separators here differ in Size (Thin, Regular, Small), and only _50764
                // sets Rule to true.
                this._50744 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 50744,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Thin,
                    Rule = false
                };
                this._50750 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot a histogram of the standardized residuals." };
            }
            #endregion
            #region Part74
            /// <summary>
            /// Creates the histogram, normal plot and sequence plot checkboxes that Part75 gathers
            /// into _50746. The histogram checkbox uses _50750 from Part73.
            /// </summary>
            internal void Part74()
            {
                this._50748 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Histogram",
                    SuperTip = this._50750,
                    ValueBinding = "Histogram",
                    VariableId = 50748
                };
                this._50754 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot a normal probability plot of the standardized residuals." };
                this._50752 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Normal plot",
                    SuperTip = this._50754,
                    ValueBinding = "NormalPlot",
                    VariableId = 50752
                };
                this._50758 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot a normal probability plot of the standardized residuals." };
                this._50756 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Sequence plot",
                    SuperTip = this._50758,
                    ValueBinding = "SequencePlot",
                    VariableId = 50756
                };
            }
            #endregion
            #region Part75
            /// <summary>
            /// Adds the lag-1 plot checkbox, groups the four diagnostic plot checkboxes, adds a
            /// ruled separator, and prepares the normality-test tooltip.
            /// </summary>
            internal void Part75()
            {
                this._50762 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot a scatter plot of the residual against the previous residual." };
                this._50760 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Lag-1 plot",
                    SuperTip = this._50762,
                    ValueBinding = "LagPlot",
                    VariableId = 50760
                };
                // Stacks histogram, normal plot, sequence plot and lag-1 plot in that order. It
                // sets no ValueBinding, unlike the ResidualPlot layout _50730, so each checkbox
                // binds by its own name.
                this._50746 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50748,
                    this._50752,
                    this._50756,
                    this._50760,
                },
                    VariableId = 50746,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                this._50764 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 50764,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Regular,
                    Rule = true
                };
                this._50768 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Test if the residuals are normally distributed." };
            }
            #endregion
            #region Part78
            /// <summary>
            /// Builds the hypotheses dropdown and the significance-level field for the normality
            /// test and groups them under NormalityHypothesisTest. _50790 and _50772 are read as
            /// they stand when this runs, so they must already hold their objects, or the SuperTip
            /// and the first Controls entry will be null.
            /// </summary>
            internal void Part78()
            {
                // Has no fixed Items array. Instead, ItemLabel and ItemSupertip name H0H1Symbolic
                // and H0H1Statements, the same pair used by the autocorrelation hypotheses
                // dropdown _50816 in Part80.
                this._50788 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50788,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Label = "Hypotheses",
                    SuperTip = this._50790,
                    ValueBinding = "Hypotheses"
                };
                this._50796 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
                // Entered as a percentage, which matches the tooltip's 5% and 1% examples. It is
                // bound to SignificanceLevel.
                this._50794 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 50794,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage,
                    Label = "Significance level",
                    SuperTip = this._50796,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
                // Holds only the significance field. Its LeftMargin of 120 is the only positive
                // margin in these methods.
                this._50792 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50794,
                },
                    VariableId = 50792,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The first entry, _50772, comes before the hypotheses dropdown and the indented
                // significance layout. This order is the order of Controls.
                this._50770 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                {
                    this._50772,
                    this._50788,
                    this._50792,
                },
                    ValueBinding = "NormalityHypothesisTest",
                    VariableId = 50770,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }
            #endregion
            #region Part79
            /// <summary>
            /// Builds a small separator, the autocorrelation test checkbox, and the lag spin edit
            /// that sets how far autocorrelations and Durbin-Watson statistics are computed.
            /// </summary>
            internal void Part79()
            {
                this._50798 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 50798,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                this._50802 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Test for autocorrelation amongst residuals using the Durbin-Watson hypothesis test." };
                this._50800 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Test autocorrelation",
                    SuperTip = this._50802,
                    ValueBinding = "AutocorrelationHypothesisTest",
                    VariableId = 50800
                };
                this._50808 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Maximum lag to which to compute residual autocorrelations and Durbin-Watson statistics." };
                // Uses a spin edit, unlike the plain numeric edit used for significance. It is
                // bound to Lag with a width of 40.
                this._50806 = new IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition()
                {
                    VariableId = 50806,
                    Label = "Lag",
                    SuperTip = this._50808,
                    Width = 40,
                    ValueBinding = "Lag"
                };
            }
            #endregion
            #region Part80
            /// <summary>
            /// Builds the test selector and the hypotheses dropdown for the autocorrelation test.
            /// Each tooltip is created just before the control that reads it.
            /// </summary>
            internal void Part80()
            {
                // The only dropdown item here without a SuperTip. As the single entry of _50810,
                // it makes Durbin-Watson the one test choice offered.
                this._50812 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Durbin-Watson",
                    _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.TestIds.DurbinWatson
                };
                this._50814 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Hypothesis test." };
                // Items holds just _50812, so this dropdown lists one choice, bound to TestId.
                this._50810 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50810,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                {
                    this._50812,
                },
                    Label = "Test",
                    SuperTip = this._50814,
                    ValueBinding = "TestId"
                };
                this._50818 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
                // Uses the same ItemLabel and ItemSupertip pair as _50788 and also binds to
                // Hypotheses. Its tooltip _50818 is created on the line above.
                this._50816 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50816,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Label = "Hypotheses",
                    SuperTip = this._50818,
                    ValueBinding = "Hypotheses"
                };
            }
            #endregion
        }
        #endregion

        #endregion
    }
}

/*
 * Builds, one slice at a time, a tree of declarative UI definitions for a model-fitting dialog. It
 * finishes the logistic task panels that test the effect of the model and of each term, then
 * starts a proportional hazards form with a model dropdown and checkboxes for descriptives,
 * equation, estimates, covariance and the survival plot. Each Part method assigns builder fields
 * whose Controls or Items arrays refer to fields assigned earlier, so each child is created before
 * the parent that holds it. An array initializer reads each field's value at that moment, so the
 * Part methods must run in ascending order; running one early would leave null entries in a
 * parent's array. Each VariableId repeats the number in its field's name, and ValueBinding gives
 * the name the control's value is bound to.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using Analyses.FitModel.Tasks.Logistic;
    using static Analyses.FitModel.Tasks.ProportionalHazards.FitTask;
    using static ExcelAddin.Addin;
    using Stdlib;
    using IxmeRa.UI.Windows.XML;
    using IxmeRa.UI.Windows.XML.Elements;

    public partial class Initialisation : IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the model-effect panel and starts the term-effect tests; _51178 must
            /// already be assigned when this runs, and the item _51188 built here is used by
            /// Part118.
            /// </summary>
            internal void Part117()
            {
                // Holds _51178 in its own layout with a LeftMargin of 100 instead of the -1 used
                // by the layouts around it.
                this._51176 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51178
                    },
                    VariableId = 51176,
                    LeftMargin = 100,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Groups three controls under the "HypothesisTest" binding; the same string is
                // used again by _51184, _51252 and _51254, so renaming the bound member means
                // changing every occurrence.
                this._51158 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51160,
                        this._51172,
                        this._51176
                    },
                    ValueBinding = "HypothesisTest",
                    VariableId = 51158,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Wraps the hypothesis-test layout in the "Effect of Model" panel, which becomes
                // the fourth entry of the task list built in Part120.
                this._51156 = new CollapsiblePanelDefinition()
                {
                    Caption = "Effect of Model",
                    Controls = new ElementDefinition[]
                    {
                        this._51158
                    },
                    ValueBinding = "ModelEffect",
                    VariableId = 51156,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Supertip for the likelihood ratio choice; its paragraphs are separated by \r\n
                // pairs.
                this._51190 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if adding the term to a model containing all the other terms is significantly better than the model without the term.\r\n\r\nUses the likelihood ratio statistic and computes an asymptotic p-value.\r\n\r\nNOTE: The method has to fit the model with each term excluded and is the computationally intensive for large datasets."
                };
                // Choosing this item selects TermEffectTask.TestIds.LikelihoodRatioChi2 through
                // _enumValue; it becomes the first entry of the Test dropdown in Part118.
                this._51188 = new DropdownDefinition.Item()
                {
                    Label = "Likelihood ratio X²",
                    SuperTip = this._51190,
                    _enumValue = TermEffectTask.TestIds.LikelihoodRatioChi2
                };
            }

            /// <summary>
            /// Builds the Wald item and the term-effect Test dropdown from both items, then the
            /// supertip _51200 that Part119 attaches to the Hypotheses dropdown.
            /// </summary>
            internal void Part118()
            {
                this._51194 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if adding the term to a model containing all the other terms is significantly better than the model without the term.\r\n\r\nUses the Wald test β=0 for all predictors in the term and computes an asymptotic p-value. "
                };
                // Second test choice, mapped to TestIds.WaldChi2; its supertip _51194 is assigned
                // just above, so the reference is set when this item is created.
                this._51192 = new DropdownDefinition.Item()
                {
                    Label = "Wald X²",
                    SuperTip = this._51194,
                    _enumValue = TermEffectTask.TestIds.WaldChi2
                };
                this._51196 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypothesis test to test if the term contributes to the model."
                };
                // The Items order fixes the list, with likelihood ratio first and Wald second, and
                // the chosen value goes to the "TestId" binding.
                this._51186 = new DropdownDefinition()
                {
                    VariableId = 51186,
                    ItemSize = DropdownDefinition.ItemSizes.Tall,
                    Items = new DropdownDefinition.Item[]
                    {
                        this._51188,
                        this._51192
                    },
                    Label = "Test",
                    SuperTip = this._51196,
                    ValueBinding = "TestId"
                };
                // Created here but attached in Part119, which is one reason Part118 must run
                // first.
                this._51200 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
            }

            /// <summary>
            /// Completes the term-effect hypothesis-test group: the hypotheses dropdown, the
            /// significance level entry and the layout _51184 that holds them, which Part120 puts
            /// into the "Effect of Terms" panel.
            /// </summary>
            internal void Part119()
            {
                // Unlike _51186 it lists no Items; it sets ItemLabel and ItemSupertip to the
                // strings "H0H1Symbolic" and "H0H1Statements", and its choice goes to
                // "Hypotheses".
                this._51198 = new DropdownDefinition()
                {
                    VariableId = 51198,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = DropdownDefinition.ItemSizes.Tall,
                    Label = "Hypotheses",
                    SuperTip = this._51200,
                    ValueBinding = "Hypotheses"
                };
                this._51206 = new FormattedStringDefinition()
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };
                // Uses NumberType Probability for the "SignificanceLevel" value, which its
                // supertip describes as optional.
                this._51204 = new EditNumericDefinition()
                {
                    VariableId = 51204,
                    NumberType = EditNumericDefinition.NumberTypes.Probability,
                    Label = "Significance level",
                    SuperTip = this._51206,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
                this._51202 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51204
                    },
                    VariableId = 51202,
                    LeftMargin = 100,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The Controls order gives the group's order: test dropdown, hypotheses dropdown,
                // then the significance layout with margin 100.
                this._51184 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51186,
                        this._51198,
                        this._51202
                    },
                    ValueBinding = "HypothesisTest",
                    VariableId = 51184,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Closes the logistic task list and begins the proportional hazards form with its
            /// Model dropdown.
            /// </summary>
            internal void Part120()
            {
                this._51182 = new CollapsiblePanelDefinition()
                {
                    Caption = "Effect of Terms",
                    Controls = new ElementDefinition[]
                    {
                        this._51184
                    },
                    ValueBinding = "TermEffects",
                    VariableId = 51182,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Collects the five task panels; _50954, _51112 and _51134 must be assigned before
                // this method runs, while _51156 comes from Part117 and _51182 from the statement
                // above.
                this._50952 = new UIDefinition._Tasks()
                {
                    CollapsiblePanels = new CollapsiblePanelDefinition[]
                    {
                        this._50954,
                        this._51112,
                        this._51134,
                        this._51156,
                        this._51182
                    }
                };
                // The only item of the Model dropdown, so that dropdown offers a single choice.
                this._51218 = new DropdownDefinition.Item()
                {
                    Label = "Proportional Hazards",
                    _enumValue = Analyses.FitModel.Tasks.ProportionalHazardsAnalysis.FitTypes.ProportionalHazards
                };
                this._51220 = new FormattedStringDefinition()
                {
                    StringOnly = "Fit function."
                };
                // With one item, this control can only put ProportionalHazards into the "FitType"
                // binding.
                this._51216 = new DropdownDefinition()
                {
                    VariableId = 51216,
                    ItemSize = DropdownDefinition.ItemSizes.Tall,
                    Items = new DropdownDefinition.Item[]
                    {
                        this._51218
                    },
                    Label = "Model",
                    SuperTip = this._51220,
                    ValueBinding = "FitType"
                };
            }

            /// <summary>
            /// Wraps the Model dropdown in a layout, then builds a Small separator and the
            /// univariate descriptives checkbox in a layout of its own.
            /// </summary>
            internal void Part121()
            {
                this._51214 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51216
                    },
                    VariableId = 51214,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Rule is false here, as for every separator in this file except _51278.
                this._51222 = new SeparatorDefinition()
                {
                    VariableId = 51222,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                this._51228 = new FormattedStringDefinition()
                {
                    StringOnly = "Show descriptive statistics for each variable – mean, standard deviation, minimum, median, maximum."
                };
                // Bound to "ShowUnivariateDescriptives"; its supertip _51228 is assigned
                // immediately above.
                this._51226 = new CheckBoxDefinition()
                {
                    VariableId = 51226,
                    Label = "Descriptives for each variable",
                    SuperTip = this._51228,
                    ValueBinding = "ShowUnivariateDescriptives"
                };
                this._51224 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51226
                    },
                    VariableId = 51224,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Builds the model equation checkbox with Small separators around it, and the supertip
            /// _51240 that Part123 attaches to the parameter estimates checkbox.
            /// </summary>
            internal void Part122()
            {
                this._51230 = new SeparatorDefinition()
                {
                    VariableId = 51230,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                this._51234 = new FormattedStringDefinition()
                {
                    StringOnly = "Show the model equation to predict the response given the values of the predictors."
                };
                this._51232 = new CheckBoxDefinition()
                {
                    VariableId = 51232,
                    Label = "Model equation",
                    SuperTip = this._51234,
                    ValueBinding = "ShowModelEquation"
                };
                this._51236 = new SeparatorDefinition()
                {
                    VariableId = 51236,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                // Created here but used in Part123, so Part122 must run before it.
                this._51240 = new FormattedStringDefinition()
                {
                    StringOnly = "Show the parameter estimates."
                };
            }

            /// <summary>
            /// Starts the parameter estimates block: the checkbox, the confidence interval entry in
            /// a layout with margin 140, and a Tiny separator.
            /// </summary>
            internal void Part123()
            {
                this._51238 = new CheckBoxDefinition()
                {
                    VariableId = 51238,
                    Label = "Parameter estimates",
                    SuperTip = this._51240,
                    ValueBinding = "ShowParameterEstimates"
                };
                this._51248 = new FormattedStringDefinition()
                {
                    StringOnly = "Optional. Compute a confidence interval for each parameter."
                };
                // Uses NumberType ConfidenceLevel, unlike the Probability type of the significance
                // level entries; the value goes to "ParameterConfidenceLevel".
                this._51246 = new EditNumericDefinition()
                {
                    VariableId = 51246,
                    NumberType = EditNumericDefinition.NumberTypes.ConfidenceLevel,
                    Label = "Confidence interval",
                    SuperTip = this._51248,
                    Width = 50,
                    ValueBinding = "ParameterConfidenceLevel"
                };
                this._51244 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51246
                    },
                    VariableId = 51244,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The Tiny separators _51250 and _51266 both end up inside _51242 in Part126; the
                // other separators in this file are Small, except the Medium _51278.
                this._51250 = new SeparatorDefinition()
                {
                    VariableId = 51250,
                    Size = SeparatorDefinition.Sizes.Tiny,
                    Rule = false
                };
            }

            /// <summary>
            /// Builds the estimates' hypothesis-test checkbox, hypotheses dropdown and significance
            /// level entry; they repeat the term-effect controls of Part119 but use new fields and
            /// VariableIds.
            /// </summary>
            internal void Part124()
            {
                // Has no supertip, unlike every other checkbox in this file, and shares the
                // "HypothesisTest" binding with layout _51254.
                this._51252 = new CheckBoxDefinition()
                {
                    VariableId = 51252,
                    Label = "Hypothesis test",
                    ValueBinding = "HypothesisTest"
                };
                this._51258 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
                // Uses the same ItemLabel and ItemSupertip strings as _51198 but is a separate
                // instance with its own VariableId, so the two forms do not share a definition
                // object.
                this._51256 = new DropdownDefinition()
                {
                    VariableId = 51256,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = DropdownDefinition.ItemSizes.Tall,
                    Label = "Hypotheses",
                    SuperTip = this._51258,
                    ValueBinding = "Hypotheses"
                };
                this._51264 = new FormattedStringDefinition()
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };
                this._51262 = new EditNumericDefinition()
                {
                    VariableId = 51262,
                    NumberType = EditNumericDefinition.NumberTypes.Probability,
                    Label = "Significance level",
                    SuperTip = this._51264,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
            }

            /// <summary>
            /// Wraps the significance level entry and the hypotheses dropdown in layouts with
            /// margin 140, then builds the expanded estimates checkbox.
            /// </summary>
            internal void Part125()
            {
                // Needs _51262 from Part124, which is why Part124 must run first.
                this._51260 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51262
                    },
                    VariableId = 51260,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Groups the hypotheses dropdown and the significance layout under
                // "HypothesisTest", the same binding string used by checkbox _51252.
                this._51254 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51256,
                        this._51260
                    },
                    ValueBinding = "HypothesisTest",
                    VariableId = 51254,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                this._51266 = new SeparatorDefinition()
                {
                    VariableId = 51266,
                    Size = SeparatorDefinition.Sizes.Tiny,
                    Rule = false
                };
                this._51270 = new FormattedStringDefinition()
                {
                    StringOnly = "Expand the parameter estimates for categorical terms to include all levels."
                };
                // Bound to "ExpandedParameterEstimates"; it becomes the last control of _51242 in
                // Part126.
                this._51268 = new CheckBoxDefinition()
                {
                    VariableId = 51268,
                    Label = "Expanded estimates",
                    SuperTip = this._51270,
                    ValueBinding = "ExpandedParameterEstimates"
                };
            }

            /// <summary>
            /// Puts the parameter estimates sub-options into _51242, then builds the covariance
            /// matrix checkbox and the separators on either side of it.
            /// </summary>
            internal void Part126()
            {
                // Needs all six children from Part123 to Part125, in this order: confidence
                // interval, Tiny separator, test checkbox, test group, Tiny separator, expanded
                // estimates; this layout uses LeftMargin 30 while two of its children use 140.
                this._51242 = new VerticalLayoutDefinition()
                {
                    Controls = new ElementDefinition[]
                    {
                        this._51244,
                        this._51250,
                        this._51252,
                        this._51254,
                        this._51266,
                        this._51268
                    },
                    VariableId = 51242,
                    LeftMargin = 30,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                this._51272 = new SeparatorDefinition()
                {
                    VariableId = 51272,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                this._51276 = new FormattedStringDefinition()
                {
                    StringOnly = "Show a matrix of the variance and covariance of the parameter estimates."
                };
                // Bound to "ShowCovarianceMatrix"; its supertip _51276 is assigned just above.
                this._51274 = new CheckBoxDefinition()
                {
                    VariableId = 51274,
                    Label = "Covariance of estimates matrix",
                    SuperTip = this._51276,
                    ValueBinding = "ShowCovarianceMatrix"
                };
                // Medium in size, and the only separator in this file with Rule set to true.
                this._51278 = new SeparatorDefinition()
                {
                    VariableId = 51278,
                    Size = SeparatorDefinition.Sizes.Medium,
                    Rule = true
                };
            }

            /// <summary>
            /// Starts the survival function plot options: the plot checkbox, its baseline dropdown
            /// item, and the supertip _51294, which is not attached to any control in this method.
            /// </summary>
            internal void Part127()
            {
                this._51284 = new FormattedStringDefinition()
                {
                    StringOnly = "Show the  survival function plot."
                };
                // Bound to "SurvivalFunctionPlot"; its supertip _51284 is assigned just above.
                this._51282 = new CheckBoxDefinition()
                {
                    VariableId = 51282,
                    Label = "Survival function plot",
                    SuperTip = this._51284,
                    ValueBinding = "SurvivalFunctionPlot"
                };
                this._51290 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot the baseline survival function h0(t) is equivalent to the intercept in a standard fit model, where all the parameters β=0."
                };
                // The label "at baseline" maps through _enumValue to
                // SurvivaFunctionPlotTask.Types.Baseline.
                this._51288 = new DropdownDefinition.Item()
                {
                    Label = "at baseline",
                    SuperTip = this._51290,
                    _enumValue = SurvivaFunctionPlotTask.Types.Baseline
                };
                this._51294 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot the reference survival function where parameters X=0 (reference group) for categorical variables and X=mean for continuous variables."
                };
            }
        }
    }
}

/*
 * Builds the declarative definitions for two collapsible panels of the fit model options. The
 * first part finishes the "Fit" panel with the mean-confidence method, the individual prediction
 * band and the predicted-value style; the rest builds the "Effect of Model" panel with leverage
 * plot options and the model hypothesis test. Each PartNN method assigns fields of the shared
 * builder: tooltip strings first, then the dropdown items and controls that point at them, then
 * the layouts and panels that hold those controls in arrays. Object initializers copy each field's
 * value at the moment they run, so a field that is still null is stored as null inside its parent;
 * that is why the methods must run in ascending order, since each of Part36 to Part45 reads fields
 * set by the one before. Each control, layout and panel sets a VariableId equal to the number in
 * its field name, while dropdown items and tooltip strings set none.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region Fit model
        
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the mean-confidence method dropdown in dependency order: tooltips, then the
            /// items that reference them, then the dropdown whose Items array lists those items.
            /// export_50368, the Student's t tooltip, must already be assigned when this runs, or
            /// the first item keeps a null SuperTip.
            /// </summary>
            internal void Part35()
            {
                // _enumValue ties this entry's label to the ConfidenceIntervalMethod member it
                // stands for, here StudentsT.
                export_50366 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Pointwise - Student's t", SuperTip = export_50368,
                        _enumValue = IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.StudentsT
                };
                // Tooltip for the Working-Hotelling entry; it has to exist before the item below
                // reads export_50372.
                export_50372 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Compute a confidence band to have simultaneous confidence over the entire range."
                };
                // Second entry of the method dropdown, mapped to WorkingHotelling; it follows
                // Student's t in the Items array below.
                export_50370 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Simultaneous - Working-Hotelling", SuperTip = export_50372,
                        _enumValue = IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.WorkingHotelling
                };
                // Tooltip for the dropdown as a whole, as opposed to the tooltips of its two
                // entries.
                export_50374 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Method to use to compute the confidence interval for the mean."
                };

                // Offers exactly the two items built above and is linked by the name
                // "MeanComputationMethod"; Part38 places it second in layout export_50352.
                export_50364 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50364,
                        ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large,
                        Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        export_50366, export_50370
                    },
                        Label = "Method", SuperTip = export_50374, ValueBinding = "MeanComputationMethod"
                };
            }
            /// <summary>
            /// Starts the prediction section with a small spacer, the individual prediction band
            /// field, the "None" style entry and the tooltip that Part37 reads for the "Dot" entry.
            /// </summary>
            internal void Part36()
            {
                // Small spacer without a rule; export_50352 places it between the method dropdown
                // and the prediction band field.
                export_50376 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 50376,
                        Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, Rule = false
                };
                export_50380 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot a prediction band for the fit as a band on the scatter plot."
                };
                // Percentage entry linked by "IndividualConfidenceLevel" and 50 wide; it is
                // separate from the "ConfidenceLevel" field of the leverage plot built in Part42.
                export_50378 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 50378,
                        NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage,
                        Label = "Individual prediction band", SuperTip = export_50380, Width = 50,
                        ValueBinding = "IndividualConfidenceLevel"
                };
                // "None" is the only one of the five style entries without a SuperTip.
                export_50384 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "None",
                        _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.PredictionStyles.
                            None
                };
                // Part37 reads this tooltip when it creates the "Dot" entry, so Part36 must run
                // first.
                export_50388 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show the predicted value as a dot."
                };
            }
            /// <summary>
            /// Builds three more PredictionStyles entries, each right after its tooltip, and leaves
            /// the fifth entry and the dropdown itself to Part38.
            /// </summary>
            internal void Part37()
            {
                export_50386 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Dot", SuperTip = export_50388,
                        _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.PredictionStyles.
                            Dot
                };
                // Tooltip for the "Vector" entry below.
                export_50392 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show the predicted value as a dot and vectors represting the confidence/prediction interval."
                };
                export_50390 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Vector", SuperTip = export_50392,
                        _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.PredictionStyles
                             .Vector
                };
                export_50396 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show the predicted value as a drop-line."
                };
                // Fourth style entry, mapped to PredictionStyles.DropLine.
                export_50394 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Drop line", SuperTip = export_50396,
                        _enumValue =
                             IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.PredictionStyles.DropLine
                };
            }
            /// <summary>
            /// Completes the predicted-value dropdown, then the layout export_50352 that gathers
            /// the mean and prediction settings of the scatter plot options.
            /// </summary>
            internal void Part38()
            {
                // The \r\n pairs in the text put blank lines between the description and the NOTE
                // paragraph.
                export_50400 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show the predicted value as a drop line and also at the confidence/prediction interval endpoints.\r\n\r\n\r\n\r\nNOTE: The bands on the plot must match the settings in the prediction task to show drop lines for the confidence/prediction interval."
                };
                // Fifth entry, mapped to DropLineAndConfidenceAndPredictionEndpoints.
                export_50398 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Drop line + High / Low", SuperTip = export_50400,
                        _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.ScatterPlotTask.PredictionStyles.
                            DropLineAndConfidenceAndPredictionEndpoints
                };
                export_50402 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show predicted X and Y values on the plot."
                };

                // Lists the styles in the order None, Dot, Vector, Drop line, Drop line + High /
                // Low, and is linked by "PredictionStyle"; all five item fields are set only if
                // Part36 and Part37 have already run.
                export_50382 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50382,
                        ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large,
                        Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        export_50384, export_50386, export_50390, export_50394, export_50398
                    },
                        Label = "Predicted values", SuperTip = export_50402, ValueBinding = "PredictionStyle"
                };
                // Indented by LeftMargin 190, it holds export_50354 first, which must already be
                // assigned, then the method dropdown, spacer, prediction band field and style
                // dropdown.
                export_50352 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50354, export_50364, export_50376, export_50378, export_50382
                    },
                        VariableId = 50352, LeftMargin = 190, ShowErrorsAfter = false, AnchorToBottom = false
                };
            }
            /// <summary>
            /// Nests the layouts outward, each one containing the one built just before it, until
            /// the "Fit" panel is complete; it then creates the tooltip that Part40 reads for the
            /// leverage plot entry.
            /// </summary>
            internal void Part39()
            {
                // Layout at LeftMargin 60 holding export_50346, export_50348 and the section
                // finished in Part38.
                export_50344 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50346, export_50348, export_50352
                    },
                        VariableId = 50344, LeftMargin = 60, ShowErrorsAfter = false, AnchorToBottom = false
                };
                // Linked by "ScatterPlot", it gathers the scatter plot options and ends with
                // export_50344.
                export_50302 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50304, export_50320, export_50336, export_50340, export_50344
                    },
                        ValueBinding = "ScatterPlot", VariableId = 50302, LeftMargin = 60, ShowErrorsAfter = false,
                        AnchorToBottom = false
                };
                // Unlinked layout with LeftMargin -1, the same margin the two panels and the other
                // linked outer layouts here use.
                export_50292 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50294, export_50298, export_50302
                    },
                        VariableId = 50292, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false
                };
                // "Fit" panel linked by "Fit"; export_50292 is its last control, so the scatter
                // plot options come after export_50154 and export_50290.
                export_50152 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Fit",
                        Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50154, export_50290, export_50292
                    },
                        ValueBinding = "Fit", VariableId = 50152, LeftMargin = -1, ShowErrorsAfter = false,
                        AnchorToBottom = false
                };
                
                // Tooltip for the only leverage plot type entry, which is created at the start of
                // Part40.
                export_50412 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the predicted response against the actual response."
                };
            }
            /// <summary>
            /// Starts the "Effect of Model" panel with the plot-type dropdown and its one entry, a
            /// normal-size spacer, and the tooltip that Part41 reads for the null model checkbox.
            /// </summary>
            internal void Part40()
            {
                // Predicted_Y_Actual_Y is the only LeveragePlotTask.Types member offered here.
                export_50410 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Predicted Y against Actual Y", SuperTip = export_50412,
                        _enumValue =
                             IxmeRa.Analyses.FitModel.Tasks.Linear.ModelEffectTask.LeveragePlotTask.Types.Predicted_Y_Actual_Y
                };
                export_50414 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Type of scatter plot."
                };

                // Linked by "Type"; its Items array has a single entry, so Predicted_Y_Actual_Y is
                // the only value the dropdown offers.
                export_50408 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50408,
                        ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large,
                        Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        export_50410
                    },
                        Label = "Plot", SuperTip = export_50414, ValueBinding = "Type"
                };
                // Normal-size spacer between the plot dropdown and the indented options layout
                // inside export_50406.
                export_50416 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 50416,
                        Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Normal, Rule = false
                };
                // Tooltip for the null model checkbox; its text is the same as export_50412, but
                // it is a separate object.
                export_50422 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the predicted response against the actual response."
                };
            }
            /// <summary>
            /// Builds the two leverage plot checkboxes with a small spacer between them, plus the
            /// tooltip that Part42 reads for the confidence band field.
            /// </summary>
            internal void Part41()
            {
                // Linked by "ShowNullModel"; it comes first in layout export_50418.
                export_50420 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Null model line", SuperTip = export_50422, ValueBinding = "ShowNullModel",
                        VariableId = 50420
                };
                export_50424 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 50424,
                        Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, Rule = false
                };
                export_50428 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the fitted model as a line on the scatter plot."
                };
                // Linked by "ShowModel"; the confidence band layout follows it in export_50418.
                export_50426 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Fitted model line", SuperTip = export_50428, ValueBinding = "ShowModel",
                        VariableId = 50426
                };
                export_50434 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Optional. Plot a confidence band for the fit as a band on the scatter plot."
                };
            }
            /// <summary>
            /// Closes the leverage plot section by building the confidence band field, its indent
            /// layout, the options layout and the "LeveragePlot" layout in that order, then a ruled
            /// separator for the panel.
            /// </summary>
            internal void Part42()
            {
                // Percentage field linked by "ConfidenceLevel".
                export_50432 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 50432,
                        NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage,
                        Label = "Confidence band", SuperTip = export_50434, Width = 50,
                        ValueBinding = "ConfidenceLevel"
                };
                // LeftMargin 150 indents the confidence band field further than the checkboxes in
                // export_50418, which sit at 20.
                export_50430 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50432
                    },
                        VariableId = 50430, LeftMargin = 150, ShowErrorsAfter = false, AnchorToBottom = false
                };
                export_50418 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50420, export_50424, export_50426, export_50430
                    },
                        VariableId = 50418, LeftMargin = 20, ShowErrorsAfter = false, AnchorToBottom = false
                };
                // Linked by "LeveragePlot", it holds the plot dropdown, spacer and indented
                // options in that order.
                export_50406 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50408, export_50416, export_50418
                    },
                        ValueBinding = "LeveragePlot", VariableId = 50406, LeftMargin = -1, ShowErrorsAfter = false,
                        AnchorToBottom = false
                };
                // The only separator here that is Large and has Rule = true; it divides the
                // leverage plot controls from the hypothesis test controls in export_50404.
                export_50436 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 50436,
                        Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large, Rule = true
                };
            }
            /// <summary>
            /// Builds the hypothesis test checkbox, the F entry and the dropdown tooltip that
            /// Part44 reads.
            /// </summary>
            internal void Part43()
            {
                export_50440 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Test if the model fits significantly better than the null model."
                };
                // Linked by "HypothesisTest", the same name that layout export_50442 uses in
                // Part45.
                export_50438 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Hypothesis test", SuperTip = export_50440, ValueBinding = "HypothesisTest",
                        VariableId = 50438
                };
                export_50448 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Test if the fitted model is significantly better than the null model.\r\n\r\nEquivalent to testing if the beta parameters, excluding the constant term, are all equal to 0."
                };
                // ModelEffectTask.TestIds.F, a different enum from the LackOfFitTask.TestIds.F
                // used at the end of Part45.
                export_50446 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "F", SuperTip = export_50448,
                        _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.ModelEffectTask.TestIds.F
                };
                export_50450 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Hypothesis test to test if the model fits significantly better than the null model."
                };
            }
            /// <summary>
            /// Builds the test and hypotheses dropdowns and the significance level field, reading
            /// export_50446 and export_50450 from Part43.
            /// </summary>
            internal void Part44()
            {
                // Linked by "TestId"; F is its only entry.
                export_50444 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50444,
                        ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large,
                        Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        export_50446
                    },
                        Label = "Test", SuperTip = export_50450, ValueBinding = "TestId"
                };
                export_50454 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
                // Sets no Items array; instead ItemLabel and ItemSupertip name "H0H1Symbolic" and
                // "H0H1Statements" for the entries' labels and tooltips, so its entries are not
                // fixed here.
                export_50452 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 50452,
                        ItemLabel = "H0H1Symbolic", ItemSupertip = "H0H1Statements",
                        ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Large,
                        Label = "Hypotheses", SuperTip = export_50454, ValueBinding = "Hypotheses"
                };
                export_50460 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };
                // Uses NumberTypes.Probability rather than Percentage, unlike the two band fields,
                // and is linked by "SignificanceLevel".
                export_50458 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 50458,
                        NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Probability,
                        Label = "Significance level", SuperTip = export_50460, Width = 50,
                        ValueBinding = "SignificanceLevel"
                };
            }
            /// <summary>
            /// Indents the significance field, groups the test controls, assembles the "Effect of
            /// Model" panel and then creates two lack-of-fit test entries.
            /// </summary>
            internal void Part45()
            {
                // LeftMargin 100 indents the significance field beneath the two dropdowns in
                // export_50442.
                export_50456 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50458
                    },
                        VariableId = 50456, LeftMargin = 100, ShowErrorsAfter = false, AnchorToBottom = false
                };
                // Holds the test dropdown, the hypotheses dropdown and the indented significance
                // field, in that order.
                export_50442 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50444, export_50452, export_50456
                    },
                        ValueBinding = "HypothesisTest", VariableId = 50442, LeftMargin = -1, ShowErrorsAfter = false,
                        AnchorToBottom = false
                };
                // Linked by "ModelEffect", its controls run: leverage plot layout, ruled
                // separator, test checkbox, test layout.
                export_50404 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Effect of Model",
                        Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        export_50406, export_50436, export_50438, export_50442
                    },

                        ValueBinding = "ModelEffect", VariableId = 50404, LeftMargin = -1, ShowErrorsAfter = false,
                        AnchorToBottom = false
                };
                // Maps to LackOfFitTask.TestIds.F; neither this entry nor the next gets a SuperTip
                // or is placed in a dropdown within these methods.
                export_50468 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "F",
                        _enumValue = IxmeRa.Analyses.FitModel.Tasks.Linear.LackOfFitTask.TestIds.F
                };
                // Maps to TestIds.ChiSquared; its label uses the superscript-two character.
                export_50470 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "X²",
                        _enumValue =
                             IxmeRa.Analyses.FitModel.Tasks.Linear.LackOfFitTask.TestIds.ChiSquared
                };
            }
        }

        #endregion
    }
    
}

/*
 * Builds, one step after another, the definition tree for two collapsible panels of a measurement
 * system analysis form. It first closes off a "Linearity" panel with a per-level goals grid, then
 * assembles a "Fit Model" panel of dropdowns, numeric inputs and checkboxes. Each PartNN method
 * assigns builder fields whose names match their VariableId, and later steps place earlier fields
 * into Items or Controls arrays. The methods therefore share state through those fields and must
 * run in ascending order. Dropdown items tie each shown choice to a FitTask enum value, and each
 * tooltip is a FormattedStringDefinition built shortly before the item that uses it.
 */
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Analyses.MSA.Tasks.Quantitative;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region XML Resources

        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Array initializers copy whatever the fields hold at this moment, so _90862, _90834,
            /// _90848, _90752, _90800, _90802, _90806 and _90830 have to be assigned before Part85
            /// runs; an unassigned field would put null into the array. The inner order matters for
            /// the same reason: the goals column, then the grid, then the layouts around it, then
            /// the panel. The column rejects negatives and starts as "Goal". The grid forbids
            /// adding or removing single rows but allows clearing all rows, and int.MaxValue leaves
            /// item count and height effectively uncapped.
            /// </summary>
            internal void Part85()
            {
                // Column 3
                _90864 = new GridDefinition.NumericOrPercentGridColumnDefinition
                {
                    VariableId = 90864,
                    Title = "Absolute / Relative",
                    Fixed = false,
                    Required = false,
                    Width = 120,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = false,
                    Value = "Goal",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.Numeric
                };
                // Grid level goals
                _90860 = new GridDefinition
                {
                    ColumnsDefinition = new GridDefinition.GridColumnDefinition[]
                        {
                            _90862, _90864
                        },
                    Height = 0,
                    MaxHeight = int.MaxValue,
                    HeightScale = HeightScale.Character,
                    AllowAdd = false,
                    DeleteRemovesRow = false,
                    AllowRemove = false,
                    AllowRemoveAll = true,
                    MaxItems = int.MaxValue,

                    ValueBinding = "LevelGoals",
                    VariableId = 90860,
                    ShowSelectionWhenFocussedOnly = false,
                    AlwaysSelection = false
                };

                // This layout holds only the grid and has no ValueBinding, so the binding names on
                // this branch read Linearity, Allowable, LevelGoals from the panel down.
                _90858 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90860
                        },
                    VariableId = 90858,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // _90858 is listed last, so the level-goals grid comes after _90834 and _90848
                // inside the container bound to "Allowable".
                _90832 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90834, _90848, _90858
                        },
                    ValueBinding = "Allowable",
                    VariableId = 90832,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // The six controls are listed in display order with the Allowable group last.
                // LeftMargin -1 is set on every outer container in this file, while the option
                // groups under the Fit dropdown use 110 so they line up with each other.
                _90750 = new CollapsiblePanelDefinition
                {
                    Caption = "Linearity",
                    Controls = new ElementDefinition[]
                        {
                            _90752, _90800, _90802, _90806, _90830, _90832 
                        },
                    ValueBinding = "Linearity",
                    VariableId = 90750,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Builds the first two Fit items and their tooltips, plus the tooltip for the third
            /// item; that one is attached in Part87, which only works because the field keeps the
            /// object between the two calls.
            /// </summary>
            internal void Part86()
            {
                // Fit
                _90874 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a linear function."
                };
                // What the "FitType" binding is paired with comes from _enumValue, not from the
                // label: picking "Linear" pairs with FitTask.FitTypes.Linear.
                _90872 = new DropdownDefinition.Item
                {
                    Label = "Linear",
                    SuperTip = _90874,
                    _enumValue = FitTask.FitTypes.Linear
                };
                _90878 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a specific polynomial function."
                };
                // "Polynomial" is the one fit option whose tooltip speaks of a specific polynomial
                // rather than an automatic search; its value is FitTypes.Polynomial.
                _90876 =
                    new DropdownDefinition.Item
                        {
                            Label = "Polynomial",
                            SuperTip = _90878,
                            _enumValue = FitTask.FitTypes.Polynomial
                        };
                // Created here but read by _90880 in Part87; if Part87 ran first, that item would
                // get a null SuperTip.
                _90882 = new FormattedStringDefinition
                {
                    StringOnly = "Automatically fit a polynomial function based on the lack of fit F-test to determine the best fitting function."
                };
            }
            
            /// <summary>
            /// Completes the Fit dropdown; its Items array also reads _90872 and _90876 from
            /// Part86.
            /// </summary>
            internal void Part87()
            {
                // The label-to-value pairing is explicit: "Forward stepwise polynomial (LoF)" maps
                // to FitTypes.LackOfFit, while "Best polynomial" below maps to
                // FitTypes.StepwisePolynomial. Changing a label does not change the value it
                // stands for.
                _90880 =
                    new DropdownDefinition.Item
                        {
                            Label = "Forward stepwise polynomial (LoF)",
                            SuperTip = _90882,
                            _enumValue = FitTask.FitTypes.LackOfFit
                        };
                _90886 = new FormattedStringDefinition
                {
                    StringOnly = "Automatically fit the best 2nd or 3rd order polynomial function based on the statistical significance of the nonlinear parameters."
                };
                // The tooltip limits this choice to 2nd or 3rd order, so the order is decided by
                // the fit rather than typed in.
                _90884 =
                    new DropdownDefinition.Item
                        {
                            Label = "Best polynomial (2nd or 3rd order significant term)",
                            SuperTip = _90886,
                            _enumValue = FitTask.FitTypes.StepwisePolynomial
                        };
                _90888 = new FormattedStringDefinition
                {
                    StringOnly = "Fit function."
                };
                // The four items appear in array order. Unlike the X, Y and Weights dropdowns, no
                // Width is set here.
                _90870 = new DropdownDefinition
                {
                    VariableId = 90870,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new[]
                        {
                            _90872, _90876, _90880, _90884
                        },
                    Label = "Fit",
                    SuperTip = _90888,
                    ValueBinding = "FitType"
                };
            }

            /// <summary>
            /// X-variable choices use VisibleBinding expressions, so which labels show depends on
            /// other bound values rather than on the dropdown itself.
            /// </summary>
            internal void Part88()
            {
                // X variable
                _90896 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a regression using the relative values as the X variable."
                };
                // "Relative value" and "Expected value" share the condition ByValue==Relative and
                // !HasKnownValue, which is exactly the negation of the "Assigned value" condition
                // in Part89. With ByValue=Relative and HasKnownValue=false, these two show and
                // "Assigned value" hides; with HasKnownValue=true, only "Assigned value" shows.
                _90894 =
                    new DropdownDefinition.Item
                        {
                            Label = "Relative value",
                            SuperTip = _90896,
                            VisibleBinding = "ByValue==Relative and !HasKnownValue",
                            _enumValue = FitTask.XDataPoints.Statistic
                        };
                _90900 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a regression using the expected values as the X variable."
                };
                // "Expected value" and "Assigned value" both map to XDataPoints.True. The
                // visibility rules only swap the label, so the stored value is the same whichever
                // label is shown.
                _90898 =
                    new DropdownDefinition.Item
                        {
                            Label = "Expected value",
                            SuperTip = _90900,
                            VisibleBinding = "ByValue==Relative and !HasKnownValue",
                            _enumValue = FitTask.XDataPoints.True
                        };
                // Tooltip for the "Assigned value" item, which is built in Part89 from this field.
                _90904 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a regression using the expected values as the X variable."
                };
            }

            /// <summary>
            /// Finishes the X dropdown with its third item, then starts the Y dropdown's items.
            /// </summary>
            internal void Part89()
            {
                // Shown under the complement of the other two items' condition, so exactly one of
                // the two conditions holds for any values of ByValue and HasKnownValue.
                _90902 =
                    new DropdownDefinition.Item
                        {
                            Label = "Assigned value",
                            SuperTip = _90904,
                            VisibleBinding = "ByValue!=Relative or HasKnownValue",
                            _enumValue = FitTask.XDataPoints.True
                        };
                _90906 = new FormattedStringDefinition
                {
                    StringOnly = "X variable."
                };
                // Binds "XData" from the three items in array order; hidden items stay in the
                // array, with only their visibility changing.
                _90892 = new DropdownDefinition
                {
                    VariableId = 90892,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new[]
                        {
                            _90894, _90898, _90902
                        },
                    Label = "X",
                    SuperTip = _90906,
                    Width = 120,
                    ValueBinding = "XData"
                };
                _90912 = new FormattedStringDefinition
                {
                    StringOnly = "Fit a regression using the individual Y values as the Y variable."
                };
                // "Individual" pairs with YDataPoints.Individual; the Y dropdown has no visibility
                // rules, so both Y items always stay listed.
                _90910 =
                    new DropdownDefinition.Item
                        {
                            Label = "Individual",
                            SuperTip = _90912,
                            _enumValue = FitTask.YDataPoints.Individual
                        };
            }

            /// <summary>
            /// Completes the Y dropdown, whose first item comes from Part89, and places X and Y on
            /// one row.
            /// </summary>
            internal void Part90()
            {
                _90916 = new FormattedStringDefinition
                {
                    StringOnly =
                        "Fit a regression through the mean of the Y values at each level as the Y variable."
                };
                // "Mean" pairs with YDataPoints.Mean; per its tooltip the regression goes through
                // each level's mean instead of every point.
                _90914 =
                    new DropdownDefinition.Item
                        {
                            Label = "Mean",
                            SuperTip = _90916,
                            _enumValue = FitTask.YDataPoints.Mean
                        };
                _90918 = new FormattedStringDefinition
                {
                    StringOnly = "Y variable."
                };
                // Binds "YData" with width 120, the same as the X dropdown beside it.
                _90908 = new DropdownDefinition
                {
                    VariableId = 90908,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new[]
                        {
                            _90910, _90914
                        },
                    Label = "Y",
                    SuperTip = _90918,
                    Width = 120,
                    ValueBinding = "YData"
                };
                // X and Y sit side by side with a 15-unit gap and the 110 left margin of the other
                // Fit option groups. This is the only container in this file with ShowErrorsAfter
                // set to true.
                _90890 = new HorizontalLayoutDefinition
                {
                    VariableId = 90890,
                    Controls = new ElementDefinition[]
                        {
                            _90892, _90908
                        },
                    Gap = 15,
                    LeftMargin = 110,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Builds the first two Weights items and the tooltip for the third, which Part92
            /// attaches.
            /// </summary>
            internal void Part91()
            {
                _90926 = new FormattedStringDefinition
                {
                    StringOnly = "Fit an unweighted regression based on constant SD throughout the measuring interval."
                };
                // "None" maps to Weights.Unweighted, the constant-SD case.
                _90924 =
                    new DropdownDefinition.Item
                        {
                            Label = "None",
                            SuperTip = _90926,
                            _enumValue = FitTask.Weights.Unweighted
                        };
                _90930 = new FormattedStringDefinition
                               {
                                   StringOnly =
                                       "Fit a weighted regression with weight based on the variance at each level."
                               };
                // This choice maps to Weights.Individual: one variance per level.
                _90928 =
                    new DropdownDefinition.Item
                        {
                            Label = "Var(Y@sub@level@/sub@)",
                            SuperTip = _90930,
                            _enumValue = FitTask.Weights.Individual
                        };
                // Read by _90932 in Part92, so this method must run first.
                _90934 = new FormattedStringDefinition
                               {
                                   StringOnly =
                                       "Fit a weighted regression with weight based on the pooled variance over a subinterval of levels."
                               };
            }
            
            /// <summary>
            /// Completes the Weights items and the dropdown itself.
            /// </summary>
            internal void Part92()
            {
                // The pooled choice maps to Weights.VariancePoolOff; the number of subintervals it
                // pools over comes from the "SubIntervals" spin built in Part93, which shares a
                // layout with this dropdown.
                _90932 =
                    new DropdownDefinition.Item
                        {
                            Label = "Var(Y@sub@level pooled@/sub@)",
                            SuperTip = _90934,
                            _enumValue = FitTask.Weights.VariancePoolOff
                        };
                _90938 = new FormattedStringDefinition
                               {
                                   StringOnly =
                                       "Fit a weighted regression with weight based on the variance function at the mean of each level."
                               };
                // The variance-function choice maps to Weights.VarianceFnOff.
                _90936 =
                    new DropdownDefinition.Item
                        {
                            Label = "VarFn(Y@sub@level@/sub@)",
                            SuperTip = _90938,
                            _enumValue = FitTask.Weights.VarianceFnOff
                        };
                _90940 = new FormattedStringDefinition
                {
                    StringOnly = "Weight function."
                };
                // Binds "Weight"; the four items keep the order None, per-level, pooled, variance
                // function.
                _90922 = new DropdownDefinition
                {
                    VariableId = 90922,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new[]
                        {
                            _90924, _90928, _90932, _90936
                        },
                    Label = "Weights",
                    SuperTip = _90940,
                    Width = 120,
                    ValueBinding = "Weight"
                };
            }
            
            /// <summary>
            /// Builds the subinterval spin and groups it with the Weights dropdown, then builds the
            /// Order spin and its tooltip.
            /// </summary>
            internal void Part93()
            {
                _90944 = new FormattedStringDefinition
                {
                    StringOnly = "Number of subintervals to split the levels into for pooling variances."
                };
                // No range is set on this spin here, so whatever limits apply to "SubIntervals"
                // are not defined in this method.
                _90942 = new EditNumericSpinDefinition
                {
                    VariableId = 90942,
                    Label = "Subintervals",
                    SuperTip = _90944,
                    Width = 50,
                    ValueBinding = "SubIntervals"
                };
                // Weights and Subintervals share one layout, so they appear together as one group
                // at margin 110.
                _90920 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90922, _90942
                        },
                    VariableId = 90920,
                    LeftMargin = 110,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _90950 = new FormattedStringDefinition
                {
                    StringOnly = "Polynomial function order."
                };
                // Bound to "Order", the polynomial order per its tooltip; it is placed into its
                // own layout in Part94.
                _90948 = new EditNumericSpinDefinition
                {
                    VariableId = 90948,
                    Label = "Order",
                    SuperTip = _90950,
                    Width = 50,
                    ValueBinding = "Order"
                };
            }

            /// <summary>
            /// Gives Order and "Force through zero" a layout each, and builds the
            /// significance-level tooltip used in Part95.
            /// </summary>
            internal void Part94()
            {
                // Wrapping a single control keeps Order as its own entry in _90868, separate from
                // the Weights group.
                _90946 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90948
                        },
                    VariableId = 90946,
                    LeftMargin = 110,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _90956 = new FormattedStringDefinition
                               {
                                   StringOnly =
                                       "Force the fit through the origin (no intercept term in model)."
                               };
                // Bound to "ForceThroughOrigin"; per its tooltip, ticking it drops the intercept
                // term.
                _90954 = new CheckBoxDefinition
                {
                    Label = "Force through zero",
                    SuperTip = _90956,
                    ValueBinding = "ForceThroughOrigin",
                    VariableId = 90954
                };
                _90952 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90954
                        },
                    VariableId = 90952,
                    LeftMargin = 110,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // One significance level serves both the nonlinear-parameter check and the
                // lack-of-fit F-test, matching the two automatic fit types in Part87.
                _90962 = new FormattedStringDefinition
                               {
                                   StringOnly =
                                       "Maximum probability of rejecting the null hypothesis when in fact it is true. Used for determining if a nonlinear parameter estimate or the lack of fit F-test is statistically significant."
                               };
            }
            
            /// <summary>
            /// Builds the significance input and its layout, a separator, and the first output
            /// checkbox.
            /// </summary>
            internal void Part95()
            {
                // NumberType Probability is the only number type set in this file; the other
                // numeric inputs are spin boxes with none.
                _90960 = new EditNumericDefinition
                {
                    VariableId = 90960,
                    NumberType = EditNumericDefinition.NumberTypes.Probability,
                    Label = "Significance level",
                    SuperTip = _90962,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
                _90958 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90960
                        },
                    VariableId = 90958,
                    LeftMargin = 110,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // A small separator without a rule splits the fit options from the output
                // checkboxes below it.
                _90964 = new SeparatorDefinition
                {
                    VariableId = 90964,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                _90968 = new FormattedStringDefinition
                {
                    StringOnly = "Show the parameter estimates of the fit functions."
                };
                // Bound to "ShowParameterEstimates"; it is listed directly after the separator in
                // _90868.
                _90966 = new CheckBoxDefinition
                {
                    Label = "Fit parameter estimates",
                    SuperTip = _90968,
                    ValueBinding = "ShowParameterEstimates",
                    VariableId = 90966
                };
            }

            /// <summary>
            /// Adds the lack-of-fit checkbox, assembles the Fit Model panel, and builds one further
            /// tooltip.
            /// </summary>
            internal void Part96()
            {
                _90972 = new FormattedStringDefinition
                {
                    StringOnly = "Show the lack of fit hypothesis tests."
                };
                // Bound to "ShowLackOfFitANOVA"; it is the last control in the Fit layout.
                _90970 = new CheckBoxDefinition
                {
                    Label = "Lack of fit ANOVA",
                    SuperTip = _90972,
                    ValueBinding = "ShowLackOfFitANOVA",
                    VariableId = 90970
                };

                // Nine entries in display order, each assigned earlier: _90870 in Part87, _90890
                // in Part90, _90920 in Part93, _90946 and _90952 in Part94, _90958, _90964 and
                // _90966 in Part95, and _90970 just above.
                _90868 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90870, _90890, _90920, _90946, _90952, _90958, _90964, _90966, _90970
                        },
                    VariableId = 90868,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The panel binds "Fit", so the option bindings such as "FitType", "Weight" and
                // "Order" sit under that name through the unbound layout _90868.
                _90866 = new CollapsiblePanelDefinition
                {
                    Caption = "Fit Model",
                    Controls = new ElementDefinition[]
                        {
                            _90868
                        },
                    ValueBinding = "Fit",
                    VariableId = 90866,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // No control in this file uses this blank-sample tooltip; the method only stores
                // it in _90980.
                _90980 = new FormattedStringDefinition
                {
                    StringOnly =
                        "Estimate the highest measurement value that is likely to be observed, with a stated probability Alpha, for a blank sample."
                };
            }
        }

        #endregion
    }
}

/*
 * Builds the element definitions for the logistic fit-estimates area of the fit-model analysis UI,
 * covering the hypothesis test, the scatter-plot options and inverse prediction, by assigning them
 * to numbered fields of the builder. Each PartNN method creates a few elements: first the tooltip
 * strings, then the controls that use them, then layouts whose Controls arrays gather earlier
 * fields into a tree. An object initializer reads a field's current value when it runs, so every
 * field must be assigned before any definition that refers to it. Calling the parts in ascending
 * order from Part99 to Part108 meets every dependency shown here. Controls connect to data through
 * ValueBinding, VisibleBinding and Activate names, and each control's VariableId repeats the
 * number in its field name.
 */
using System;
using IxmeRa.Analyses.FitModel.Tasks.Logistic;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    using UI = IxmeRa.UI;

    public partial class Initialisation : IInitialisation
    {
        #region Private Classes - Nested

        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            #region Methods

            #region Internal

            /// <summary>
            /// Builds the hypothesis-test group: the hypotheses dropdown and a significance-level
            /// box nested one level deeper, both gathered into _51000. _51004 is read here as the
            /// dropdown's SuperTip, so it has to be assigned before this method runs. _51000 is
            /// later placed into _50988 by Part100.
            /// </summary>
            internal void Part99()
            {
                // This dropdown gets no Items here, only ItemLabel and ItemSupertip names, whereas
                // the scatter-plot dropdowns below list fixed items with enum values.
                _51002 = new UI.Windows.XML.Elements.DropdownDefinition
                {
                    VariableId = 51002,

                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Auto,

                    Label = "Hypotheses",
                    SuperTip = _51004,
                    ValueBinding = "Hypotheses"
                };

                // Built before _51008 because the initializer below copies this field into
                // SuperTip at construction. If it were assigned afterwards, _51008 would keep
                // whatever the field held before.
                _51010 = new FormattedStringDefinition
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };

                // Uses the Constrained number type and binds SignificanceLevel. AllowNegative is
                // left unset here, unlike the inverse-prediction box in Part109.
                _51008 = new UI.Windows.XML.Elements.EditNumericDefinition
                {
                    VariableId = 51008,

                    NumberType = UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Constrained,

                    Label = "Significance level",
                    SuperTip = _51010,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };

                // Wraps the single numeric box so it gets its own LeftMargin of 140 inside _51000,
                // which also has LeftMargin 140. The dropdown is not wrapped and sits directly in
                // _51000.
                _51006 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_51008},

                    VariableId = 51006,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Lists the dropdown before the significance-level layout. The container carries
                // the HypothesisTest binding, while its children bind Hypotheses and
                // SignificanceLevel.
                _51000 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_51002, _51006},

                    ValueBinding = "HypothesisTest",
                    VariableId = 51000,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

            }

            /// <summary>
            /// Finishes the estimates block at LeftMargin 30: an extra-large separator and the
            /// expanded-estimates checkbox, then _50988, which collects six children including
            /// _51000 from Part99. _51018 is built last and is used by Part101, not here.
            /// </summary>
            internal void Part100()
            {
                // Rule is false here, while only _51024 and _51098 set it true. Size takes the
                // values None, Small, Medium and ExtraLarge across this file.
                _51012 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 51012,

                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.ExtraLarge,
                    Rule = false
                };

                _51016 = new FormattedStringDefinition
                {
                    StringOnly = "Expand the parameter estimates for categorical terms to include all levels."
                };

                _51014 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Expanded estimates",
                    SuperTip = _51016,
                    ValueBinding = "ExpandedParameterEstimates",
                    VariableId = 51014
                };

                // Of the six children, _50990, _50996 and _50998 must already be assigned when
                // this runs. _51000 comes from Part99, and _51012 and _51014 come from just above.
                // A field that is still unassigned here goes into the array as its default value,
                // and assigning it later does not update the array.
                _50988 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_50990, _50996, _50998, _51000, _51012, _51014},

                    VariableId = 50988,
                    LeftMargin = 30,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                _51018 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 51018,

                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
            }

            /// <summary>
            /// Closes the FitEstimates block by building the covariance checkbox and the outer
            /// _50974 layout. It then starts the plots area with a ruled separator and the
            /// scatter-plot tooltip that Part102 uses.
            /// </summary>
            internal void Part101()
            {
                _51022 = new FormattedStringDefinition
                {
                    StringOnly = "Show a matrix of the variance and covariance of the parameter estimates."
                };

                _51020 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Covariance of estimates matrix",
                    SuperTip = _51022,
                    ValueBinding = "ShowCovarianceMatrix",
                    VariableId = 51020
                };

                // Top of the estimates tree built here. _50988 and _51018 come from Part100, and
                // the other five children must be assigned before this method runs. LeftMargin is
                // -1, as on _51072 and _51102, unlike the positive margins elsewhere.
                _50974 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_50976, _50978, _50982, _50984, _50988, _51018, _51020},

                    ValueBinding = "FitEstimates",
                    VariableId = 50974,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Pairs Size None with Rule true. _51098 is the only other separator in this file
                // with Rule true.
                _51024 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 51024,

                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.None,
                    Rule = true
                };

                // Assigned at the end of Part101 so that Part102 can set it as the SuperTip of
                // _51028.
                _51030 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the relationship between the predictor and response as a scatter plot."
                };
            }

            /// <summary>
            /// Creates the scatter-plot checkboxes, the spacer that opens the scatter options
            /// (placed by Part108), and the lower-triangle tooltip used by the first Form item in
            /// Part103.
            /// </summary>
            internal void Part102()
            {
                _51028 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Scatter plot",
                    SuperTip = _51030,
                    ValueBinding = "ScatterPlot",
                    VariableId = 51028
                };

                _51034 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the pairwise relationship between each predictor, and between each predictor and the response, as a scatter plot matrix."
                };

                _51032 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Scatter plot matrix",
                    SuperTip = _51034,
                    ValueBinding = "ScatterPlot",
                    VariableId = 51032
                };

                _51038 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 51038,

                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };

                _51044 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the lower triangle of the scatter plot matrix."
                };
            }

            /// <summary>
            /// Creates the three Form items in the order LowerTriangular, UpperTriangular, Square.
            /// Each pairs a label and tooltip with a MatrixForms value, and Part104 puts them into
            /// _51040 in that same order.
            /// </summary>
            internal void Part103()
            {
                // Ties this item to MatrixForms.LowerTriangular. Its tooltip _51044 was set at the
                // end of Part102.
                _51042 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Lower triangular",
                    SuperTip = _51044,
                    _enumValue = FitTask.ScatterPlotTask.MatrixForms.LowerTriangular
                };

                _51048 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the upper triangle of the scatter plot matrix."
                };

                _51046 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Upper triangular",
                    SuperTip = _51048,
                    _enumValue = FitTask.ScatterPlotTask.MatrixForms.UpperTriangular
                };

                _51052 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the full scatter plot matrix."
                };

                _51050 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Square",
                    SuperTip = _51052,
                    _enumValue = FitTask.ScatterPlotTask.MatrixForms.Square
                };
            }

            /// <summary>
            /// Assembles the Form dropdown from the Part103 items, then begins the Type dropdown
            /// with its Normal item and the tooltip for the Scaled item built in Part105.
            /// </summary>
            internal void Part104()
            {
                _51054 = new FormattedStringDefinition
                {
                    StringOnly = "Format of the scatter plot matrix."
                };

                // The Items array order fixes the listing: Lower triangular, Upper triangular,
                // Square. None of these items sets a VisibleBinding, unlike two of the Type items.
                _51040 = new UI.Windows.XML.Elements.DropdownDefinition
                {
                    VariableId = 51040,

                    ItemSize = UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Auto,
                    Items = new[] {_51042, _51046, _51050},

                    Label = "Form",
                    SuperTip = _51054,
                    ValueBinding = "MatrixForm"
                };

                _51060 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the response against the predictor variable on their original scale."
                };

                // The Normal item has no VisibleBinding, so unlike the Scaled and Transformed
                // items it is not tied to a visibility value.
                _51058 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "X against Y",
                    SuperTip = _51060,
                    _enumValue = FitTask.ScatterPlotTask.Types.Normal
                };

                _51064 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the response against the predictor variable using a log axis scale."
                };
            }

            /// <summary>
            /// Finishes the Type dropdown. The Scaled and Transformed items each carry a
            /// VisibleBinding, and _51056 lists Normal, Scaled and Transformed in that order.
            /// </summary>
            internal void Part105()
            {
                // Whether this item is shown is tied to the bound value IsSimpleFitScaledXY,
                // separately from the Transformed item's IsSimpleFitTransformedXY.
                _51062 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Scaled - X against Y",
                    SuperTip = _51064,
                    VisibleBinding = "IsSimpleFitScaledXY",
                    _enumValue = FitTask.ScatterPlotTask.Types.Scaled
                };

                _51068 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the response against the predictor variable on their transformed scale."
                };

                _51066 = new UI.Windows.XML.Elements.DropdownDefinition.Item
                {
                    Label = "Transformed - X against Y",
                    SuperTip = _51068,
                    VisibleBinding = "IsSimpleFitTransformedXY",
                    _enumValue = FitTask.ScatterPlotTask.Types.Transformed
                };

                _51070 = new FormattedStringDefinition
                {
                    StringOnly = "Type of scatter plot."
                };

                // Binds Type, while the Form dropdown binds MatrixForm. Part108 places both into
                // _51036, whose own binding is ScatterPlot.
                _51056 = new UI.Windows.XML.Elements.DropdownDefinition
                {
                    VariableId = 51056,

                    ItemSize = UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Auto,
                    Items = new[] {_51058, _51062, _51066},

                    Label = "Plot",
                    SuperTip = _51070,
                    ValueBinding = "Type"
                };
            }

            /// <summary>
            /// Builds the Points row: two checkboxes side by side in a horizontal layout labelled
            /// Points.
            /// </summary>
            internal void Part106()
            {
                _51076 = new FormattedStringDefinition
                {
                    StringOnly = "Show the individual data points on the scatter plot."
                };

                _51074 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Individual",
                    SuperTip = _51076,
                    ValueBinding = "ShowIndividualPoints",
                    VariableId = 51074
                };

                _51080 = new FormattedStringDefinition
                {
                    StringOnly = "Show the aggregated data points on the scatter plot."
                };

                _51078 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Aggregate",
                    SuperTip = _51080,
                    ValueBinding = "ShowAggregatePoints",
                    VariableId = 51078
                };

                // Horizontal with ShowErrorsAfter true, as is _51104, while every vertical layout
                // in this file sets it false. LeftMargin is -1, as on _50974.
                _51072 = new UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 51072,
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_51074, _51078},

                    Label = "Points",
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
            }

            /// <summary>
            /// Creates the marker and label options plus a small spacer. Part108 places all three
            /// into _51036, between the Points row and the fit-line group.
            /// </summary>
            internal void Part107()
            {
                _51084 = new FormattedStringDefinition
                {
                    StringOnly = "Set the color / symbol of data point markers on the scatter plot."
                };

                _51082 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Vary marker color / symbol",
                    SuperTip = _51084,
                    ValueBinding = "ShowStyleBy",
                    VariableId = 51082
                };

                _51088 = new FormattedStringDefinition
                {
                    StringOnly = "Label the points on the scatter plot using the case label, if set, otherwise the observed value."
                };

                _51086 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Label points",
                    SuperTip = _51088,
                    ValueBinding = "LabelObservations",
                    VariableId = 51086
                };

                _51090 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 51090,

                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
            }

            /// <summary>
            /// Wraps the fit-line checkbox at LeftMargin 60 and assembles the whole scatter-plot
            /// group _51036 from fields filled by Part102 and Part104 through Part107, so those
            /// must have run first. It also makes a ruled medium separator.
            /// </summary>
            internal void Part108()
            {
                _51096 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the fit as a line on the scatter plot."
                };

                _51094 = new UI.Windows.XML.Elements.CheckBoxDefinition
                {
                    Label = "Fit line",
                    SuperTip = _51096,
                    ValueBinding = "ShowFit",
                    VariableId = 51094
                };

                // Holds only _51094 and uses LeftMargin 60, the same value as its parent _51036.
                _51092 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    VariableId = 51092,
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_51094},

                    LeftMargin = 60,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Eight children in order: spacer _51038 (Part102), Form _51040 (Part104), Type
                // _51056 (Part105), Points _51072 (Part106), the style, label and spacer elements
                // (Part107), then the fit-line layout above. Each field's value is copied in at
                // this moment, so later reassigning any of those fields would not reach this
                // array.
                _51036 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_51038, _51040, _51056, _51072, _51082, _51086, _51090, _51092},

                    ValueBinding = "ScatterPlot",
                    VariableId = 51036,
                    LeftMargin = 60,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                _51098 = new UI.Windows.XML.Elements.SeparatorDefinition
                {
                    VariableId = 51098,

                    Size = UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium,
                    Rule = true
                };

            }

            /// <summary>
            /// Builds the inverse-prediction row without reading fields from other parts: a numeric
            /// box and a More... button side by side, wrapped in a layout bound to
            /// InversePrediction.
            /// </summary>
            internal void Part109()
            {
                _51108 = new FormattedStringDefinition
                {
                    StringOnly = "Predict the X value for a given probability."
                };

                // Uses the Practical number type with AllowNegative false, which the
                // significance-level box does not set. It binds InversePredictionValue.
                _51106 = new UI.Windows.XML.Elements.EditNumericDefinition
                {
                    VariableId = 51106,

                    NumberType = UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Practical,
                    AllowNegative = false,

                    Label = "Predict X given Probability",
                    SuperTip = _51108,
                    Width = 50,
                    ValueBinding = "InversePredictionValue"
                };

                // Activate names InversePrediction, the same name the enclosing _51102 uses as its
                // ValueBinding.
                _51110 = new UI.Windows.XML.Elements.ButtonDefinition
                {
                    VariableId = 51110,

                    Activate = "InversePrediction",
                    Label = "More..."
                };

                // Its LeftMargin of 140 matches the hypothesis-test layouts, while its parent
                // _51102 uses -1.
                _51104 = new UI.Windows.XML.Elements.HorizontalLayoutDefinition
                {
                    VariableId = 51104,
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_51106, _51110},

                    LeftMargin = 140,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                // Outer wrapper with the InversePrediction binding and a single child, _51104.
                _51102 = new UI.Windows.XML.Elements.VerticalLayoutDefinition
                {
                    Controls = new UI.Windows.XML.Elements.ElementDefinition[] {_51104},

                    ValueBinding = "InversePrediction",
                    VariableId = 51102,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
            }

            #endregion

            #endregion
        }

        #endregion
    }
}

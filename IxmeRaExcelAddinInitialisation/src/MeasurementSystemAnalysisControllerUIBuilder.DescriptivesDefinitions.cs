/*
 * Builds a tree of UI element definitions and stores each node in a field of the builder: the
 * outlier-test options of a descriptives panel, then the controls of a precision section. Each
 * Part method first creates leaf definitions (tooltip strings, dropdown items, numeric inputs,
 * checkboxes) and then containers whose Controls or Items arrays read those fields. Several
 * containers read fields filled by an earlier Part. For example, Part23 reads _90212 from Part21
 * and _90232 from Part22, so the methods must run in ascending order. Controls link to analysis
 * options through ValueBinding property names, and dropdown items carry enum values from the
 * analysis task types.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.ExcelAddin;
    using IxmeRa.Analyses;
    using IxmeRa.Analyses.MSA.Tasks.Quantitative;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows.XML.Elements;

    public partial class Initialisation : global::IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {

            /// <summary>
            /// Part21 finishes the granularity dropdown for the outlier test. A tooltip string is
            /// always assigned before the item or control that points at it, because an object
            /// initializer reads the field when it runs; reversing the two would leave SuperTip
            /// holding the field's earlier value. _90234 is created here but is only used by the
            /// hypotheses dropdown in Part22.
            /// </summary>
            internal void Part21()
            {
                _90228 = new FormattedStringDefinition()
                {
                    StringOnly = "Apply to each combination of level and Factor C nested within Factor B, within A."
                };

                // This item carries a VisibleBinding expression on ModelType that names Y3Factors,
                // which ties its visibility to that model type; LvlCFBwA is the Combinations value
                // it stands for.
                _90226 = new DropdownDefinition.Item()
                {
                    Label = "Level, Factor C within B, A",
                    SuperTip = _90228,
                    VisibleBinding = "ModelType==Y3Factors",

                    _enumValue = DescriptivesTask.OutliersTask.Combinations.LvlCFBwA,
                };

                _90230 = new FormattedStringDefinition()
                {
                    StringOnly = "Observations to apply outlier test."
                };

                // The Items array copies the four item fields as they stand at this moment, so
                // _90214, _90218 and _90222 must already hold their items; assigning them later
                // would not change this dropdown. VariableId repeats the field's number, as it
                // does for every definition with a VariableId in these methods.
                _90212 = new DropdownDefinition()
                {

                    VariableId = 90212,
                    ItemSize = DropdownDefinition.ItemSizes.Automatic,
                    Items = new DropdownDefinition.Item[]
                        {
                            _90214,
                            _90218,
                            _90222,
                            _90226,
                        },
                    Label = "Granularity",
                    SuperTip = _90230,
                    ValueBinding = "Combination",
                };

                _90234 = new FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
            }

            /// <summary>
            /// Part22 adds the hypotheses dropdown and the two numeric inputs of the outlier test.
            /// It depends on Part21 having set _90234 for the dropdown's tooltip.
            /// </summary>
            internal void Part22()
            {
                // No Items array is given here. Instead, ItemLabel and ItemSupertip hold the
                // strings "H0H1Symbolic" and "H0H1Statements", unlike _90212, whose items are
                // listed one by one.
                _90232 = new DropdownDefinition()
                {

                    VariableId = 90232,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = DropdownDefinition.ItemSizes.Automatic,
                    Label = "Hypotheses",
                    SuperTip = _90234,
                    ValueBinding = "Hypotheses",
                };

                _90238 = new FormattedStringDefinition()
                {
                    StringOnly = "Maximum number of observations to test as outliers (k=1 is Grubb's ESD test for a single outlier).\\nIf unspecified the |modified-Z| > 3.5 rule is used to identify the suspected maximum number of outliers to test."
                };

                // The count is typed as an unsigned integer and bound to NumberOfOutliersToDetect;
                // the tooltip ties k=1 to the single-outlier test and an empty entry to the
                // modified-Z rule.
                _90236 = new EditNumericDefinition()
                {

                    VariableId = 90236,
                    NumberType = EditNumericDefinition.NumberTypes.UnsignedInteger,
                    Label = "Suspected outliers",
                    SuperTip = _90238,
                    Width = 50,
                    ValueBinding = "NumberOfOutliersToDetect",
                };

                _90242 = new FormattedStringDefinition()
                {
                    StringOnly = "Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant."
                };

                // Significance level uses the Percent number type, while the confidence input
                // built in Part26 uses Real, so the two inputs are set up with different number
                // types.
                _90240 = new EditNumericDefinition()
                {

                    VariableId = 90240,
                    NumberType = EditNumericDefinition.NumberTypes.Percent,
                    Label = "Significance level",
                    SuperTip = _90242,
                    Width = 50,
                    ValueBinding = "SignificanceLevel",
                };
            }

            /// <summary>
            /// Part23 closes the descriptives tree from the inside out: the exclude checkbox, then
            /// the outlier group, then its wrapper, then the panel body. Each container must come
            /// after its children, since its Controls array takes their current field values.
            /// Part21 and Part22 must have run first.
            /// </summary>
            internal void Part23()
            {
                _90246 = new FormattedStringDefinition()
                {
                    StringOnly = "Exclude identified outliers for any further analysis."
                };

                _90244 = new CheckBoxDefinition()
                {
                    Label = "Exclude identified outliers",
                    SuperTip = _90246,
                    ValueBinding = "ExcludeOutliers",

                    VariableId = 90244,
                };

                // Stacks the five outlier controls in the listed order and binds the whole group
                // to IdentifyOutliers, with a left margin of 110.
                _90210 = new VerticalLayoutDefinition()
                {

                    Controls = new ElementDefinition[]
                        {
                            _90212,
                            _90232,
                            _90236,
                            _90240,
                            _90244,
                        },
                    ValueBinding = "IdentifyOutliers",

                    VariableId = 90210,
                    LeftMargin = 110,
                    AnchorToBottom = false,
                    ShowErrorsAfter = false,
                };

                // Pairs _90206 with the outlier group just built, so _90210 has to be assigned
                // before this line.
                _90204 = new VerticalLayoutDefinition()
                {

                    Controls = new ElementDefinition[]
                        {
                            _90206,
                            _90210,
                        },

                    VariableId = 90204,
                    LeftMargin = -1,
                    AnchorToBottom = false,
                    ShowErrorsAfter = false,
                };

                // Body of the descriptives panel, with seven child sections in the listed order;
                // the last one is _90204 from the step above.
                _90096 = new VerticalLayoutDefinition()
                {

                    Controls = new ElementDefinition[]
                        {
                            _90098,
                            _90102,
                            _90116,
                            _90118,
                            _90150,
                            _90154,
                            _90204,
                        },

                    VariableId = 90096,
                    LeftMargin = -1,
                    AnchorToBottom = false,
                    ShowErrorsAfter = false,
                };
            }

            /// <summary>
            /// Part24 wraps the descriptives body in a collapsible panel captioned Descriptives. It
            /// then starts the precision estimator list with its Variance and SD items; the third
            /// item and the dropdown itself follow in Part25.
            /// </summary>
            internal void Part24()
            {
                // The panel can only be built after Part23 has set _90096, which is its one child;
                // the panel itself binds to Descriptives.
                _90094 = new CollapsiblePanelDefinition()
                {
                    Caption = "Descriptives",

                    Controls = new ElementDefinition[]
                        {
                            _90096,
                        },
                    ValueBinding = "Descriptives",

                    VariableId = 90094,
                    LeftMargin = -1,
                    AnchorToBottom = false,
                    ShowErrorsAfter = false,
                };

                _90258 = new FormattedStringDefinition()
                {
                    StringOnly = "Variance."
                };

                // _enumValue ties this item to PrecisionTask.Estimators.Variance, the enum used by
                // the items of the Estimator dropdown _90254.
                _90256 = new DropdownDefinition.Item()
                {
                    Label = "Variance",
                    SuperTip = _90258,

                    _enumValue = PrecisionTask.Estimators.Variance,
                };

                _90262 = new FormattedStringDefinition()
                {
                    StringOnly = "Standard deviation."
                };

                _90260 = new DropdownDefinition.Item()
                {
                    Label = "SD",
                    SuperTip = _90262,

                    _enumValue = PrecisionTask.Estimators.StandardDeviation,
                };
            }

            /// <summary>
            /// Part25 adds the CV% item and then the estimator dropdown, which lists Variance, SD
            /// and CV% in that order. It ends with a full-size separator.
            /// </summary>
            internal void Part25()
            {
                _90266 = new FormattedStringDefinition()
                {
                    StringOnly = "Coefficient of variation, also known as the relative standard deviation (RSD)."
                };

                _90264 = new DropdownDefinition.Item()
                {
                    Label = "CV%",
                    SuperTip = _90266,

                    _enumValue = PrecisionTask.Estimators.CoefficientOfVariation,
                };

                _90268 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimator of the precision."
                };

                // _90256 and _90260 come from Part24, so Part24 must run before this method, or
                // the dropdown would take those fields' earlier values.
                _90254 = new DropdownDefinition()
                {

                    VariableId = 90254,
                    ItemSize = DropdownDefinition.ItemSizes.Automatic,
                    Items = new DropdownDefinition.Item[]
                        {
                            _90256,
                            _90260,
                            _90264,
                        },
                    Label = "Estimator",
                    SuperTip = _90268,
                    ValueBinding = "Estimator",
                };

                // Differs from the separator built in Part30 only in Size: Full here, Dotted
                // there; both set Rule to false.
                _90270 = new SeparatorDefinition()
                {

                    VariableId = 90270,
                    Size = SeparatorDefinition.Sizes.Full,
                    Rule = false,
                };
            }

            /// <summary>
            /// Part26 builds the confidence interval row, which places a numeric level and a bounds
            /// dropdown side by side.
            /// </summary>
            internal void Part26()
            {
                _90276 = new FormattedStringDefinition()
                {
                    StringOnly = "Optional. Compute a confidence interval for the parameter."
                };

                // ConfidenceLevel is entered as a Real number rather than as Percent, unlike the
                // significance level in Part22.
                _90274 = new EditNumericDefinition()
                {

                    VariableId = 90274,
                    NumberType = EditNumericDefinition.NumberTypes.Real,
                    Label = "Confidence interval",
                    SuperTip = _90276,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel",
                };

                _90280 = new FormattedStringDefinition()
                {
                    StringOnly = "Confidence bounds to compute."
                };

                // Like the hypotheses dropdown in Part22, this one sets ItemLabel, here
                // "Symbolic", instead of listing Items; it also has no Label of its own.
                _90278 = new DropdownDefinition()
                {

                    VariableId = 90278,
                    ItemLabel = "Symbolic",
                    ItemSize = DropdownDefinition.ItemSizes.Automatic,
                    SuperTip = _90280,
                    ValueBinding = "ConfidenceBounds",
                };

                // Places the two inputs side by side with a Gap of 2 and a LeftMargin of 120, the
                // same margin as _90282 and _90332. ShowErrorsAfter is true on both horizontal
                // layouts here, while every vertical layout and the collapsible panel set it to
                // false.
                _90272 = new HorizontalLayoutDefinition()
                {

                    VariableId = 90272,

                    Controls = new ElementDefinition[]
                        {
                            _90274,
                            _90278,
                        },
                    Gap = 2,
                    LeftMargin = 120,
                    AnchorToBottom = false,
                    ShowErrorsAfter = true,
                };
            }

            /// <summary>
            /// Part27 creates the familywise checkbox and the only item of the first method
            /// dropdown. The dropdown's tooltip _90296 is built here but used in Part28.
            /// </summary>
            internal void Part27()
            {
                _90286 = new FormattedStringDefinition()
                {
                    StringOnly = "Adjust the confidence level to achieve the desired familywise confidence level across all intervals."
                };

                // The checkbox labelled Familywise coverage is bound to BonferroniCorrection; its
                // tooltip describes it as adjusting the confidence level across all intervals.
                _90284 = new CheckBoxDefinition()
                {
                    Label = "Familywise coverage",
                    SuperTip = _90286,
                    ValueBinding = "BonferroniCorrection",

                    VariableId = 90284,
                };

                _90294 = new FormattedStringDefinition()
                {
                    StringOnly = "Exact chi-squared based interval estimator."
                };

                // This item uses ComputationMethodsE, a different enum from the ComputationMethods
                // used by the items in Part28 and Part29.
                _90292 = new DropdownDefinition.Item()
                {
                    Label = "Exact",
                    SuperTip = _90294,

                    _enumValue = PrecisionTask.ParameterEstimateTask.ComputationMethodsE.Exact,
                };

                _90296 = new FormattedStringDefinition()
                {
                    StringOnly = "Interval estimator."
                };
            }

            /// <summary>
            /// Part28 builds the first method dropdown and its wrapper, then starts the second
            /// method list with the Exact / Satterthwaite item.
            /// </summary>
            internal void Part28()
            {
                // Holds the single Exact item, bound to ComputationMethodE; this list offers no
                // other entry.
                _90290 = new DropdownDefinition()
                {

                    VariableId = 90290,
                    ItemSize = DropdownDefinition.ItemSizes.Automatic,
                    Items = new DropdownDefinition.Item[]
                        {
                            _90292,
                        },
                    Label = "Method",
                    SuperTip = _90296,
                    ValueBinding = "ComputationMethodE",
                };

                // Wraps the one dropdown in its own vertical layout, so it sits as a separate
                // child of _90282, beside the layout for the second method dropdown.
                _90288 = new VerticalLayoutDefinition()
                {

                    Controls = new ElementDefinition[]
                        {
                            _90290,
                        },

                    VariableId = 90288,
                    LeftMargin = -1,
                    AnchorToBottom = false,
                    ShowErrorsAfter = false,
                };

                _90304 = new FormattedStringDefinition()
                {
                    StringOnly = "Exact chi-squared based interval estimator where applicable, Satterthwaite approximate interval estimator in all other cases.\r\n\r\nNote: The Satterthwaite interval can be very liberal with intervals much wider than the nominal coverage level."
                };

                // ComputationMethods.Default is the choice labelled Exact / Satterthwaite; its
                // tooltip is the _90304 string just built.
                _90302 = new DropdownDefinition.Item()
                {
                    Label = "Exact / Satterthwaite",
                    SuperTip = _90304,

                    _enumValue = PrecisionTask.ParameterEstimateTask.ComputationMethods.Default,
                };

                _90308 = new FormattedStringDefinition()
                {
                    StringOnly = "Exact chi-squared based interval estimator where applicable, modified least squares (MLS) approximate interval estimator in all other cases.\r\n\r\nNote: The MLS intervals are usually shorter than the Satterthwaite intervals and much closer to the nominal coverage level."
                };
            }

            /// <summary>
            /// Part29 completes the second method dropdown. It then assembles the interval options
            /// group from the checkbox and both method layouts.
            /// </summary>
            internal void Part29()
            {
                // The label and the enum member name differ here: the Exact / MLS choice maps to
                // ComputationMethods.Jp.
                _90306 = new DropdownDefinition.Item()
                {
                    Label = "Exact / MLS",
                    SuperTip = _90308,

                    _enumValue = PrecisionTask.ParameterEstimateTask.ComputationMethods.Jp,
                };

                _90310 = new FormattedStringDefinition()
                {
                    StringOnly = "Interval estimator."
                };

                // Both method dropdowns are labelled "Method" but bind different properties,
                // ComputationMethodE and ComputationMethod, each with its own enum type.
                _90300 = new DropdownDefinition()
                {

                    VariableId = 90300,
                    ItemSize = DropdownDefinition.ItemSizes.Automatic,
                    Items = new DropdownDefinition.Item[]
                        {
                            _90302,
                            _90306,
                        },
                    Label = "Method",
                    SuperTip = _90310,
                    ValueBinding = "ComputationMethod",
                };

                _90298 = new VerticalLayoutDefinition()
                {

                    Controls = new ElementDefinition[]
                        {
                            _90300,
                        },

                    VariableId = 90298,
                    LeftMargin = -1,
                    AnchorToBottom = false,
                    ShowErrorsAfter = false,
                };

                // Reads _90284 and _90288, assigned in Part27 and Part28, and _90298 from the step
                // above. It stacks them as checkbox, single-item method dropdown, then Exact /
                // Satterthwaite-or-MLS dropdown, with a LeftMargin of 120.
                _90282 = new VerticalLayoutDefinition()
                {

                    Controls = new ElementDefinition[]
                        {
                            _90284,
                            _90288,
                            _90298,
                        },

                    VariableId = 90282,
                    LeftMargin = 120,
                    AnchorToBottom = false,
                    ShowErrorsAfter = false,
                };
            }

            /// <summary>
            /// Part30 adds a dotted separator and the first two terminology items used to name
            /// variance components.
            /// </summary>
            internal void Part30()
            {
                _90314 = new SeparatorDefinition()
                {

                    VariableId = 90314,
                    Size = SeparatorDefinition.Sizes.Dotted,
                    Rule = false,
                };

                _90320 = new FormattedStringDefinition()
                {
                    StringOnly = "Label the variance components using generic terms."
                };

                // Each terminology item pairs a naming scheme with a PrecisionTask.Terminologies
                // value: "Total / Within" maps to Variance, and "Reproducibility / Repeatability"
                // maps to Standard.
                _90318 = new DropdownDefinition.Item()
                {
                    Label = "Total / Within",
                    SuperTip = _90320,

                    _enumValue = PrecisionTask.Terminologies.Variance,
                };

                _90324 = new FormattedStringDefinition()
                {
                    StringOnly = "Label the variance components reproducibility and repeatability."
                };

                _90322 = new DropdownDefinition.Item()
                {
                    Label = "Reproducibility / Repeatability",
                    SuperTip = _90324,

                    _enumValue = PrecisionTask.Terminologies.Standard,
                };
            }

            /// <summary>
            /// Part31 adds the within-laboratory item and the Conditions dropdown, which needs
            /// _90318 and _90322 from Part30. It also builds the tooltip that the Abbreviated
            /// checkbox in Part32 uses.
            /// </summary>
            internal void Part31()
            {
                _90328 = new FormattedStringDefinition()
                {
                    StringOnly = "Label the variance components within-laboratory and repeatability."
                };

                // "Laboratory / Repeatability" maps to Terminologies.Withinlaboratory, completing
                // the third naming scheme.
                _90326 = new DropdownDefinition.Item()
                {
                    Label = "Laboratory / Repeatability",
                    SuperTip = _90328,

                    _enumValue = PrecisionTask.Terminologies.Withinlaboratory,
                };

                _90330 = new FormattedStringDefinition()
                {
                    StringOnly = "Conditions under which measurements were made."
                };

                // Lists the three naming schemes in the order generic, reproducibility,
                // within-laboratory, and binds the choice to Terminology.
                _90316 = new DropdownDefinition()
                {

                    VariableId = 90316,
                    ItemSize = DropdownDefinition.ItemSizes.Automatic,
                    Items = new DropdownDefinition.Item[]
                        {
                            _90318,
                            _90322,
                            _90326,
                        },
                    Label = "Conditions",
                    SuperTip = _90330,
                    ValueBinding = "Terminology",
                };

                _90336 = new FormattedStringDefinition()
                {
                    StringOnly = "Show variance components for the main conditions of measurement."
                };
            }

            /// <summary>
            /// Part32 builds the Abbreviated and Detailed checkboxes, places them on a Components
            /// row, and ends with a full separator.
            /// </summary>
            internal void Part32()
            {
                // Abbreviated and Detailed are two checkboxes bound to two separate booleans,
                // ShowAbbreviatedComponents and ShowDetailedComponents, rather than one dropdown
                // value.
                _90334 = new CheckBoxDefinition()
                {
                    Label = "Abbreviated",
                    SuperTip = _90336,
                    ValueBinding = "ShowAbbreviatedComponents",

                    VariableId = 90334,
                };

                _90340 = new FormattedStringDefinition()
                {
                    StringOnly = "Show all the variance components and in-depth breakdown."
                };

                _90338 = new CheckBoxDefinition()
                {
                    Label = "Detailed",
                    SuperTip = _90340,
                    ValueBinding = "ShowDetailedComponents",

                    VariableId = 90338,
                };

                // A Gap of 10, wider than the 2 used in the confidence row, separates the
                // checkboxes. Unlike that row, this one carries its own Label, Components.
                _90332 = new HorizontalLayoutDefinition()
                {

                    VariableId = 90332,

                    Controls = new ElementDefinition[]
                        {
                            _90334,
                            _90338,
                        },
                    Label = "Components",
                    Gap = 10,
                    LeftMargin = 120,
                    AnchorToBottom = false,
                    ShowErrorsAfter = true,
                };

                // Same Full size and Rule set to false as _90270 in Part25.
                _90342 = new SeparatorDefinition()
                {

                    VariableId = 90342,
                    Size = SeparatorDefinition.Sizes.Full,
                    Rule = false,
                };
            }
        }

    }
}

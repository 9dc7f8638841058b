/*
 * Builds the declarative definitions for a dialog that sets up a measurement system analysis: a
 * button row, dropdowns for the response and nested random factors, a fixed "By" factor, and
 * choices for how its levels are interpreted. Each PartN method assigns fields of the builder, and
 * later parts put earlier fields into Controls or ColumnsDefinition arrays. The parts must
 * therefore run in numeric order. An array built from a field that has not been assigned yet
 * captures null, because C# stores the field's current value when the array is created. Tooltip
 * strings are created before the control that uses them, sometimes one part earlier, as with
 * _90018 and _90040.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;
using System;
using ButtonDefinition = IxmeRa.UI.Windows.XML.Elements.ButtonDefinition;
using CheckBoxDefinition = IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Creates the top button row and the "Y" dropdown, then prepares the Factor A tooltip
            /// that Part1 uses.
            /// </summary>
            internal void Part0()
            {
                // The button must exist before the layout below, because the layout's Controls
                // array stores the value _90008 holds at that moment.
                _90008 = new ButtonDefinition
                {
                    VariableId = 90008
                };

                // The layout wraps a single control and binds to no value.
                _90006 = new HorizontalLayoutDefinition
                {
                    VariableId = 90006,
                    Controls = new ElementDefinition[]
                        {
                         _90008
                    },
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                // This is the tooltip text for the "Y" dropdown, so it is built before that
                // dropdown.
                _90014 = new FormattedStringDefinition { StringOnly = "Variable to analyse." };

                // AllowChangeType is set on every variable dropdown in this file. ValueBinding is
                // a plain string that the compiler does not check against any property name.
                _90012 = new VariableDropdownDefinition
                {
                    VariableId = 90012,
                    AllowChangeType = true,
                    Label = "Y",
                    SuperTip = _90014,
                    ValueBinding = "Y"
                };

                // This tooltip is created here but only used by Factor A in Part1, so Part1 must
                // run after Part0.
                _90018 = new FormattedStringDefinition { StringOnly = "Random factor." };
            }

            /// <summary>
            /// Builds the three-level hierarchy of random factors bound to "X", "X2" and "X3". B is
            /// labelled as nested in A, and C as nested in B.
            /// </summary>
            internal void Part1()
            {
                _90016 = new VariableDropdownDefinition
                {
                    VariableId = 90016,
                    AllowChangeType = true,
                    Label = "Factor A",
                    SuperTip = _90018,
                    ValueBinding = "X"
                };

                // Each nested factor gets its tooltip immediately before its own dropdown.
                _90022 = new FormattedStringDefinition { StringOnly = "Random factor nested within Factor A." };

                _90020 = new VariableDropdownDefinition
                {
                    VariableId = 90020,
                    AllowChangeType = true,
                    Label = "Factor B nested within Factor A",
                    SuperTip = _90022,
                    ValueBinding = "X2"
                };

                _90026 = new FormattedStringDefinition { StringOnly = "Random factor nested within Factor B." };

                // This innermost factor binds to "X3", continuing the X, X2 naming of the bindings
                // above.
                _90024 = new VariableDropdownDefinition
                {
                    VariableId = 90024,
                    AllowChangeType = true,
                    Label = "Factor C nested within Factor B",
                    SuperTip = _90026,
                    ValueBinding = "X3"
                };
            }

            internal void Part2()
            {
                // This tooltip describes "By" as a fixed factor, unlike the random factors A to C.
                _90030 = new FormattedStringDefinition { StringOnly = "Fixed factor identifying levels of measurement." };

                _90028 = new VariableDropdownDefinition
                {
                    VariableId = 90028,
                    AllowChangeType = true,
                    Label = "By",
                    SuperTip = _90030,
                    ValueBinding = "By"
                };

                _90036 = new FormattedStringDefinition { StringOnly = "Levels are identified but the value has no meaning." };

                // The radio buttons have no ValueBinding of their own. The choice is bound through
                // the containing layout _90032 in Part3.
                _90034 = new RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 90034,
                    Label = "Identifier",
                    SuperTip = _90036
                };

                // This tooltip belongs to the "Relationship" radio button created at the start of
                // Part3.
                _90040 = new FormattedStringDefinition { StringOnly = "Levels are coded with the relationship between the them such as relative values, proportional values, spacing, or absolute additions.  Use when samples are made from a mixture of samples, a series of dilutions, or spike additions." };
            }

            /// <summary>
            /// Completes the three level-interpretation radio buttons, groups them, and begins the
            /// columns of the assigned-values grid.
            /// </summary>
            internal void Part3()
            {
                _90038 = new RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 90038,
                    Label = "Relationship",
                    SuperTip = _90040
                };

                // This text marks "Known values" as the option for reference materials or
                // reference-method values.
                _90044 = new FormattedStringDefinition { StringOnly = "Levels are identified by the ‘true’ known value. Use when the samples are certified reference materials, or when they have a value assigned by a reference method." };

                _90042 = new RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 90042,
                    Label = "Known values",
                    SuperTip = _90044
                };

                // The three radio buttons are grouped here, and the group binds the selected
                // option to "ByValue". Its Label is the empty string.
                _90032 = new HorizontalLayoutDefinition
                {
                    VariableId = 90032,
                    Controls = new ElementDefinition[]
                        {
                            _90034, _90038, _90042,
                        },
                    Label = string.Empty,
                    ValueBinding = "ByValue",
                    LeftMargin = -1,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                // This is the first column of the levels grid. Each row's editability comes from
                // the string-named property "IsIdReadonly" in addition to the fixed ReadOnly =
                // false.
                _90050 = new GridDefinition.TextGridColumnDefinition
                {
                    VariableId = 90050,
                    Title = "ID",
                    Fixed = false,
                    Required = false,
                    Width = 0,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "ID",
                    ReadOnly = false,
                    ReadOnlyProperty = "IsIdReadonly",
                    Type = GridDefinition.GridColumnDefinition.Types.Text
                };
            }

            /// <summary>
            /// Builds the remaining grid columns and the grid itself, which needs _90050 from Part3
            /// to be assigned already.
            /// </summary>
            internal void Part4()
            {
                // The "{0:g7}" format is the .NET general format with seven significant digits, so
                // 3.14159265 displays as 3.141593.
                _90052 = new GridDefinition.NumericGridColumnDefinition
                {
                    VariableId = 90052,
                    Title = "Value",
                    Fixed = false,
                    Required = false,
                    Format = "{0:g7}",
                    Width = 60,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "AssignedValue",
                    ReadOnly = false,
                    ReadOnlyProperty = "IsValueReadonly",
                    Type = GridDefinition.GridColumnDefinition.Types.Numeric
                };

                _90054 = new GridDefinition.NumericGridColumnDefinition
                {
                    VariableId = 90054,
                    Title = "R",
                    Fixed = false,
                    Required = false,
                    Format = "{0:g7}",
                    Width = 60,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = true,
                    Value = "RelativeValue",
                    ReadOnly = false,
                    ReadOnlyProperty = "IsRelativeValueReadonly",
                    Type = GridDefinition.GridColumnDefinition.Types.Numeric
                };

                // Unlike the Value and R columns, SE and DF have no Format and no
                // ReadOnlyProperty, and they disallow negatives.
                _90056 = new GridDefinition.NumericGridColumnDefinition
                {
                    VariableId = 90056,
                    Title = "SE",
                    Fixed = false,
                    Required = false,
                    Width = 60,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = false,
                    Value = "SE",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.Numeric
                };

                _90058 = new GridDefinition.NumericGridColumnDefinition
                {
                    VariableId = 90058,
                    Title = "DF",
                    Fixed = false,
                    Required = false,
                    Width = 40,
                    MinWidth = 20,
                    MaxLength = 255,
                    FillWeight = 0,
                    AllowNegative = false,
                    Value = "DF",
                    ReadOnly = false,
                    Type = GridDefinition.GridColumnDefinition.Types.Numeric,
                };

                // The column order in this array sets the grid order: ID, Value, R, SE, DF. Users
                // can neither add nor remove single rows, but AllowRemoveAll is true. MaxHeight
                // and MaxItems use the largest int so that these bounds are not reached in
                // practice.
                _90048 = new GridDefinition
                {
                    ColumnsDefinition = new GridDefinition.GridColumnDefinition[]
                        {
                            _90050, _90052, _90054, _90056, _90058
                        },
                    Height = 125,
                    MaxHeight = Int32.MaxValue,
                    HeightScale = HeightScale.Rows,
                    AllowAdd = false,
                    DeleteRemovesRow = false,
                    AllowRemove = false,
                    AllowRemoveAll = true,
                    MaxItems = Int32.MaxValue,
                    Label = "Assigned values",
                    ValueBinding = "Levels",
                    VariableId = 90048,
                    ShowSelectionWhenFocussedOnly = false,
                    AlwaysSelection = false
                };
            }

            /// <summary>
            /// Wraps the grid in a vertical layout and starts the relative-value scheme options.
            /// </summary>
            internal void Part5()
            {
                // This layout sets ShowErrorsAfter to false, unlike the horizontal layouts that
                // set it to true.
                _90046 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90048
                        },
                    VariableId = 90046,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Worked example for the mixture: with Rlow = 0, Rhigh = 10 and R = 5, p = 0.5, so
                // V = 0.5 * Low + 0.5 * High.
                _90064 = new FormattedStringDefinition { StringOnly = "Levels are a mixture of low and high samples [V = (1-p) * Low + p * High where p = (R-Rlow)/(Rhigh-Rlow)]" };

                _90062 = new RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 90062,
                    Label = "Mixture",
                    SuperTip = _90064
                };

                // Worked example for the dilution: with Rhigh = 10 and R = 2, RC = 0.2, so V = 0.2
                // * High.
                _90068 = new FormattedStringDefinition { StringOnly = "Levels are a dilution of the high sample [V = RC * High where RC = R/Rhigh]." };

                _90066 = new RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 90066,
                    Label = "Dilution",
                    SuperTip = _90068
                };
            }

            /// <summary>
            /// Finishes the scheme radio group, then adds the uncertainty checkbox.
            /// </summary>
            internal void Part6()
            {
                // Worked example for the addition: with Low = 3 and R = 2, V = 5.
                _90072 = new FormattedStringDefinition { StringOnly = "Levels are an addition to the low sample (V = Low + R)." };

                _90070 = new RadioGroupDefinition.RadioButtonDefinition
                {
                    VariableId = 90070,
                    Label = "Addition",
                    SuperTip = _90072
                };

                // This group binds the chosen scheme to "RelativeValue", the same name the grid's
                // R column uses for its Value. Its LeftMargin of 50 differs from the -1 used
                // elsewhere.
                _90060 = new HorizontalLayoutDefinition
                {
                    VariableId = 90060,
                    Controls = new ElementDefinition[]
                        {
                            _90062, _90066, _90070
                        },
                    Label = "Scheme",
                    ValueBinding = "RelativeValue",
                    LeftMargin = 50,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };

                _90078 = new FormattedStringDefinition { StringOnly = "Known values are specified with a known degree of uncertainty." };

                // The checkbox binds to "RequiresUncertaintyValues". Its tooltip ties it to known
                // values rather than to identifiers.
                _90076 = new CheckBoxDefinition
                {
                    Label = "Uncertainty in assigned values",
                    SuperTip = _90078,
                    ValueBinding = "RequiresUncertaintyValues",
                    VariableId = 90076
                };
            }

            /// <summary>
            /// Groups the checkbox with a spacer and builds the measuring-interval row from two
            /// dropdowns.
            /// </summary>
            internal void Part7()
            {
                // With Rule set to false, this separator adds medium spacing below the checkbox.
                _90080 = new SeparatorDefinition
                {
                    VariableId = 90080,
                    Size = SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };

                // The checkbox and separator must both exist before this array is built, so they
                // come first in this part and Part6.
                _90074 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[]
                        {
                            _90076, _90080
                        },
                    VariableId = 90074,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };

                // Together with _90086, this dropdown forms the lower bound (≥) and upper bound
                // (to ≤) of the interval. The two bind to separate properties.
                _90084 = new DropdownDefinition
                {
                    VariableId = 90084,
                    ItemSize = DropdownDefinition.ItemSizes.Quarter,
                    Label = "≥",
                    Width = 60,
                    ValueBinding = "MeasuringIntervalLower"
                };

                _90086 = new DropdownDefinition
                {
                    VariableId = 90086,
                    ItemSize = DropdownDefinition.ItemSizes.Quarter,
                    Label = "to ≤",
                    Width = 60,
                    ValueBinding = "MeasuringIntervalUpper"
                };

                // This row has no ValueBinding of its own, because each dropdown binds its own
                // bound. Its LeftMargin of 100 exceeds the 50 of the scheme row.
                _90082 = new HorizontalLayoutDefinition
                {
                    VariableId = 90082,
                    Controls = new ElementDefinition[]
                        {
                           _90084, _90086
                        },
                    Label = "Measuring interval",
                    LeftMargin = 100,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
            }
        }
    }
}

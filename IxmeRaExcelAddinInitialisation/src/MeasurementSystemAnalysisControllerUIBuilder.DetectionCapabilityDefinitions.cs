/*
 * Builds, in numbered steps, the definition tree for a "Detection Capability" task panel, then
 * wires the first runtime elements of a second UI tree to expressions over the analysis. Part97 to
 * Part106 create tooltips, dropdown items, check boxes, numeric edits and separators. They nest
 * these bottom-up into vertical layouts, a collapsible panel, a task list and finally a
 * UIDefinition. Part106 to Part113 then build a chain of ValueExpression objects rooted at app and
 * hang property, method and field expressions off it. Those expressions feed menu items, a button,
 * a horizontal layout and a variable dropdown. Each step stores its results in builder members
 * that later steps read, so the steps must run in ascending order.
 */
using System;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Starts the limit-of-blank section: a check box bound to "LoB", plus the first two
            /// items of the estimator dropdown that Part98 assembles into _90984. Every tooltip is
            /// created before the item or control that holds it, because the object initializer
            /// reads the member's current value at construction time.
            /// </summary>
            internal void Part97()
            {
                // Writing through this local is the same as assigning the member on this builder
                // directly; the pattern repeats for every control stored below.
                MeasurementSystemAnalysisControllerUIBuilder lobOwner =
                    this;
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition lobCheckBox =
                    new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)lobCheckBox).VariableId =
                    90978;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)lobCheckBox).Label =
                    "Detection decision (LoB)";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)lobCheckBox).SuperTip =
                    _90980;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)lobCheckBox).ValueBinding =
                    "LoB";
                // The check box's VariableId, 90978, matches the numeric suffix of the member that
                // holds it, as with every VariableId set in these steps. Part105 puts _90978 first
                // in the detection layout _90976.
                lobOwner._90978 =
                    lobCheckBox;
                _90988 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimate Normal distribution quantile (equivalent to Mean ± ? SD). Use when values are not truncated at zero and are normally distributed."
                    };
                // Dropdown item whose selection supplies LoBEstimators value 0; its tooltip _90988
                // must already be assigned, or the item would capture an unset reference.
                _90986 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "Normal quantile",
                        SuperTip
                            =
                        _90988,
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBEstimators)0))
                    };
                _90992 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimate non-parametric quantile of the distribution of values. Use when values are truncated at zero."
                    };
                // Second estimator item; it carries LoBEstimators value 1, so the item order here
                // matches the enum numbering 0, 1, 2 used by _90994 in Part98.
                _90990 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "Quantile",
                        SuperTip
                            =
                        _90992,
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBEstimators)1))
                    };
            }
            /// <summary>
            /// Completes the LoB estimator dropdown _90984 from the three items built in Part97 and
            /// here. It also creates the single formula item _91004 that Part99 places in the
            /// method dropdown.
            /// </summary>
            internal void Part98()
            {
                _90996 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Specify a fixed value."
                    };
                // Third estimator item, LoBEstimators value 2; it must exist before the Items
                // array below is built, since that array copies the references present at that
                // moment.
                _90994 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "Known value",
                        SuperTip
                            =
                        _90996,
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBEstimators)2))
                    };
                _90998 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimator to estimate the LoB."
                    };
                MeasurementSystemAnalysisControllerUIBuilder estimatorOwner =
                    this;
                // Items are listed as _90986, _90990 and _90994, which carry values 0, 1 and 2.
                // For example, choosing the third entry supplies LoBEstimators value 2 through the
                // "Estimator" binding.
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition estimatorDropdown =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)estimatorDropdown).VariableId =
                    90984;
                estimatorDropdown.ItemSize =
                    0;
                estimatorDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        _90986,
                        _90990,
                        _90994
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)estimatorDropdown).Label =
                    "Estimator";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)estimatorDropdown).SuperTip =
                    _90998;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)estimatorDropdown).ValueBinding =
                    "Estimator";
                // Part102 places _90984 first in the LoB layout _90982, ahead of the method and SD
                // group.
                estimatorOwner._90984 =
                    estimatorDropdown;
                // Formula item for the method dropdown. Like the "Normal quantile" entry it
                // carries LoBEstimators value 0, and it has no SuperTip, unlike the estimator
                // items.
                _91004 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "L@sub@C@/sub@ = z@sub@(1-ɑ)@/sub@σ",
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBEstimators)0))
                    };
            }
            /// <summary>
            /// Builds the LoB method dropdown _91002 around its single item _91004. It then starts
            /// the blank-SD dropdown with its first item and the tooltip for the second, which
            /// Part100 consumes.
            /// </summary>
            internal void Part99()
            {
                _91006 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Method of estimating the Normal quantile."
                    };
                MeasurementSystemAnalysisControllerUIBuilder methodOwner =
                    this;
                // Holds one item only, so its value can only ever be LoBEstimators 0. It binds to
                // "Estimator", the same binding name as the estimator dropdown _90984.
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition methodDropdown =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)methodDropdown).VariableId =
                    91002;
                methodDropdown.ItemSize =
                    0;
                methodDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        _91004
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)methodDropdown).Label =
                    "Method";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)methodDropdown).SuperTip =
                    _91006;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)methodDropdown).ValueBinding =
                    "Estimator";
                // Read in Part101, where _91002 becomes the first child of the vertical layout
                // _91000.
                methodOwner._91002 =
                    methodDropdown;
                _91012 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimate based on material assigned a known value of 0."
                    };
                // First SD option, carrying LoBTask.SDEstimators value 0.
                _91010 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "Blank material",
                        SuperTip
                            =
                        _91012,
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask.SDEstimators)0))
                    };
                _91016 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimate based on the precision profile variance function at the mean value of the material assigned a known value of 0."
                    };
            }
            /// <summary>
            /// Adds the remaining two SD options and assembles the SD dropdown _91008, bound to
            /// "SDEstimator".
            /// </summary>
            internal void Part100()
            {
                // Although listed second, this item carries SDEstimators value 2, not 1.
                _91014 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "Precision profile function at blank material value",
                        SuperTip
                            =
                        _91016,
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask.SDEstimators)2))
                    };
                _91020 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimate based on the precision profile variance function at the value 0. Use when it is not possible to obtain blank material but the profile function is representative of values near zero."
                    };
                // Listed third but carries SDEstimators value 1, so the stored value follows the
                // item, not its position.
                _91018 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "Extrapolate precision profile function to 0",
                        SuperTip
                            =
                        _91020,
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoBTask.SDEstimators)1))
                    };
                _91022 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Standard deviation of blank material."
                    };
                MeasurementSystemAnalysisControllerUIBuilder sdOwner =
                    this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition sdDropdown =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)sdDropdown).VariableId =
                    91008;
                sdDropdown.ItemSize =
                    0;
                // Display order gives values 0, 2, 1. For example, picking the second entry
                // "Precision profile function at blank material value" stores SDEstimators value
                // 2, and picking the third stores 1.
                sdDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        _91010,
                        _91014,
                        _91018
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)sdDropdown).Label =
                    "SD";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)sdDropdown).SuperTip =
                    _91022;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)sdDropdown).ValueBinding =
                    "SDEstimator";
                // Part101 reads _91008 as the second child of layout _91000.
                sdOwner._91008 =
                    sdDropdown;
            }
            /// <summary>
            /// Groups the method and SD dropdowns into layout _91000, then builds the two numeric
            /// edits for the known critical value (_91024) and alpha (_91028). Part102 combines all
            /// of these into the LoB layout.
            /// </summary>
            internal void Part101()
            {
                MeasurementSystemAnalysisControllerUIBuilder estimatorLayoutOwner =
                    this;
                // Requires _91002 and _91008 from Part99 and Part100. LeftMargin is -1 here, while
                // the LoB and LoD layouts in Part102 and Part105 use 80.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition estimatorLayout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)estimatorLayout).Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        _91002,
                        _91008
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)estimatorLayout).VariableId =
                    91000;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)estimatorLayout).LeftMargin =
                    -1;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)estimatorLayout).ShowErrorsAfter =
                    false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)estimatorLayout).AnchorToBottom =
                    false;
                estimatorLayoutOwner._91000 =
                    estimatorLayout;
                _91026 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Known value of the critical value (limit of blank)."
                    };
                MeasurementSystemAnalysisControllerUIBuilder knownLoBOwner =
                    this;
                // Numeric edit bound to "KnownLoB" with negatives disallowed and a width of 50. It
                // uses NumberType 1, while the alpha and beta edits use NumberType 2.
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition knownLoBEdit =
                    new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)knownLoBEdit).VariableId =
                    91024;
                knownLoBEdit.NumberType =
                    (IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes)
                        (1);
                knownLoBEdit.AllowNegative =
                    false;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)knownLoBEdit).Label =
                    "Critical value";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)knownLoBEdit).SuperTip =
                    _91026;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)knownLoBEdit).Width =
                    50;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)knownLoBEdit).ValueBinding =
                    "KnownLoB";
                // Third child of the LoB layout _90982 built in Part102.
                knownLoBOwner._91024 =
                    knownLoBEdit;
                _91030 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Probability that a blank sample gives a result greater than the critical value (limit of blank), when in fact the substance is not present. Known as the Type I error and usually assigned a value of 0.05."
                    };
                MeasurementSystemAnalysisControllerUIBuilder alphaOwner =
                    this;
                // Alpha edit bound to "LoB.Alpha". Unlike the critical-value edit, it does not set
                // AllowNegative, so that property keeps whatever default EditNumericDefinition
                // gives it.
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition alphaEdit =
                    new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)alphaEdit).VariableId =
                    91028;
                alphaEdit.NumberType =
                    (IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes)
                        (2);
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)alphaEdit).Label =
                    "Alpha";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)alphaEdit).SuperTip =
                    _91030;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)alphaEdit).Width =
                    50;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)alphaEdit).ValueBinding =
                    "LoB.Alpha";
                // Fourth and last child of the LoB layout _90982.
                alphaOwner._91028 =
                    alphaEdit;
            }
            /// <summary>
            /// Assembles the LoB layout _90982 from the four controls made in Part98 to Part101. It
            /// then adds a spacer separator, the LoD check box bound to "LoD", and the first LoD
            /// method item.
            /// </summary>
            internal void Part102()
            {
                MeasurementSystemAnalysisControllerUIBuilder lobLayoutOwner =
                    this;
                // Children in order: estimator dropdown, method/SD group, critical value, alpha.
                // The layout binds to "LoB", the same name as the check box _90978, and is
                // indented with LeftMargin 80.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition lobLayout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)lobLayout).Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        _90984,
                        _91000,
                        _91024,
                        _91028
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)lobLayout).ValueBinding =
                    "LoB";
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)lobLayout).VariableId =
                    90982;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)lobLayout).LeftMargin =
                    80;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)lobLayout).ShowErrorsAfter =
                    false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)lobLayout).AnchorToBottom =
                    false;
                lobLayoutOwner._90982 =
                    lobLayout;
                MeasurementSystemAnalysisControllerUIBuilder separatorOwner =
                    this;
                // Spacer between the LoB and LoD groups: Size 2 with Rule false, whereas the later
                // separator _91062 uses Size 3 with Rule true.
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator =
                    new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)separator).VariableId =
                    91032;
                separator.Size =
                    (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)(2);
                separator.Rule =
                    false;
                separatorOwner._91032 =
                    separator;
                _91036 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimate the value, for which the probability of falsely claiming the absence of a measurand in a sample is Beta, given a probability Alpha of falsely claiming its presence."
                    };
                MeasurementSystemAnalysisControllerUIBuilder lodOwner =
                    this;
                // Check box bound to "LoD"; Part105 places it fourth in the detection layout,
                // right before the LoD layout _91038.
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition lodCheckBox =
                    new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)lodCheckBox).VariableId =
                    91034;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)lodCheckBox).Label =
                    "Detection limit (LoD)";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)lodCheckBox).SuperTip =
                    _91036;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)lodCheckBox).ValueBinding =
                    "LoD";
                lodOwner._91034 =
                    lodCheckBox;
                // Sole formula item for the LoD method dropdown, carrying LoDEstimators value 0.
                _91042 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "L@sub@D@/sub@ = L@sub@C@/sub@ + z@sub@(1-β)@/sub@σ",
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDEstimators)0))
                    };
            }
            /// <summary>
            /// Mirrors Part99 for the detection limit. It builds the one-item method dropdown
            /// _91040, the first LoD SD item, and the tooltip that Part104 gives the second SD
            /// item.
            /// </summary>
            internal void Part103()
            {
                _91044 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Method of estimating the Normal quantile."
                    };
                MeasurementSystemAnalysisControllerUIBuilder methodOwner =
                    this;
                // Same shape as the LoB method dropdown: a single item, label "Method", and
                // binding "Estimator"; its VariableId is 91040.
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition methodDropdown =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)methodDropdown).VariableId =
                    91040;
                methodDropdown.ItemSize =
                    0;
                methodDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        _91042
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)methodDropdown).Label =
                    "Method";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)methodDropdown).SuperTip =
                    _91044;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)methodDropdown).ValueBinding =
                    "Estimator";
                methodOwner._91040 =
                    methodDropdown;
                _91050 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimate based on the pooled standard deviation of material(s) assigned a non-zero known value."
                    };
                // Uses LoDTask.SDEstimators, a different enum from LoBTask.SDEstimators, so value
                // 0 here is unrelated to the blank-material option's 0.
                _91048 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "Pooled SD of non-blank material",
                        SuperTip
                            =
                        _91050,
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDTask.SDEstimators)0))
                    };
                _91054 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Estimate based on iteratively searching the variance function to find the given Alpha and Beta probability."
                    };
            }
            /// <summary>
            /// Finishes the LoD SD dropdown _91046 with two items and builds the beta edit _91058
            /// bound to "LoD.Beta".
            /// </summary>
            internal void Part104()
            {
                _91052 =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                    {
                        Label
                            =
                        "Precision profile function",
                        SuperTip
                            =
                        _91054,
                        _enumValue
                            =
                        (((IxmeRa.Analyses.MSA.Tasks.Quantitative.DetectionCapabilityTask.LoDTask.SDEstimators)1))
                    };
                _91056 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Standard deviation of non-blank material."
                    };
                MeasurementSystemAnalysisControllerUIBuilder sdOwner =
                    this;
                // Two items carrying LoDTask.SDEstimators values 0 and 1, listed in numeric order,
                // unlike the LoB SD dropdown.
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition sdDropdown =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)sdDropdown).VariableId =
                    91046;
                sdDropdown.ItemSize =
                    0;
                sdDropdown.Items =
                    new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
                    {
                        _91048,
                        _91052
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)sdDropdown).Label =
                    "SD";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)sdDropdown).SuperTip =
                    _91056;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)sdDropdown).ValueBinding =
                    "SDEstimator";
                sdOwner._91046 =
                    sdDropdown;
                _91060 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Probability that a non-blank sample gives a result less than the critical value (limit of blank) when in fact the substance is present. Known as the Type II error and usually assigned a value of 0.05."
                    };
                MeasurementSystemAnalysisControllerUIBuilder betaOwner =
                    this;
                // Beta edit with NumberType 2 and width 50, matching the alpha edit; AllowNegative
                // is not set here either.
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition betaEdit =
                    new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)betaEdit).VariableId =
                    91058;
                betaEdit.NumberType =
                    (IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes)
                        (2);
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)betaEdit).Label =
                    "Beta";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)betaEdit).SuperTip =
                    _91060;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)betaEdit).Width =
                    50;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)betaEdit).ValueBinding =
                    "LoD.Beta";
                // Third and last child of the LoD layout _91038 built in Part105.
                betaOwner._91058 =
                    betaEdit;
            }
            /// <summary>
            /// Assembles the LoD layout and the overall detection layout _90976, then creates a
            /// ruled separator and the histogram check box. Part106 places these three under the
            /// collapsible panel.
            /// </summary>
            internal void Part105()
            {
                MeasurementSystemAnalysisControllerUIBuilder lodLayoutOwner =
                    this;
                // Children are method dropdown, SD dropdown and beta edit. The layout binds to
                // "LoD" with LeftMargin 80, like the LoB layout.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout =
                    new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        _91040,
                        _91046,
                        _91058
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)layout).ValueBinding =
                    "LoD";
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)layout).VariableId =
                    91038;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).LeftMargin =
                    80;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).ShowErrorsAfter =
                    false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).AnchorToBottom =
                    false;
                lodLayoutOwner._91038 =
                    layout;
                MeasurementSystemAnalysisControllerUIBuilder detectionLayoutOwner =
                    this;
                // Reuses the local for a new layout; the previous instance is already stored in
                // _91038, so reassigning the local does not affect it.
                layout =
                    (IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition)((new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()));
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        _90978,
                        _90982,
                        _91032,
                        _91034,
                        _91038
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)layout).VariableId =
                    90976;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).LeftMargin =
                    -1;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).ShowErrorsAfter =
                    false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)layout).AnchorToBottom =
                    false;
                detectionLayoutOwner._90976 =
                    layout;
                MeasurementSystemAnalysisControllerUIBuilder ruleOwner =
                    this;
                // Ruled separator (Rule true, Size 3) that Part106 places between the detection
                // layout and the histogram check box.
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition rule =
                    new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)rule).VariableId =
                    91062;
                rule.Size =
                    (IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes)(3);
                rule.Rule =
                    true;
                ruleOwner._91062 =
                    rule;
                _91066 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Plot a (bi-)histogram of the blank and non-blank material."
                    };
                MeasurementSystemAnalysisControllerUIBuilder histogramOwner =
                    this;
                // Check box bound to "DecisionPlot" despite its "Histogram" label; it is the last
                // child of the panel.
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition histogramCheckBox =
                    new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)histogramCheckBox).VariableId =
                    91064;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)histogramCheckBox).Label =
                    "Histogram";
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)histogramCheckBox).SuperTip =
                    _91066;
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)histogramCheckBox).ValueBinding =
                    "DecisionPlot";
                histogramOwner._91064 =
                    histogramCheckBox;
            }
            /// <summary>
            /// Closes the definition tree: the collapsible panel _90974, the task list _90092 and
            /// the UIDefinition _90002. It then begins the expression chain that the runtime
            /// elements in later steps are bound to.
            /// </summary>
            internal void Part106()
            {
                MeasurementSystemAnalysisControllerUIBuilder panelOwner =
                    this;
                // Panel captioned "Detection Capability", bound to "DetectionCapability", holding
                // the detection layout, the rule and the histogram check box.
                IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition panel =
                    new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
                panel.Caption =
                    "Detection Capability";
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)panel).Controls =
                    new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
                    {
                        _90976,
                        _91062,
                        _91064
                    };
                ((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)panel).ValueBinding =
                    "DetectionCapability";
                ((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)panel).VariableId =
                    90974;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)panel).LeftMargin =
                    -1;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)panel).ShowErrorsAfter =
                    false;
                ((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)panel).AnchorToBottom =
                    false;
                panelOwner._90974 =
                    panel;
                MeasurementSystemAnalysisControllerUIBuilder tasksOwner =
                    this;
                IxmeRa.UI.Windows.XML.UIDefinition._Tasks tasks =
                    (IxmeRa.UI.Windows.XML.UIDefinition._Tasks)((new IxmeRa.UI.Windows.XML.UIDefinition._Tasks()));
                // Seven panels, with _90974 last. Each member listed must be assigned before this
                // runs, since the array captures the references present at this moment.
                tasks.CollapsiblePanels =
                    new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[]
                    {
                        _90094,
                        _90248,
                        _90466,
                        _90638,
                        _90750,
                        _90866,
                        _90974
                    };
                tasksOwner._90092 =
                    tasks;
                MeasurementSystemAnalysisControllerUIBuilder definitionOwner =
                    this;
                // Definition with the fixed part _90004 and a one-element Tasks array holding
                // _90092; LastModified is set to 0.
                IxmeRa.UI.Windows.XML.UIDefinition definition =
                    new IxmeRa.UI.Windows.XML.UIDefinition();
                definition.Fixed =
                    _90004;
                definition.Tasks =
                    new IxmeRa.UI.Windows.XML.UIDefinition._Tasks[]
                    {
                        _90092
                    };
                (((IxmeRa.Stdlib.XMLDefinitionWithModified)definition)).LastModified =
                    (((long)0));
                definitionOwner._90002 =
                    definition;
                // Root of the expression chain: a ValueExpression over app with no parent. _91074
                // wraps the analysis Controller with _91077 as its first argument, and later
                // property and method expressions hang off _91074.
                _91077 =
                    new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)null), (object)(app));
                _91074 =
                    new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)_91077), (object)(((IxmeRa.Analyses.Analysis<IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController>)(analysis)).Controller));
            }
            /// <summary>
            /// Adds a third chain link over analysis itself, a property expression for the button,
            /// and the first menu item's definition and method expression.
            /// </summary>
            internal void Part107()
            {
                // Built on _91074 with the analysis object; Part112 passes it to the horizontal
                // layout _91079.
                _91071 =
                    new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)_91074), (object)(analysis));
                // Property expression over _91074 using member _91086. It becomes the last
                // constructor argument of the button _91081.
                _91084 =
                    new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)_91074), _91086);
                _91092 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        ""
                    };
                // Menu item definition labelled "Y"; Part108 wraps it in a runtime ButtonMenuItem
                // together with the method expression _91095.
                _91090 =
                    new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition()
                    {
                        Label
                            =
                        "Y",
                        SuperTip
                            =
                        _91092
                    };
                // Method expression on _91074 using _91097; it is the action argument of menu item
                // _91088.
                _91095 =
                    new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)_91074), _91097);
            }
            /// <summary>
            /// Turns the "Y" definition into a runtime menu item, adds a separator item, and
            /// prepares the "1 Random Factor" definition for Part109.
            /// </summary>
            internal void Part108()
            {
                // Runtime item built from the definition, two null expression arguments, and the
                // method expression _91095. Both _91090 and _91095 must exist from Part107.
                _91088 =
                    (IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem)((new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_91090, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null), _91095)));
                _91101 =
                    new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.SeparatorMenuItemDefinition();
                // Separator runtime item wrapping _91101 with two null expressions. It sits second
                // in the button's menu, after the "Y" item.
                _91099 =
                    (IxmeRa.UI.Windows.Elements.ButtonElement.SeparatorMenuItem)((new IxmeRa.UI.Windows.Elements.ButtonElement.SeparatorMenuItem(_91101, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null))));
                _91107 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        ""
                    };
                _91105 =
                    new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition()
                    {
                        Label
                            =
                        "1 Random Factor",
                        SuperTip
                            =
                        _91107
                    };
            }
            /// <summary>
            /// Completes the "1 Random Factor" menu item and prepares the definition and method
            /// expression for the nested two-factor item.
            /// </summary>
            internal void Part109()
            {
                // Method expression on _91074 using _91112, passed as the action of _91103 right
                // below.
                _91110 =
                    new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)_91074), _91112);
                _91103 =
                    (IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem)((new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_91105, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null), _91110)));
                _91118 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        ""
                    };
                _91116 =
                    new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition()
                    {
                        Label
                            =
                        "2 Random Factors (nested)",
                        SuperTip
                            =
                        _91118
                    };
                // Method expression with _91123; Part110 pairs it with definition _91116.
                _91121 =
                    new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)_91074), _91123);
            }
            /// <summary>
            /// Builds the two-factor runtime item and the whole three-factor item; each pairs its
            /// definition with its own method expression on _91074.
            /// </summary>
            internal void Part110()
            {
                _91114 =
                    (IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem)((new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_91116, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null), _91121)));
                _91129 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        ""
                    };
                _91127 =
                    new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition()
                    {
                        Label
                            =
                        "3 Random Factors (nested)",
                        SuperTip
                            =
                        _91129
                    };
                _91132 =
                    new IxmeRa.Stdlib.MethodExpression(((IxmeRa.Stdlib.Expression)_91074), _91134);
                _91125 =
                    (IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem)((new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_91127, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null), _91132)));
            }
            /// <summary>
            /// Adds the second separator and prepares the "By" check menu item with its property
            /// expression.
            /// </summary>
            internal void Part111()
            {
                _91138 =
                    new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.SeparatorMenuItemDefinition();
                // Separator that Part112 places between the random-factor items and the "By" check
                // item.
                _91136 =
                    (IxmeRa.UI.Windows.Elements.ButtonElement.SeparatorMenuItem)((new IxmeRa.UI.Windows.Elements.ButtonElement.SeparatorMenuItem(_91138, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null))));
                _91144 =
                    new IxmeRa.Stdlib.FormattedStringDefinition()
                    {
                        StringOnly
                            =
                        "Show by variable selector."
                    };
                _91142 =
                    new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.CheckMenuItemDefinition()
                    {
                        Label
                            =
                        "By",
                        SuperTip
                            =
                        _91144
                    };
                // Property expression over _91074 using _91149; Part112 passes it as the check
                // state source of the "By" item.
                _91147 =
                    new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)_91074), _91149);
            }
            /// <summary>
            /// Creates the "By" check item, the button holding all seven menu items, and the
            /// horizontal layout that contains the button. It also starts the expressions for the
            /// variable dropdown.
            /// </summary>
            internal void Part112()
            {
                // Unlike the plain menu items, the check item takes a property expression rather
                // than a method expression as its last argument.
                _91140 =
                    (IxmeRa.UI.Windows.Elements.ButtonElement.CheckMenuItem)((new IxmeRa.UI.Windows.Elements.ButtonElement.CheckMenuItem(_91142, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)_91147))));
                MeasurementSystemAnalysisControllerUIBuilder buttonOwner =
                    this;
                // Button built from definition _90008. Its other arguments are null except the
                // last, the property expression _91084 from Part107.
                IxmeRa.UI.Windows.Elements.ButtonElement button =
                    (IxmeRa.UI.Windows.Elements.ButtonElement)((new IxmeRa.UI.Windows.Elements.ButtonElement(_90008, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.MethodExpression)null), ((object)null), ((IxmeRa.Stdlib.Expression)_91084))));
                // Menu order: Y, separator, 1, 2 and 3 random factors, separator, By. Every item
                // must already exist, since the array copies the current references.
                button.MenuItems =
                    new
                    IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[]
                    {
                        _91088,
                        _91099,
                        _91103,
                        _91114,
                        _91125,
                        _91136,
                        _91140
                    };
                buttonOwner._91081 =
                    button;
                MeasurementSystemAnalysisControllerUIBuilder horizontalLayoutOwner =
                    this;
                // Horizontal layout from definition _90006 whose last argument is the analysis
                // expression _91071; its only child is the button _91081.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout =
                    new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_90006, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)_91071));
                horizontalLayout._ChildElements =
                    new IxmeRa.UI.Windows.Element[]
                    {
                        _91081
                    };
                horizontalLayoutOwner._91079 =
                    horizontalLayout;
                // Property expression over _91074 using _91158; it is the first expression
                // argument of the variable dropdown _91153.
                _91156 =
                    new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)_91074), _91158);
                // Wraps the AllowedMeasurementScales type itself, so the field expression in
                // Part113 reads a member from that type rather than from an instance.
                _91164 =
                    new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)null), (typeof(IxmeRa.Core.AllowedMeasurementScales)));
            }
            /// <summary>
            /// Builds the remaining expressions and the variable dropdown _91153 from definition
            /// _90012, then starts one more property expression on _91074.
            /// </summary>
            internal void Part113()
            {
                // Field expression on the type wrapper _91164 using _91166. The dropdown receives
                // it as its second expression argument.
                _91161 =
                    new IxmeRa.Stdlib.FieldExpression(((IxmeRa.Stdlib.Expression)_91164), _91166);
                _91169 =
                    new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)_91074), _91171);
                // Constant true expression, passed to the dropdown after the null menu-item array.
                _91174 =
                    new IxmeRa.Stdlib.ValueExpression(((IxmeRa.Stdlib.Expression)null), (object)(true));
                // Arguments in order: definition, two nulls, _91156, _91161, _91169, no variable
                // menu items, the true constant, and a final null.
                _91153 =
                    new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_90012, ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)null), ((IxmeRa.Stdlib.Expression)_91156), ((IxmeRa.Stdlib.Expression)_91161), ((IxmeRa.Stdlib.Expression)_91169), ((IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[])((null))), ((IxmeRa.Stdlib.Expression)_91174), ((IxmeRa.Stdlib.Expression)null));
                // Another property expression over the controller expression _91074, this time
                // using member _91190.
                _91188 =
                    new IxmeRa.Stdlib.PropertyExpression(((IxmeRa.Stdlib.Expression)_91074), _91190);
            }
        }
    }
}

/*
 * Builds, step by step, the control definitions for part of the compare-groups dialog. That part
 * covers the end of the Location panel, a multiple-comparisons block (type, control group, best,
 * ordered, method) and the start of the parameter-estimate and hypothesis-test controls. Each
 * PartNN method creates tooltip strings, controls and, in some parts, layouts, and stores them in
 * fields of the builder so that later parts can reference them. The methods must run in ascending
 * order: several parts end by creating a tooltip that only the next part uses. Layouts also copy
 * the current field values into their Controls arrays when they are constructed. Controls are tied
 * to model properties by their ValueBinding strings, and dropdown items carry
 * MultipleComparisonTask enum values in _enumValue.
 */
using System;
using System.Linq;

using IxmeRa.Analyses;
using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation {
    public partial class Initialisation : Addin.IInitialisation {

        private sealed partial class CompareGroupsAnalysisControllerUIBuilder {
            /// <summary>
            /// Creates two plain separators and the identity-line checkbox. It ends by creating the
            /// reference-band tooltip, which Part61 reads, so Part61 must run after this method.
            /// </summary>
            internal void Part60() {
                // Both separators use Rule = false. _20614 becomes the first child of the
                // scatter-plot layout built in Part61, and _20610 sits between _20606 and that
                // layout in the outer layout.
                this._20610 = new SeparatorDefinition { VariableId = 20610, Size = SeparatorDefinition.Sizes.Separator, Rule = false };
                this._20614 = new SeparatorDefinition { VariableId = 20614, Size = SeparatorDefinition.Sizes.Separator, Rule = false };
                // The checkbox on the next lines copies the reference held in _20618, so the
                // tooltip has to be assigned before the checkbox is built.
                FormattedStringDefinition formattedStringDefinition10 = new FormattedStringDefinition();
                formattedStringDefinition10.StringOnly = "Show the line of equality that the difference = μ0.";
                this._20618 = formattedStringDefinition10;
                // If this line ran before the assignment above, SuperTip would take whatever
                // _20618 held at that moment, which is null if the field was never set.
                this._20616 = new CheckBoxDefinition { Label = "Identity line", SuperTip = this._20618, ValueBinding = "ShowIdentity", VariableId = 20616 };
                FormattedStringDefinition formattedStringDefinition11 = new FormattedStringDefinition();
                formattedStringDefinition11.StringOnly = "Plot reference bands to show the equivalence interval.";
                this._20622 = formattedStringDefinition11;
            }

            /// <summary>
            /// Finishes the scatter-plot group and assembles the Location panel from the inside
            /// out. The inner layouts must exist before the outer ones read them.
            /// </summary>
            internal void Part61() {
                this._20620 = new CheckBoxDefinition { Label = "Reference band", SuperTip = this._20622, ValueBinding = "ShowReferenceBand", VariableId = 20620 };
                // Places the separator, the identity-line checkbox and the reference-band checkbox
                // under the MeanMeanScatterPlot binding. This layout uses LeftMargin 0, while the
                // layouts around it use -1.
                this._20612 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._20614, this._20616, this._20620 }, ValueBinding = "MeanMeanScatterPlot", VariableId = 20612, LeftMargin = 0, ShowErrorsAfter = false, AnchorToBottom = false };
                // Puts the scatter-plot layout _20612 last, after _20606 and separator _20610.
                // _20606 is only read here, so it must already hold its definition when this line
                // runs.
                this._20604 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._20606, this._20610, this._20612 }, VariableId = 20604, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // Completes the Location panel with eight children in array order, ending with
                // _20604. The array takes the field values at this moment, so reassigning any of
                // these fields later would not change the panel.
                this._20440 = new CollapsiblePanelDefinition { Caption = "Location", Controls = new ElementDefinition[] { this._20442, this._20526, this._20528, this._20530, this._20588, this._20590, this._20602, this._20604 }, ValueBinding = "Location", VariableId = 20440, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // This tooltip belongs to the Individual item, but it is only consumed in Part62.
                FormattedStringDefinition formattedStringDefinition12 = new FormattedStringDefinition();
                formattedStringDefinition12.StringOnly = "Compare groups using individual tests with no guarantee on the simultaneous correctness of the assertions.";
                this._20634 = formattedStringDefinition12;
            }

            /// <summary>
            /// Builds three of the five Type dropdown items. Each item pairs a label and a tooltip
            /// with a MultipleComparisonTask.Types value through _enumValue.
            /// </summary>
            internal void Part62() {
                this._20632 = new DropdownDefinition.Item {
                    Label = "Individual",
                    SuperTip = this._20634,
                    _enumValue = MultipleComparisonTask.Types.Individual
                };
                FormattedStringDefinition formattedStringDefinition13 = new FormattedStringDefinition();
                formattedStringDefinition13.StringOnly = "Compare all pairs of groups.";
                this._20638 = formattedStringDefinition13;
                // Maps to Types.AllPairs. The two method items built in Part67 and Part68 carry
                // the matching tag Type==AllPairs.
                this._20636 = new DropdownDefinition.Item {
                    Label = "All pairs",
                    SuperTip = this._20638,
                    _enumValue = MultipleComparisonTask.Types.AllPairs
                };
                FormattedStringDefinition formattedStringDefinition14 = new FormattedStringDefinition();
                formattedStringDefinition14.StringOnly = "Compare each group with the best of the other groups.";
                this._20642 = formattedStringDefinition14;
                // Maps to Types.WithBest. The Best dropdown built in Part65 offers its choices of
                // Largest or Smallest for this comparison type.
                this._20640 = new DropdownDefinition.Item {
                    Label = "With best",
                    SuperTip = this._20642,
                    _enumValue = MultipleComparisonTask.Types.WithBest
                };
            }

            /// <summary>
            /// Builds the last two Type items and the tooltip for the Type dropdown itself, which
            /// Part64 uses.
            /// </summary>
            internal void Part63() {
                FormattedStringDefinition formattedStringDefinition15 = new FormattedStringDefinition();
                formattedStringDefinition15.StringOnly = "Compare all groups against a control group.";
                this._20646 = formattedStringDefinition15;
                // Maps to Types.AgainstControl. The Control group dropdown built in Part64 belongs
                // with this choice, and two method items (Dunnett and Steel) are tagged with it.
                this._20644 = new DropdownDefinition.Item {
                    Label = "Against control",
                    SuperTip = this._20646,
                    _enumValue = MultipleComparisonTask.Types.AgainstControl
                };
                FormattedStringDefinition formattedStringDefinition16 = new FormattedStringDefinition();
                formattedStringDefinition16.StringOnly = "Compare all possible contrasts.";
                this._20650 = formattedStringDefinition16;
                // The label reads All contrasts, but the enum member is All. The Scheffé item
                // refers to it by the string Type==All, so renaming the member would break that
                // match.
                this._20648 = new DropdownDefinition.Item {
                    Label = "All contrasts",
                    SuperTip = this._20650,
                    _enumValue = MultipleComparisonTask.Types.All
                };
                FormattedStringDefinition formattedStringDefinition17 = new FormattedStringDefinition();
                formattedStringDefinition17.StringOnly = "Type of multiple comparison inference.";
                this._20652 = formattedStringDefinition17;
            }

            /// <summary>
            /// Creates the Type and Control group dropdowns, plus the first item for the Best
            /// dropdown that Part65 completes.
            /// </summary>
            internal void Part64() {
                // Lists the five items in the order they were built in Part62 and Part63. It reads
                // the tooltip _20652, which Part63 stores at its end.
                this._20630 = new DropdownDefinition {
                    VariableId = 20630,
                    ItemSize = DropdownDefinition.ItemSizes.Medium,
                    Items = new DropdownDefinition.Item[] { this._20632, this._20636, this._20640, this._20644, this._20648 },
                    Label = "Type",
                    SuperTip = this._20652,
                    ValueBinding = "Type"
                };
                FormattedStringDefinition formattedStringDefinition18 = new FormattedStringDefinition();
                formattedStringDefinition18.StringOnly = "Group to compare all others against.";
                this._20656 = formattedStringDefinition18;
                // Unlike Type and Best, the Control group dropdown gets no Items here. Only its
                // label, tooltip, width 150 and ControlGroup binding are fixed.
                this._20654 = new DropdownDefinition {
                    VariableId = 20654,
                    ItemSize = DropdownDefinition.ItemSizes.Medium,
                    Label = "Control group",
                    SuperTip = this._20656,
                    Width = 150,
                    ValueBinding = "ControlGroup"
                };
                FormattedStringDefinition formattedStringDefinition19 = new FormattedStringDefinition();
                formattedStringDefinition19.StringOnly = "Largest of the other group means.";
                this._20662 = formattedStringDefinition19;
                // Largest maps to BestFn.Max. Its sibling Smallest, built in Part65, maps to
                // BestFn.Min.
                this._20660 = new DropdownDefinition.Item {
                    Label = "Largest",
                    SuperTip = this._20662,
                    _enumValue = MultipleComparisonTask.BestFn.Max
                };
            }

            /// <summary>
            /// Completes the Best dropdown and places the three selection dropdowns in one row.
            /// </summary>
            internal void Part65() {
                FormattedStringDefinition formattedStringDefinition20 = new FormattedStringDefinition();
                formattedStringDefinition20.StringOnly = "Smallest of the other group means.";
                this._20666 = formattedStringDefinition20;
                this._20664 = new DropdownDefinition.Item {
                    Label = "Smallest",
                    SuperTip = this._20666,
                    _enumValue = MultipleComparisonTask.BestFn.Min
                };
                FormattedStringDefinition formattedStringDefinition21 = new FormattedStringDefinition();
                formattedStringDefinition21.StringOnly = "Group to use as the best.";
                this._20668 = formattedStringDefinition21;
                // The Best dropdown has exactly two items, Largest and Smallest. Its width of 150
                // matches the Control group dropdown.
                this._20658 = new DropdownDefinition {
                    VariableId = 20658,
                    ItemSize = DropdownDefinition.ItemSizes.Medium,
                    Items = new DropdownDefinition.Item[] { this._20660, this._20664 },
                    Label = "Best",
                    SuperTip = this._20668,
                    Width = 150,
                    ValueBinding = "Best"
                };
                // Puts Type, Control group and Best side by side with Gap 2. This row sets
                // ShowErrorsAfter to true, unlike the vertical layouts and the collapsible panel
                // in this file.
                this._20628 = new HorizontalLayoutDefinition { VariableId = 20628, Controls = new ElementDefinition[] { this._20630, this._20654, this._20658 }, Gap = 2, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
            }

            /// <summary>
            /// Starts the method section with the Ordered checkbox, a small separator and the first
            /// of the eight Method items.
            /// </summary>
            internal void Part66() {
                FormattedStringDefinition formattedStringDefinition22 = new FormattedStringDefinition();
                formattedStringDefinition22.StringOnly = "Order the means from largest to smallest for comparison.";
                this._20674 = formattedStringDefinition22;
                this._20672 = new CheckBoxDefinition { Label = "Ordered", SuperTip = this._20674, ValueBinding = "Ordered", VariableId = 20672 };
                // Uses Size Small, while the other separators in this file use Separator or Large.
                this._20676 = new SeparatorDefinition { VariableId = 20676, Size = SeparatorDefinition.Sizes.Small, Rule = false };
                FormattedStringDefinition formattedStringDefinition23 = new FormattedStringDefinition();
                formattedStringDefinition23.StringOnly = "Compare the means of each pair of groups using the Student's t method. Also known as unprotected Fisher's LSD, or when only performed following significant ANOVA F-test called protected Fisher's LSD.\r\n\r\nThe Type I error rate is controlled for each individual comparison.";
                this._20682 = formattedStringDefinition23;
                // The VisibleBinding string Type==Individual pairs this item with the Individual
                // type item. The same member name appears in the string, so the two must stay in
                // step.
                this._20680 = new DropdownDefinition.Item {
                    Label = "Student's t",
                    SuperTip = this._20682,
                    VisibleBinding = "Type==Individual",
                    _enumValue = MultipleComparisonTask.Methods.StudentsT
                };
            }

            /// <summary>
            /// Adds the second Individual method and the first AllPairs method. The tooltip created
            /// last is left for the item built at the start of Part68.
            /// </summary>
            internal void Part67() {
                FormattedStringDefinition formattedStringDefinition24 = new FormattedStringDefinition();
                formattedStringDefinition24.StringOnly = "Compare the median / means each pairs of groups using the Wilcoxon nonparametric method.\r\n\r\nThe Type I error rate is controlled for each individual comparison.";
                this._20686 = formattedStringDefinition24;
                this._20684 = new DropdownDefinition.Item {
                    Label = "Wilcoxon-Mann-Whitney",
                    SuperTip = this._20686,
                    VisibleBinding = "Type==Individual",
                    _enumValue = MultipleComparisonTask.Methods.WilcoxonMannWhitney
                };
                FormattedStringDefinition formattedStringDefinition25 = new FormattedStringDefinition();
                formattedStringDefinition25.StringOnly = "Compare the means of all pairs of groups using the Tukey-Kramer method.\r\n\r\nControls the error rate simultaneously for all the k(k+1)/2 comparisons.";
                this._20690 = formattedStringDefinition25;
                // Tukey-Kramer shares the Type==AllPairs tag with the
                // Steel-Dwass-Critchlow-Fligner item from Part68.
                this._20688 = new DropdownDefinition.Item {
                    Label = "Tukey-Kramer HSD",
                    SuperTip = this._20690,
                    VisibleBinding = "Type==AllPairs",
                    _enumValue = MultipleComparisonTask.Methods.TukeyKramer
                };
                FormattedStringDefinition formattedStringDefinition26 = new FormattedStringDefinition();
                formattedStringDefinition26.StringOnly = "Compare the median / means of all pairs of groups using the Steel-Dwass-Critchlow-Fligner pairwise ranking nonparametric method.\r\n\r\nControls the error rate simultaneously for all the k(k+1)/2 comparisons.";
                this._20694 = formattedStringDefinition26;
            }

            /// <summary>
            /// Adds the remaining AllPairs item, the only WithBest item and the first
            /// AgainstControl item.
            /// </summary>
            internal void Part68() {
                // The Steel-Dwass-Critchlow-Fligner label maps to the enum value Npsdcf.
                this._20692 = new DropdownDefinition.Item {
                    Label = "Steel-Dwass-Critchlow-Fligner",
                    SuperTip = this._20694,
                    VisibleBinding = "Type==AllPairs",
                    _enumValue = MultipleComparisonTask.Methods.Npsdcf
                };
                FormattedStringDefinition formattedStringDefinition27 = new FormattedStringDefinition();
                formattedStringDefinition27.StringOnly = "Compare the means of all groups against the best of the other groups using the Hsu method.\r\n\r\nControls the error rate simultaneously for all the k comparisons.";
                this._20698 = formattedStringDefinition27;
                // Hsu is the only method item tagged Type==WithBest.
                this._20696 = new DropdownDefinition.Item {
                    Label = "Hsu",
                    SuperTip = this._20698,
                    VisibleBinding = "Type==WithBest",
                    _enumValue = MultipleComparisonTask.Methods.Hsu
                };
                FormattedStringDefinition formattedStringDefinition28 = new FormattedStringDefinition();
                formattedStringDefinition28.StringOnly = "Compare all groups against a control using the Dunnett method.\r\n\r\nControls the Type I error rate simultaneously for all comparisons.";
                this._20702 = formattedStringDefinition28;
                // Dunnett is one of two items tagged Type==AgainstControl. The other, Steel, is
                // built in Part69.
                this._20700 = new DropdownDefinition.Item {
                    Label = "Dunnett",
                    SuperTip = this._20702,
                    VisibleBinding = "Type==AgainstControl",
                    _enumValue = MultipleComparisonTask.Methods.Dunnett
                };
            }

            /// <summary>
            /// Adds the second AgainstControl item and the only All item. It ends with the Method
            /// dropdown tooltip that Part70 needs.
            /// </summary>
            internal void Part69() {
                FormattedStringDefinition formattedStringDefinition29 = new FormattedStringDefinition();
                formattedStringDefinition29.StringOnly = "Compare the medians / means of all groups against a control using the Steel pairwise ranking nonparametric method.\r\n\r\nControls the error rate simultaneously for all the k-1 comparisons.";
                this._20706 = formattedStringDefinition29;
                // The Steel label maps to the enum value Npsd, while the all-pairs ranking method
                // uses Npsdcf.
                this._20704 = new DropdownDefinition.Item {
                    Label = "Steel",
                    SuperTip = this._20706,
                    VisibleBinding = "Type==AgainstControl",
                    _enumValue = MultipleComparisonTask.Methods.Npsd
                };
                FormattedStringDefinition formattedStringDefinition30 = new FormattedStringDefinition();
                formattedStringDefinition30.StringOnly = "Compare the means of all groups against all other groups using the Scheffé F method.\r\n\r\nControls the error rate simultaneously for all possible comparisons.";
                this._20710 = formattedStringDefinition30;
                // Scheffé is the only method item tagged Type==All.
                this._20708 = new DropdownDefinition.Item {
                    Label = "Scheffé",
                    SuperTip = this._20710,
                    VisibleBinding = "Type==All",
                    _enumValue = MultipleComparisonTask.Methods.Scheffe
                };
                FormattedStringDefinition formattedStringDefinition31 = new FormattedStringDefinition();
                formattedStringDefinition31.StringOnly = "Method to use to compute multiple comparisons.";
                this._20712 = formattedStringDefinition31;
            }

            internal void Part70() {
                // Holds all eight method items in a single array. Counting the VisibleBinding tags
                // gives Individual 2, AllPairs 2, WithBest 1, AgainstControl 2 and All 1, so every
                // Type value has at least one matching method. Adding a method means building its
                // item in an earlier part and also adding it to this array.
                this._20678 = new DropdownDefinition {
                    VariableId = 20678,
                    ItemSize = DropdownDefinition.ItemSizes.Medium,
                    Items = new DropdownDefinition.Item[] { this._20680, this._20684, this._20688, this._20692, this._20696, this._20700, this._20704, this._20708 },
                    Label = "Method",
                    SuperTip = this._20712,
                    ValueBinding = "Method"
                };
                // Stacks the Ordered checkbox, the small separator and the Method dropdown. The
                // order of the array elements is the order of the children.
                this._20670 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._20672, this._20676, this._20678 }, VariableId = 20670, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                this._20714 = new SeparatorDefinition { VariableId = 20714, Size = SeparatorDefinition.Sizes.Separator, Rule = false };
                FormattedStringDefinition formattedStringDefinition32 = new FormattedStringDefinition();
                formattedStringDefinition32.StringOnly = "Optional. Compute a confidence interval for the parameter.";
                this._20720 = formattedStringDefinition32;
                // Uses NumberType Percent for the confidence level, while the significance level
                // in Part72 uses Probability.
                this._20718 = new EditNumericDefinition { VariableId = 20718, NumberType = EditNumericDefinition.NumberTypes.Percent, Label = "Confidence interval", SuperTip = this._20720, Width = 50, ValueBinding = "ConfidenceLevel" };
            }

            /// <summary>
            /// Builds the confidence-bounds dropdown, the ParameterEstimate row, a ruled separator
            /// and the Hypothesis test checkbox.
            /// </summary>
            internal void Part71() {
                FormattedStringDefinition formattedStringDefinition33 = new FormattedStringDefinition();
                formattedStringDefinition33.StringOnly = "Confidence bounds to compute.";
                this._20724 = formattedStringDefinition33;
                // The ConfidenceBounds dropdown sets no Label and no Items. It only names Symbolic
                // as its ItemLabel.
                this._20722 = new DropdownDefinition { VariableId = 20722, ItemLabel = "Symbolic", ItemSize = DropdownDefinition.ItemSizes.Medium, SuperTip = this._20724, ValueBinding = "ConfidenceBounds" };
                // Puts the confidence level and the bounds in one row bound to ParameterEstimate,
                // with LeftMargin 135. The significance-level layout in Part72 uses the same
                // margin, so changing one value alone makes the two differ.
                this._20716 = new HorizontalLayoutDefinition { VariableId = 20716, Controls = new ElementDefinition[] { this._20718, this._20722 }, ValueBinding = "ParameterEstimate", Gap = 2, LeftMargin = 135, ShowErrorsAfter = true, AnchorToBottom = false };
                // Large separator with Rule = true, the only separator in this file that has a
                // rule.
                this._20726 = new SeparatorDefinition { VariableId = 20726, Size = SeparatorDefinition.Sizes.Large, Rule = true };
                // The Hypothesis test checkbox has no SuperTip, unlike the other checkboxes in
                // this file.
                this._20728 = new CheckBoxDefinition { Label = "Hypothesis test", ValueBinding = "HypothesisTest", VariableId = 20728 };
            }

            /// <summary>
            /// Builds the Hypotheses dropdown and the significance-level field with its layout.
            /// </summary>
            internal void Part72() {
                FormattedStringDefinition formattedStringDefinition34 = new FormattedStringDefinition();
                formattedStringDefinition34.StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis.";
                this._20734 = formattedStringDefinition34;
                // Instead of an Items array, the Hypotheses dropdown gives the string names
                // H0H1Symbolic for ItemLabel and H0H1Statements for ItemSupertip.
                this._20732 = new DropdownDefinition { VariableId = 20732, ItemLabel = "H0H1Symbolic", ItemSupertip = "H0H1Statements", ItemSize = DropdownDefinition.ItemSizes.Medium, Label = "Hypotheses", SuperTip = this._20734, ValueBinding = "Hypotheses" };
                FormattedStringDefinition formattedStringDefinition35 = new FormattedStringDefinition();
                formattedStringDefinition35.StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. ";
                this._20740 = formattedStringDefinition35;
                // Uses the Probability number type, which differs from the Percent type of the
                // confidence level in Part70.
                this._20738 = new EditNumericDefinition { VariableId = 20738, NumberType = EditNumericDefinition.NumberTypes.Probability, Label = "Significance level", SuperTip = this._20740, Width = 50, ValueBinding = "SignificanceLevel" };
                // Wraps the single significance-level field in a vertical layout so that it gets
                // the same LeftMargin 135 as the ParameterEstimate row.
                this._20736 = new VerticalLayoutDefinition { Controls = new ElementDefinition[] { this._20738 }, VariableId = 20736, LeftMargin = 135, ShowErrorsAfter = false, AnchorToBottom = false };
            }
        }
    }
}


/*
 * Builds the options tree for a "Precision" collapsible panel and a precision-profile plot
 * section, one step per method. Leaf elements (tooltip strings, dropdown items, check boxes,
 * separators) are created first and kept in fields. Later steps list those fields as children of
 * horizontal and vertical layouts. A parent's Controls array takes whatever its child fields hold
 * at that moment, so the PartNN methods must run in ascending order, after any steps that fill the
 * fields read here but not set here. Labels and tooltips are literal strings, and ValueBinding
 * strings name the value each element is tied to.
 */
using UIE = IxmeRa.UI.Windows.XML.Elements;

using IxmeRa.UI.Windows.XML.Elements;
using System.Windows;
using IxmeRa.Analyses.Common;
using IxmeRa.Statistics;
using System;
using static IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask;
using Microsoft.Win32;
using IxmeRa.ExcelAddin.Initialisation;
using IxmeRa.Stdlib;
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            internal void Part45()
            {
                #line 1 "Initialisation.cs.tt"
// Nesting runs from the inside out: _90458 goes into _90452, then _90436, then _90250, and finally
// the _90248 panel. _90460 is set outside this file.
_90458 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]
			{ 
			_90460 }, VariableId = 90458, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false }; 
_90452 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]
			{ 
			_90454, 
			_90458 }, VariableId = 90452, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false }; 
// Here the "Allowable" binding is placed on a layout rather than on a single control.
_90436 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]
			{ 
			_90438, 
			_90452 }, ValueBinding = "Allowable", VariableId = 90436, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false }; 
// The six children appear in the listed order. _90252 through _90434 must already be assigned when
// this runs.
_90250 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]
			{ 
			_90252, 
			_90348, 
			_90350, 
			_90354, 
			_90434, 
			_90436 }, VariableId = 90250, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false }; 
// This is the outermost element here, captioned and bound as "Precision". Part45 must run after
// every step that assigns _90250's children.
_90248 = new CollapsiblePanelDefinition { Caption = "Precision", Controls = new ElementDefinition[]
			{ 
			_90250 }, ValueBinding = "Precision", VariableId = 90248, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false }; 
#line default
#line hidden
            }

            internal void Part46()
            {
                #line 1 "Initialisation.cs.tt"
// Each dropdown item stores a reference to the FormattedStringDefinition tooltip built on the line
// just before it, so the tooltip has to exist first.
_90474 = new FormattedStringDefinition { StringOnly = "Variance."};
_90472 = new DropdownDefinition.Item { Label = "Variance", SuperTip = _90474, _enumValue=IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask.Types.Variance };
_90478 = new FormattedStringDefinition { StringOnly = "Standard deviation."};
_90476 = new DropdownDefinition.Item { Label = "SD", SuperTip = _90478, _enumValue=IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask.Types.StandardDeviation };
// The CV% tooltip is built here, but its item is built in Part47, so Part46 must run before
// Part47.
_90482 = new FormattedStringDefinition { StringOnly = "Coefficient of variation, also known as the relative standard deviation (RSD)."};
#line default
#line hidden
            }

            internal void Part47()
            {
                #line 1 "Initialisation.cs.tt"
// Each item selects one member of PrecisionProfilePlotTask.Types; this one selects
// CoefficientOfVariation.
_90480 = new DropdownDefinition.Item { Label = "CV%", SuperTip = _90482, _enumValue=IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask.Types.CoefficientOfVariation };
_90486 = new FormattedStringDefinition { StringOnly = "Standard deviation and Coefficient of variation, also known as the relative standard deviation (RSD)."};
_90484 = new DropdownDefinition.Item { Label = "SD and CV%", SuperTip = _90486, _enumValue=IxmeRa.Analyses.MSA.Tasks.Quantitative.ProfileTask.PrecisionProfilePlotTask.Types.StandardDeviationAndCoefficientOfVariation };
_90488 = new FormattedStringDefinition { StringOnly = "Estimate to plot."};
// The items appear in the order Variance, SD, CV%, SD and CV%. The chosen member goes to the
// "Type" binding.
_90470 = new DropdownDefinition { VariableId = 90470, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new DropdownDefinition.Item[]
			{ 
			_90472, 
			_90476, 
			_90480, 
			_90484 }, Label = "Precision profile", SuperTip = _90488, ValueBinding = "Type" }; 
#line default
#line hidden
            }

            internal void Part48()
            {
                #line 1 "Initialisation.cs.tt"
// This separator is normal size and has no rule; it sits between the dropdown and the check-box
// rows.
_90490 = new SeparatorDefinition { VariableId = 90490, Size = SeparatorDefinition.Sizes.Normal, Rule = false }; 
// Each of the three two-box rows binds its first box to ShowTotal and its second to ShowWithin,
// under different labels: Total / Within Factor A, Within Laboratory / Repeatability, and
// Reproducibility / Repeatability.
_90496 = new CheckBoxDefinition { Label = "Total", ValueBinding = "ShowTotal", VariableId = 90496 }; 
_90498 = new CheckBoxDefinition { Label = "Within Factor A", ValueBinding = "ShowWithin", VariableId = 90498 }; 
// Row layouts set ShowErrorsAfter to true, while the vertical layouts in this file set it to
// false.
_90494 = new HorizontalLayoutDefinition { VariableId = 90494, Controls = new ElementDefinition[]
			{ 
			_90496, 
			_90498 }, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false }; 
// This box starts the second row, which Part49 completes.
_90502 = new CheckBoxDefinition { Label = "Within Laboratory", ValueBinding = "ShowTotal", VariableId = 90502 }; 
#line default
#line hidden
            }

            internal void Part49()
            {
                #line 1 "Initialisation.cs.tt"
// This box finishes the second row.
_90504 = new CheckBoxDefinition { Label = "Repeatability", ValueBinding = "ShowWithin", VariableId = 90504 }; 
_90500 = new HorizontalLayoutDefinition { VariableId = 90500, Controls = new ElementDefinition[]
			{ 
			_90502, 
			_90504 }, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false }; 
// This box and the next one form the third row of the same pattern.
_90508 = new CheckBoxDefinition { Label = "Reproducibility", ValueBinding = "ShowTotal", VariableId = 90508 }; 
_90510 = new CheckBoxDefinition { Label = "Repeatability", ValueBinding = "ShowWithin", VariableId = 90510 }; 
_90506 = new HorizontalLayoutDefinition { VariableId = 90506, Controls = new ElementDefinition[]
			{ 
			_90508, 
			_90510 }, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false }; 
#line default
#line hidden
            }

            internal void Part50()
            {
                #line 1 "Initialisation.cs.tt"
// Stacks the three two-box rows. It needs Part48 and Part49 to have run first.
_90492 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]
			{ 
			_90494, 
			_90500, 
			_90506 }, VariableId = 90492, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false }; 
// The four-box row binds Total to ShowTotal and Within Factor A to ShowWithinFactorA. Factor B and
// Factor C both bind ShowWithin.
_90516 = new CheckBoxDefinition { Label = "Total", ValueBinding = "ShowTotal", VariableId = 90516 }; 
_90518 = new CheckBoxDefinition { Label = "Within Factor A", ValueBinding = "ShowWithinFactorA", VariableId = 90518 }; 
_90520 = new CheckBoxDefinition { Label = "Within Factor B", ValueBinding = "ShowWithin", VariableId = 90520 }; 
_90522 = new CheckBoxDefinition { Label = "Within Factor C", ValueBinding = "ShowWithin", VariableId = 90522 }; 
#line default
#line hidden
            }

            internal void Part51()
            {
                #line 1 "Initialisation.cs.tt"
// Places the four boxes from Part50 side by side, in the order Total, A, B, C.
_90514 = new HorizontalLayoutDefinition { VariableId = 90514, Controls = new ElementDefinition[]
			{ 
			_90516, 
			_90518, 
			_90520, 
			_90522 }, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false }; 
// This three-box row binds ShowTotal, ShowWithinFactorA and ShowWithin, in that order.
_90526 = new CheckBoxDefinition { Label = "Within Laboratory", ValueBinding = "ShowTotal", VariableId = 90526 }; 
_90528 = new CheckBoxDefinition { Label = "Within Factor A", ValueBinding = "ShowWithinFactorA", VariableId = 90528 }; 
_90530 = new CheckBoxDefinition { Label = "Repeatability", ValueBinding = "ShowWithin", VariableId = 90530 }; 
_90524 = new HorizontalLayoutDefinition { VariableId = 90524, Controls = new ElementDefinition[]
			{ 
			_90526, 
			_90528, 
			_90530 }, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false }; 
#line default
#line hidden
            }

            internal void Part52()
            {
                #line 1 "Initialisation.cs.tt"
// This is the third three-box row, with the same three bindings but the first label is
// Reproducibility.
_90534 = new CheckBoxDefinition { Label = "Reproducibility", ValueBinding = "ShowTotal", VariableId = 90534 }; 
_90536 = new CheckBoxDefinition { Label = "Within Factor A", ValueBinding = "ShowWithinFactorA", VariableId = 90536 }; 
_90538 = new CheckBoxDefinition { Label = "Repeatability", ValueBinding = "ShowWithin", VariableId = 90538 }; 
_90532 = new HorizontalLayoutDefinition { VariableId = 90532, Controls = new ElementDefinition[]
			{ 
			_90534, 
			_90536, 
			_90538 }, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false }; 
// Stacks the four-box row above the two three-box rows.
_90512 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]
			{ 
			_90514, 
			_90524, 
			_90532 }, VariableId = 90512, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false }; 
#line default
#line hidden
            }

            internal void Part53()
            {
                #line 1 "Initialisation.cs.tt"
// This separator is large and has no rule; it separates the check-box groups from the axis and fit
// options.
_90540 = new SeparatorDefinition { VariableId = 90540, Size = SeparatorDefinition.Sizes.Large, Rule = false }; 
_90544 = new FormattedStringDefinition { StringOnly = "Scale the X-axis on a logarithmic scale so values over a wide range but concentrated near zero are more clearly visible."};
// The tooltip is assigned on the line above, and the box is bound to ScaleXAxisLogarithmic.
_90542 = new CheckBoxDefinition { Label = "Logarithmic X-axis scale", SuperTip = _90544, ValueBinding = "ScaleXAxisLogarithmic", VariableId = 90542 }; 
_90548 = new FormattedStringDefinition { StringOnly = "Extrapolate the fit line to X=0."};
// The binding is a dotted path, "Fit.Extrapolate", unlike the single names used elsewhere.
_90546 = new CheckBoxDefinition { Label = "Extrapolate fit to zero", SuperTip = _90548, ValueBinding = "Fit.Extrapolate", VariableId = 90546 }; 
#line default
#line hidden
            }

            internal void Part54()
            {
                #line 1 "Initialisation.cs.tt"
// Collects the seven children set by Part47 (_90470), Part48 (_90490), Part50 (_90492), Part52
// (_90512) and Part53 (the remaining three), then binds the group as "PrecisionProfilePlot".
_90468 = new VerticalLayoutDefinition { Controls = new ElementDefinition[]
			{ 
			_90470, 
			_90490, 
			_90492, 
			_90512, 
			_90540, 
			_90542, 
			_90546 }, ValueBinding = "PrecisionProfilePlot", VariableId = 90468, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false }; 
// This is the only separator in this file with Rule set to true, and it uses the Wide size.
_90550 = new SeparatorDefinition { VariableId = 90550, Size = SeparatorDefinition.Sizes.Wide, Rule = true }; 
_90554 = new FormattedStringDefinition { StringOnly = "Fit a variance function model to the precision profile."};
// This box binds to "Fit", while the extrapolate box binds to "Fit.Extrapolate".
_90552 = new CheckBoxDefinition { Label = "Fit variance function", SuperTip = _90554, ValueBinding = "Fit", VariableId = 90552 }; 
// This tooltip is built here, but the element that uses it is built in a later step.
_90562 = new FormattedStringDefinition { StringOnly = "Constant variance across the measuring interval."};
#line default
#line hidden
            }

        }
    }
}

/*
 * Builds, piece by piece, the declarative UI definitions for a process control capability dialog:
 * a grid of per-row mean and SD values, the CUSUM chart panel, specification limits, a sigma
 * estimator choice, capability output options and a data transform. Each PartNN method creates
 * element definitions, sets their value bindings and stores each one in the field named after its
 * VariableId. Later parts read fields filled by earlier ones when they build child arrays, so the
 * parts must run in ascending order: Part58 before Part59, Part59 before Part60, Part61 before
 * Part62, and Part63 before Part64 and Part65. An array initializer copies each field's current
 * reference, so a field assigned after its parent was built never appears in that parent.
 */
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{

		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Builds the three columns of the process parameter grid, the grid itself, and the
			/// vertical layout that ends with that grid. The layout also gathers _60554 through
			/// _60580, which must already be assigned when this runs.
			/// </summary>
			internal	void 	Part58 ()
			{
				// Category column, bound to By.Name and ReadOnly, so each row's name is shown but
				// cannot be edited here. Width and FillWeight are both 0, while the numeric
				// columns use a fixed width of 70.
				GridDefinition.TextGridColumnDefinition TextGridColumnDefinition  = new GridDefinition.TextGridColumnDefinition
				{
					VariableId = 60592,
								Title = "Category",
								Fixed = false,
								Required = false,
								Width = 0,
								MinWidth = 20,
								MaxLength = 255,
								FillWeight = 0,
								AllowNegative = true,
								Value = "By.Name",
								ReadOnly = true,
								Type = GridDefinition.GridColumnDefinition.Types.Text

				}

				;
				this._60592 = TextGridColumnDefinition;

				// Mean column, bound to ProcessParameter1 of each row; it accepts negative
				// numbers, unlike the SD column below.
				GridDefinition.NumericGridColumnDefinition NumericGridColumnDefinition  = new GridDefinition.NumericGridColumnDefinition
				{
					VariableId = 60594,
								Title = "Mean",
								Fixed = false,
								Required = false,
								Width = 70,
								MinWidth = 20,
								MaxLength = 255,
								FillWeight = 0,
								AllowNegative = true,
								Value = "ProcessParameter1",
								ReadOnly = false,
								Type = GridDefinition.GridColumnDefinition.Types.Number
				}

				;
				this._60594 = NumericGridColumnDefinition;

				// SD column, bound to ProcessParameter2 with AllowNegative false, since a standard
				// deviation cannot be below zero.
				GridDefinition.NumericGridColumnDefinition NumericGridColumnDefinition2  = new GridDefinition.NumericGridColumnDefinition
				{
					VariableId = 60596,
								Title = "SD",
								Fixed = false,
								Required = false,
								Width = 70,
								MinWidth = 20,
								MaxLength = 255,
								FillWeight = 0,
								AllowNegative = false,
								Value = "ProcessParameter2",
								ReadOnly = false,
								Type = GridDefinition.GridColumnDefinition.Types.Number
				}

				;
				this._60596 = NumericGridColumnDefinition2;

				// The column array sets the left-to-right order: Category, Mean, SD. Rows come
				// from the ProcessParameterList binding, and MaxItems of int.MaxValue sets no
				// practical cap; AllowAdd and AllowRemove are false while AllowRemoveAll is true.
				GridDefinition gridDefinition  = new GridDefinition
				{
					ColumnsDefinition = new GridDefinition.GridColumnDefinition [] {_60592, _60594, _60596},
					Height = 0,
					MaxHeight = int.MaxValue,
					HeightScale = HeightScale.None,
					AllowAdd = false,
					DeleteRemovesRow = false,
					AllowRemove = false,
					AllowRemoveAll = true,
					MaxItems = int.MaxValue,
					ValueBinding = "ProcessParameterList",
					VariableId = 60590,
								ShowSelectionWhenFocussedOnly = false,
								AlwaysSelection = false

				}

				;
				this._60590 = gridDefinition;

				// The grid _60590 comes last in Controls, so it sits below the seven elements
				// before it; Part59 then nests this layout in the CUSUM panel.
				VerticalLayoutDefinition VerticalLayoutDefinition  = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition [] {_60554, _60558, _60562, _60564, _60568, _60570, _60580, _60590},
					VariableId = 60552,
								LeftMargin = -1,
								ShowErrorsAfter = false,
								AnchorToBottom = false

				}

				;
				this._60552 = VerticalLayoutDefinition;
			}

			/// <summary>
			/// Wraps the CUSUM controls into a collapsible panel, then creates the LSL and USL
			/// numeric editors with their tooltips; Part60 places the two editors side by side.
			/// </summary>
			internal	void 	Part59 ()
			{
				// Bound to Control.CUSUMPlot. Its children include _60552 from Part58, so if
				// Part58 has not run yet, this slot holds whatever _60552 held before.
				CollapsiblePanelDefinition CollapsiblePanelDefinition  = new CollapsiblePanelDefinition
				{
					Caption = "Control Chart (CUmulative SUM)",
					Controls = new ElementDefinition [] { _60474, _60484, _60550, _60552 },
					ValueBinding = "Control.CUSUMPlot",
					VariableId = 60472,
								LeftMargin = -1,
								ShowErrorsAfter = false,
								AnchorToBottom = false

				}

				;
				this._60472 = CollapsiblePanelDefinition;


				// Each tooltip is created and stored before the editor that references it through
				// SuperTip, because the initializer reads the field at construction time.
				FormattedStringDefinition FormattedStringDefinition  = new FormattedStringDefinition ( );
				FormattedStringDefinition.StringOnly ="Optional. Lower specification limit.";
				this._60606 = FormattedStringDefinition;

				// Both limits take Real numbers in an 80-wide box, and their tips mark them as
				// optional.
				EditNumericDefinition EditNumericDefinition  = new EditNumericDefinition
				{
					VariableId = 60604,
								NumberType = EditNumericDefinition.NumberTypes.Real,
								Label = "LSL",
								SuperTip = _60606,
								Width = 80,
								ValueBinding = "LSL"

				}

				;
				this._60604 = EditNumericDefinition;


				FormattedStringDefinition FormattedStringDefinition2  = new FormattedStringDefinition ( );
				FormattedStringDefinition2.StringOnly ="Optional. Upper specification limit.";
				this._60610 = FormattedStringDefinition2;

				EditNumericDefinition EditNumericDefinition2  = new EditNumericDefinition
				{
					VariableId = 60608,
								NumberType = EditNumericDefinition.NumberTypes.Real,
								Label = "USL",
								SuperTip = _60610,
								Width = 80,
								ValueBinding = "USL"

				}

				;
				this._60608 = EditNumericDefinition2;
			}

			/// <summary>
			/// Groups the limits and the target into a labelled Specification block. LSL and USL
			/// share one row, Target sits on the next, and a small spacer follows.
			/// </summary>
			internal	void 	Part60 ()
			{
				// Reads _60604 and _60608 from Part59. ShowErrorsAfter is true for this row, while
				// the enclosing layout sets it false.
				HorizontalLayoutDefinition HorizontalLayoutDefinition  = new HorizontalLayoutDefinition
				{
					VariableId = 60602,
								Controls = new ElementDefinition [] {_60604, _60608},
								Gap = 10,
								LeftMargin = 100,
								ShowErrorsAfter = true,
								AnchorToBottom = false
				}

				;
				this._60602 = HorizontalLayoutDefinition;

				FormattedStringDefinition FormattedStringDefinition3  = new FormattedStringDefinition ( );
				FormattedStringDefinition3.StringOnly ="Optional. Target value.";
				this._60614 = FormattedStringDefinition3;

				// Target editor, bound to Target; its label carries a trailing space as written.
				EditNumericDefinition EditNumericDefinition3  = new EditNumericDefinition
				{
					VariableId = 60612,
								NumberType = EditNumericDefinition.NumberTypes.Real,
								Label = "Target ",
								SuperTip = _60614,
								Width = 80,
								ValueBinding = "Target"

				}

				;
				this._60612 = EditNumericDefinition3;

				SeparatorDefinition SeparatorDefinition  = new SeparatorDefinition
				{
					VariableId = 60616,
								Size = SeparatorDefinition.Sizes.Small,
								Rule = false

				}

				;
				this._60616 = SeparatorDefinition;

				// This layout and the row nested inside it both use LeftMargin 100.
				VerticalLayoutDefinition VerticalLayoutDefinition  = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition [] {_60602, _60612, _60616},
					VariableId = 60600,
								Label = "Specification",
								LeftMargin = 100,
								ShowErrorsAfter = false,
								AnchorToBottom = false
				}

				;
				this._60600 = VerticalLayoutDefinition;
			}

			/// <summary>
			/// Builds the two sigma estimator choices and the dropdown's tooltip; Part62 assembles
			/// them into the dropdown.
			/// </summary>
			internal	void 	Part61 ()
			{
				FormattedStringDefinition FormattedStringDefinition4  = new FormattedStringDefinition ( );
				FormattedStringDefinition4.StringOnly ="Short-term sigma estimate from pooled subgroup standard deviation / Rbar / Sbar / MRbar.";
				this._60624 = FormattedStringDefinition4;

				// The short-term item carries Estimator1 and the long-term item below carries
				// Estimator2, which is how a choice in the list maps back to the enum.
				DropdownDefinition.Item item  = new DropdownDefinition.Item
				{
					Label = "Short-term (σ@sub@C@/sub@)",
					SuperTip = _60624,
					_enumValue = CapabilityTask.SigmaEstimators.Estimator1
				}

				;
				this._60622 = item;


				FormattedStringDefinition FormattedStringDefinition5  = new FormattedStringDefinition ( );
				FormattedStringDefinition5.StringOnly ="Long-term sigma estimate from overall standard deviation of individual measurements.";
				this._60628 = FormattedStringDefinition5;

				DropdownDefinition.Item item2  = new DropdownDefinition.Item
				{
					Label = "Long-term (σ@sub@p@/sub@)",
					SuperTip = _60628,
					_enumValue = CapabilityTask.SigmaEstimators.Estimator2
				}

				;
				this._60626 = item2;


				FormattedStringDefinition FormattedStringDefinition6  = new FormattedStringDefinition ( );
				FormattedStringDefinition6.StringOnly ="Estimator of sigma for the capability metrics.";
				this._60630 = FormattedStringDefinition6;
			}

			/// <summary>
			/// Builds the sigma estimator dropdown from Part61's items and tooltip, then wraps it
			/// with a standard spacer in an indented layout. It also makes two more separators: one
			/// tiny with a rule, and one small without.
			/// </summary>
			internal	void 	Part62 ()
			{
				// Items appear in array order, with short-term first; the selection binds to
				// SigmaEstimator.
				DropdownDefinition DropdownDefinition  = new DropdownDefinition
				{
					VariableId = 60620,
								ItemSize = DropdownDefinition.ItemSizes.Standard,
								Items = new DropdownDefinition.Item [] {_60622, _60626},
								Label = "Sigma estimator",
								SuperTip = _60630,
								ValueBinding = "SigmaEstimator"

				}

				;
				this._60620 = DropdownDefinition;

				SeparatorDefinition SeparatorDefinition  = new SeparatorDefinition
				{
					VariableId = 60632,
								Size = SeparatorDefinition.Sizes.Standard,
								Rule = false

				}

				;
				this._60632 = SeparatorDefinition;

				VerticalLayoutDefinition VerticalLayoutDefinition  = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition [] { _60620, _60632 },
					VariableId = 60618,
								LeftMargin = 100,
								ShowErrorsAfter = false,
								AnchorToBottom = false
				}

				;
				this._60618 = VerticalLayoutDefinition;

				SeparatorDefinition SeparatorDefinition2  = new SeparatorDefinition
				{
					VariableId = 60634,
								Size = SeparatorDefinition.Sizes.Tiny,
								Rule = true

				}

				;
				this._60634 = SeparatorDefinition2;

				SeparatorDefinition SeparatorDefinition3  = new SeparatorDefinition
				{
					VariableId = 60636,
								Size = SeparatorDefinition.Sizes.Small,
								Rule = false

				}

				;
				this._60636 = SeparatorDefinition3;
			}

			/// <summary>
			/// Starts the capability output options: the capability ratios checkbox, the confidence
			/// level editor, and the item for the bounds dropdown.
			/// </summary>
			internal	void 	Part63 ()
			{
				FormattedStringDefinition FormattedStringDefinition7  = new FormattedStringDefinition ( );
				FormattedStringDefinition7.StringOnly ="Show Cp or Pp based capability indices.";
				this._60642 = FormattedStringDefinition7;

				CheckBoxDefinition CheckBoxDefinition  = new CheckBoxDefinition
				{
					Label = "Capability ratios",
					SuperTip = _60642,
					ValueBinding = "ShowCapabilityIndices",
					VariableId = 60640
				}

				;
				this._60640 = CheckBoxDefinition;


				FormattedStringDefinition FormattedStringDefinition8  = new FormattedStringDefinition ( );
				FormattedStringDefinition8.StringOnly ="Optional. Compute a confidence interval for the parameter.";
				this._60648 = FormattedStringDefinition8;

				// Bound to CapabilityConfidenceLevel as a Real number in a narrow 50-wide box; its
				// tip marks it as optional.
				EditNumericDefinition EditNumericDefinition4  = new EditNumericDefinition
				{
					VariableId = 60646,
								NumberType = EditNumericDefinition.NumberTypes.Real,
								Label = "Confidence interval",
								SuperTip = _60648,
								Width = 50,
								ValueBinding = "CapabilityConfidenceLevel"

				}

				;
				this._60646 = EditNumericDefinition4;

				// Bounds.Two is the only item given to the bounds dropdown in Part64, so two-sided
				// is the sole choice offered.
				DropdownDefinition.Item item3  = new DropdownDefinition.Item
				{
					Label = "2-sided",
					_enumValue = Bounds.Two
				}

				;
				this._60652 = item3;
			}

			/// <summary>
			/// Builds the bounds dropdown, places it beside the confidence level editor, and adds
			/// the Z benchmark checkbox.
			/// </summary>
			internal	void 	Part64 ()
			{
				FormattedStringDefinition FormattedStringDefinition9  = new FormattedStringDefinition ( );
				FormattedStringDefinition9.StringOnly ="Confidence bounds to compute.";
				this._60654 = FormattedStringDefinition9;

				// No Label is set here; in the row below it sits right after the labelled level
				// editor. It binds to CapabilityConfidenceBounds.
				DropdownDefinition DropdownDefinition2  = new DropdownDefinition
				{
					VariableId = 60650,
								ItemSize = DropdownDefinition.ItemSizes.Standard,
								Items = new DropdownDefinition.Item [] { _60652},
								SuperTip = _60654,
								ValueBinding = "CapabilityConfidenceBounds"

				}

				;
				this._60650 = DropdownDefinition2;

				// A Gap of 2 keeps the bounds dropdown close to the level editor. LeftMargin is
				// 150 here, against 0 on the enclosing layout built in Part65.
				HorizontalLayoutDefinition HorizontalLayoutDefinition  = new HorizontalLayoutDefinition
				{
					VariableId = 60644,
								Controls = new ElementDefinition [] {_60646, _60650},
								Gap = 2,
								LeftMargin = 150,
								ShowErrorsAfter = true,
								AnchorToBottom = false
				}

				;
				this._60644 = HorizontalLayoutDefinition;


				FormattedStringDefinition FormattedStringDefinition10  = new FormattedStringDefinition ( );
				FormattedStringDefinition10.StringOnly ="Show Z benchmark indices.";
				this._60658 = FormattedStringDefinition10;

				CheckBoxDefinition CheckBoxDefinition2  = new CheckBoxDefinition
				{
					Label = "Z benchmark",
					SuperTip = _60658,
					ValueBinding = "ShowZBenchmark",
					VariableId = 60656
				}

				;
				this._60656 = CheckBoxDefinition2;
			}

			/// <summary>
			/// Adds the nonconforming units checkbox, gathers the four capability options into one
			/// layout, adds a small spacer and prepares the per-phase tooltip.
			/// </summary>
			internal	void 	Part65 ()
			{
				FormattedStringDefinition FormattedStringDefinition11  = new FormattedStringDefinition ( );
				FormattedStringDefinition11.StringOnly ="Show the number of nonconforming units.";
				this._60662 = FormattedStringDefinition11;

				CheckBoxDefinition CheckBoxDefinition3  = new CheckBoxDefinition
				{
					Label = "Nonconforming units",
					SuperTip = _60662,
					ValueBinding = "ShowNonconformingUnits",
					VariableId = 60660
				}

				;
				this._60660 = CheckBoxDefinition3;

				// Reads _60640 from Part63, _60644 and _60656 from Part64, and _60660 from above,
				// stacked in this order.
				VerticalLayoutDefinition VerticalLayoutDefinition  = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition [] { _60640, _60644, _60656, _60660 },
					VariableId = 60638,
								LeftMargin =0,
								ShowErrorsAfter = false,
								AnchorToBottom = false

				}

				;
				this._60638 = VerticalLayoutDefinition;

				SeparatorDefinition SeparatorDefinition  = new SeparatorDefinition
				{
					VariableId = 60664,
								Size = SeparatorDefinition.Sizes.Small,
								Rule = false

				}

				;
				this._60664 = SeparatorDefinition;

				FormattedStringDefinition FormattedStringDefinition12  = new FormattedStringDefinition ( );
				FormattedStringDefinition12.StringOnly ="Show statistics individually for each phase / stage.";
				this._60670 = FormattedStringDefinition12;
			}

			/// <summary>
			/// Builds the Transform dropdown, then the logarithm base editor in its own indented
			/// layout.
			/// </summary>
			internal	void 	Part69 ()
			{
				FormattedStringDefinition FormattedStringDefinition13  = new FormattedStringDefinition ( );
				FormattedStringDefinition13.StringOnly ="Transform the distribution of the data.";
				this._60700 = FormattedStringDefinition13;

				// The six items _60676 through _60696 are read when this runs and appear in array
				// order, so they must be assigned first.
				DropdownDefinition DropdownDefinition3  = new DropdownDefinition
				{
					VariableId = 60674,
					ItemSize = DropdownDefinition.ItemSizes.Standard,
					Items = new DropdownDefinition.Item []{_60676, _60680, _60684, _60688, _60692, _60696},
					Label = "Transform",
					SuperTip = _60700,
					ValueBinding = "Transform"
				}

				;
				this._60674 = DropdownDefinition3;


				FormattedStringDefinition FormattedStringDefinition14  = new FormattedStringDefinition ( );
				FormattedStringDefinition14.StringOnly ="Base of the logarithm. An unspecified value indicates the natural logarithm.";
				this._60706 = FormattedStringDefinition14;

				// AllowNegative false keeps the base non-negative. No Width is set, unlike the
				// other numeric editors in this file. The tip says an empty value means the
				// natural logarithm.
				EditNumericDefinition EditNumericDefinition5  = new EditNumericDefinition
				{
					VariableId = 60704,
					NumberType = EditNumericDefinition.NumberTypes.Real,
					AllowNegative = false,
					Label = "Base",
					SuperTip = _60706,
					ValueBinding = "Base"
				}

				;
				this._60704 = EditNumericDefinition5;

				// Holds only the base editor, indented by 80.
				VerticalLayoutDefinition VerticalLayoutDefinition  = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition [] { _60704},
					VariableId = 60702,
								LeftMargin = 80,
								ShowErrorsAfter = false,
								AnchorToBottom = false

				}

				;
				this._60702 = VerticalLayoutDefinition;
			}
		}
	}
}

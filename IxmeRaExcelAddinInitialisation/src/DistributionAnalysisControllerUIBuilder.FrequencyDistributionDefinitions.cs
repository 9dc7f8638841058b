/*
 * Builds part of a dialog's layout as a tree of element definitions: check boxes, numeric edits, a
 * spin box, buttons and separators, grouped into vertical, horizontal and right-aligned layouts
 * and collapsible panels. Each element is stored in the builder field whose digits match its
 * VariableId. Containers take their children by reading those fields. Each Part method therefore
 * creates leaves first and their containers after them. Several methods end by creating a supertip
 * that the next method attaches to its first control, so calls must keep the order their field
 * reads require, for example Part49 before Part50.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
	{
		private sealed partial class DistributionAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Creates the two display check boxes with a tiny unruled separator between them.
			/// Part48 reads _120482, _120486 and _120488, so this method must run first or that
			/// layout would hold nulls in their slots.
			/// </summary>
			internal void Part47()
			{
				// The supertip is assigned to its field before the check box is built, because the
				// check box reads the supertip back from that field.
				_120484 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Show the cumulative relative frequency."
				};
				// Each local named as an owner is only another reference to this builder. Writing
				// through it sets the builder's own field, which later Part methods read.
				Initialisation.DistributionAnalysisControllerUIBuilder cumulativeOwner = this;
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition cumulativeCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Cumulative relative frequency",
					SuperTip = _120484,
					ValueBinding = "ShowCumulativeRelativeFrequency",
					VariableId = 120482
				};
				cumulativeOwner._120482 = cumulativeCheckBox;
				Initialisation.DistributionAnalysisControllerUIBuilder separatorOwner = this;
				// A tiny separator with Rule set to false keeps the two check boxes apart. It has
				// no visible line.
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 120486,
					Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Tiny,
					Rule = false
				};
				separatorOwner._120486 = separator;
				_120490 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Show the frequency density."
				};
				Initialisation.DistributionAnalysisControllerUIBuilder densityOwner = this;
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition densityCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Frequency density",
					SuperTip = _120490,
					ValueBinding = "ShowFrequencyDensity",
					VariableId = 120488
				};
				densityOwner._120488 = densityCheckBox;
			}
			
			/// <summary>
			/// Wraps the frequency options in a vertical layout, then builds the right-aligned
			/// "Save as Defaults" row. Inside that row, the button must exist before the
			/// right-aligned layout, and that layout must exist before the outer vertical layout,
			/// because each one reads the field set just before it.
			/// </summary>
			internal void Part48()
			{
				Initialisation.DistributionAnalysisControllerUIBuilder layoutOwner = this;
				// The array copies the current reference held by each field. Any field still null
				// at this point stays null in the layout, even if it is assigned later. Its last
				// three entries come from Part47.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120452,
						_120456,
						_120460,
						_120462,
						_120478,
						_120482,
						_120486,
						_120488
					},
					VariableId = 120450,
					LabelPosition = IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition.LabelPositions.Left,
					LeftMargin = 30,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				layoutOwner._120450 = layout;
				Initialisation.DistributionAnalysisControllerUIBuilder separatorOwner = this;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 120492,
					Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Tiny,
					Rule = false
				};
				separatorOwner._120492 = separator;
				Initialisation.DistributionAnalysisControllerUIBuilder buttonOwner = this;
				IxmeRa.UI.Windows.XML.Elements.ButtonDefinition button = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition
				{
					VariableId = 120498,
					Label = "Save as Defaults"
				};
				buttonOwner._120498 = button;
				Initialisation.DistributionAnalysisControllerUIBuilder rightAlignOwner = this;
				IxmeRa.UI.Windows.XML.Elements.HorizontalRightAlignLayoutDefinition rightAlignLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalRightAlignLayoutDefinition
				{
					VariableId = 120496,
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120498
					},
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				rightAlignOwner._120496 = rightAlignLayout;
				Initialisation.DistributionAnalysisControllerUIBuilder defaultsOwner = this;
				// The local layout is reused here. The first layout is already stored in _120450,
				// so reassigning the local leaves that layout unchanged.
				layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120496
					},
					VariableId = 120494,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				defaultsOwner._120494 = layout;
			}
			
			/// <summary>
			/// Assembles the frequency section bound to "Frequencies" from elements built in Part48
			/// and earlier. It then adds a ruled separator and starts the class-range row with the
			/// "Start at" integer edit.
			/// </summary>
			internal void Part49()
			{
				Initialisation.DistributionAnalysisControllerUIBuilder frequenciesOwner = this;
				// _120450, _120492 and _120494 are set in Part48, so that method has to run before
				// this one.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120438,
						_120440,
						_120450,
						_120492,
						_120494
					},
					ValueBinding = "Frequencies",
					VariableId = 120436,
					LeftMargin = 6,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				frequenciesOwner._120436 = layout;
				Initialisation.DistributionAnalysisControllerUIBuilder separatorOwner = this;
				// This separator is Large with Rule set to true. It is heavier than the tiny
				// unruled ones between individual options and marks the boundary before the
				// class-interval section.
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 120500,
					Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large,
					Rule = true
				};
				separatorOwner._120500 = separator;
				_120510 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Start of the first class of the frequency distribution."
				};
				Initialisation.DistributionAnalysisControllerUIBuilder startOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition startEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
				{
					VariableId = 120508,
					NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Integer,
					Label = "Start at",
					SuperTip = _120510,
					ValueBinding = "Start"
				};
				startOwner._120508 = startEdit;
				// This supertip is created here but used only by the "End at" edit in Part50.
				// Running Part50 first would leave that edit with a null SuperTip.
				_120514 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Read-only. End of the last class of the frequency distribution."
				};
			}
			
			/// <summary>
			/// Finishes the range row (start and end edits) and builds the "Width" edit. The last
			/// step creates the supertip that Part51's class-count spin box needs.
			/// </summary>
			internal void Part50()
			{
				Initialisation.DistributionAnalysisControllerUIBuilder endOwner = this;
				// The end edit is marked Readonly, so the user can only view the value bound to
				// "End".
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition endEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
				{
					VariableId = 120512,
					NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Integer,
					Readonly = true,
					Label = "End at",
					SuperTip = _120514,
					ValueBinding = "End"
				};
				endOwner._120512 = endEdit;
				Initialisation.DistributionAnalysisControllerUIBuilder rangeOwner = this;
				// Puts start and end side by side with a gap of 20. ShowErrorsAfter is true on
				// this row and on the other horizontal rows here, while the vertical layouts set
				// it to false.
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition rangeLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
				{
					VariableId = 120506,
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120508,
						_120512
					},
					Gap = 20,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};
				rangeOwner._120506 = rangeLayout;
				_120520 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Width of each class used to construct the frequency distribution."
				};
				Initialisation.DistributionAnalysisControllerUIBuilder widthOwner = this;
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition widthEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
				{
					VariableId = 120518,
					NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Integer,
					Label = "Width",
					SuperTip = _120520,
					ValueBinding = "Width"
				};
				widthOwner._120518 = widthEdit;
				// This supertip is consumed by the "Classes" spin box at the start of Part51.
				_120524 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Number of classes used to construct the frequency distribution."
				};
			}
			
			/// <summary>
			/// Builds the class-count spin box, pairs it with the width edit, and stacks the range
			/// row and size row under the "Classes" binding. It then creates the "Suggest Classes"
			/// button, which Part52 places in a row.
			/// </summary>
			internal void Part51()
			{
				Initialisation.DistributionAnalysisControllerUIBuilder countOwner = this;
				// Unlike the other numeric edits here, the spin definition sets no NumberType.
				IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition countSpin = new IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition
				{
					VariableId = 120522,
					Label = "Classes",
					SuperTip = _120524,
					ValueBinding = "Count"
				};
				countOwner._120522 = countSpin;
				Initialisation.DistributionAnalysisControllerUIBuilder sizeOwner = this;
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition sizeLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
				{
					VariableId = 120516,
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120518,
						_120522
					},
					Gap = 16,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};
				sizeOwner._120516 = sizeLayout;
				Initialisation.DistributionAnalysisControllerUIBuilder classesOwner = this;
				// Combines _120506 from Part50 with _120516 built just above. It binds them as a
				// group to "Classes".
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition classesLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120506,
						_120516
					},
					ValueBinding = "Classes",
					VariableId = 120504,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				classesOwner._120504 = classesLayout;
				// The supertip text names Scott's and Freedman-Diaconis' choice. The button itself
				// carries only a label and a supertip.
				_120530 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Choose reasonable defaults for the frequency distribution classes using Scott’s or Freedman-Diaconis’ choice."
				};
				Initialisation.DistributionAnalysisControllerUIBuilder suggestOwner = this;
				IxmeRa.UI.Windows.XML.Elements.ButtonDefinition suggestButton = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition
				{
					VariableId = 120528,
					Label = "Suggest Classes",
					SuperTip = _120530
				};
				suggestOwner._120528 = suggestButton;
			}
			
			/// <summary>
			/// Adds the "Use Scale" button beside "Suggest Classes", wraps the classes group and
			/// the button row as "Class intervals", and closes the whole frequency part in a
			/// collapsible panel.
			/// </summary>
			internal void Part52()
			{
				_120534 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Use the scale applied to the variable, if possible."
				};
				Initialisation.DistributionAnalysisControllerUIBuilder scaleOwner = this;
				IxmeRa.UI.Windows.XML.Elements.ButtonDefinition scaleButton = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition
				{
					VariableId = 120532,
					Label = "Use Scale",
					SuperTip = _120534
				};
				scaleOwner._120532 = scaleButton;
				Initialisation.DistributionAnalysisControllerUIBuilder buttonsOwner = this;
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition buttonsLayout = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
				{
					VariableId = 120526,
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120528,
						_120532
					},
					Gap = 4,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};
				buttonsOwner._120526 = buttonsLayout;
				Initialisation.DistributionAnalysisControllerUIBuilder intervalsOwner = this;
				// This layout binds to "Frequencies", the same name used by _120436 in Part49.
				// Both layouts sit in the same panel.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition intervalsLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120504,
						_120526
					},
					Label = "Class intervals",
					ValueBinding = "Frequencies",
					VariableId = 120502,
					LeftMargin = 60,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				intervalsOwner._120502 = intervalsLayout;
				Initialisation.DistributionAnalysisControllerUIBuilder panelOwner = this;
				// The panel's children come from four different methods: _120436 from Part49,
				// _120500 from Part49, _120502 from just above, and _120374 from a field set
				// before this method runs. All of them must already be assigned when this line
				// runs.
				IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition panel = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition
				{
					Caption = "Frequency Distribution",
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120374,
						_120436,
						_120500,
						_120502
					},
					ValueBinding = "FrequencyDistribution",
					VariableId = 120372,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				panelOwner._120372 = panel;
			}
			
			/// <summary>
			/// Builds the confidence-band edit for the cumulative distribution function section,
			/// indents it, groups it under "CDFPlot", and wraps that group in a collapsible panel.
			/// It then creates a supertip for later use.
			/// </summary>
			internal void Part54()
			{
				Initialisation.DistributionAnalysisControllerUIBuilder confidenceOwner = this;
				// _120552 is not assigned in this document. It must be set before this method
				// runs, or the edit gets a null supertip.
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition confidenceEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
				{
					VariableId = 120550,
					NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Integer,
					Label = "Confidence band",
					SuperTip = _120552,
					Width = 50,
					ValueBinding = "ConfidenceLevel"
				};
				confidenceOwner._120550 = confidenceEdit;
				Initialisation.DistributionAnalysisControllerUIBuilder bandOwner = this;
				// The band edit sits alone in a vertical layout with LeftMargin 120. Part57 does
				// the same for its own band edit, with 160.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120550
					},
					VariableId = 120548,
					LeftMargin = 120,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				bandOwner._120548 = layout;
				Initialisation.DistributionAnalysisControllerUIBuilder plotOwner = this;
				layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120540,
						_120548
					},
					ValueBinding = "CDFPlot",
					VariableId = 120538,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				plotOwner._120538 = layout;
				Initialisation.DistributionAnalysisControllerUIBuilder panelOwner = this;
				// The binding string "EmpericalCDF" is matched by name, so it must stay exactly as
				// written to keep the connection.
				IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition panel = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition
				{
					Caption = "Cumulative Distribution Function",
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120538
					},
					ValueBinding = "EmpericalCDF",
					VariableId = 120536,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				panelOwner._120536 = panel;
				// Nothing in this method uses this supertip. It is only stored for a later Part to
				// read.
				_120562 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Plot the data against the quantile of the theoretical normal distribution."
				};
			}
			
			/// <summary>
			/// Groups the normal-plot options: the element already in _120568, a small unruled
			/// separator, and the "Normal distribution line" check box bound to "FitDistribution".
			/// It then creates the supertip for Part57's band edit.
			/// </summary>
			internal void Part56()
			{
				Initialisation.DistributionAnalysisControllerUIBuilder separatorOwner = this;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 120572,
					Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
					Rule = false
				};
				separatorOwner._120572 = separator;
				_120576 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Plot the fitted normal distribution as a line. "
				};
				Initialisation.DistributionAnalysisControllerUIBuilder lineOwner = this;
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition lineCheckBox = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Normal distribution line",
					SuperTip = _120576,
					ValueBinding = "FitDistribution",
					VariableId = 120574
				};
				lineOwner._120574 = lineCheckBox;
				Initialisation.DistributionAnalysisControllerUIBuilder optionsOwner = this;
				// The group is indented by 30, matching the frequency options layout in Part48.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition optionsLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120568,
						_120572,
						_120574
					},
					VariableId = 120566,
					LeftMargin = 30,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				optionsOwner._120566 = optionsLayout;
				// Part57's confidence edit reads this field first thing, so Part56 must run before
				// Part57.
				_120582 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Optional. Plot a confidence band for the fitted normal distribution as a band."
				};
			}
			
			/// <summary>
			/// Builds the normal plot's confidence-band edit and its indented wrapper, groups them
			/// under "NormalPlot", and adds a ruled separator. It ends by creating the supertip for
			/// the next section.
			/// </summary>
			internal void Part57()
			{
				Initialisation.DistributionAnalysisControllerUIBuilder confidenceOwner = this;
				// This edit binds to "ConfidenceLevel", the same name as _120550 in Part54. It
				// sits under the "NormalPlot" container instead of "CDFPlot".
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition confidenceEdit = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
				{
					VariableId = 120580,
					NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Integer,
					Label = "Confidence band",
					SuperTip = _120582,
					Width = 50,
					ValueBinding = "ConfidenceLevel"
				};
				confidenceOwner._120580 = confidenceEdit;
				Initialisation.DistributionAnalysisControllerUIBuilder bandOwner = this;
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120580
					},
					VariableId = 120578,
					LeftMargin = 160,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				bandOwner._120578 = layout;
				Initialisation.DistributionAnalysisControllerUIBuilder plotOwner = this;
				// _120558 must already be set, and _120566 comes from Part56. The local layout is
				// reassigned only after _120578 has been stored.
				layout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						_120558,
						_120566,
						_120578
					},
					ValueBinding = "NormalPlot",
					VariableId = 120556,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				plotOwner._120556 = layout;
				Initialisation.DistributionAnalysisControllerUIBuilder separatorOwner = this;
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 120584,
					Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large,
					Rule = true
				};
				separatorOwner._120584 = separator;
				// This supertip is not attached to anything in this method. It waits in _120592
				// for a later Part.
				_120592 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality when the sample size ≤ 5000."
				};
			}
		}
	}
}
